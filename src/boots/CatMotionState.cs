/*
 * Subclasses CatMotionStateBase, passing the view model and property name straight to its
 * constructor.
 */
namespace boots{

    public class CatMotionState : CatMotionStateBase {
        public CatMotionState(ViewModel vm, string propertyName):base(vm, propertyName){}
    };
}
