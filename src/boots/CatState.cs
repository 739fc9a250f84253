/*
 * Subclasses CatStateBase and only forwards the view model and property name to it.
 */
namespace boots{

    public class CatState : CatStateBase {
        public CatState(ViewModel vm, string propertyName):base(vm, propertyName){}
    };
}
