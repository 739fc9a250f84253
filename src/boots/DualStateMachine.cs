/*
 * Subclasses DualStateMachineBase; its constructor just passes the view model and property name
 * through.
 */
namespace boots{

    public class DualStateMachine : DualStateMachineBase {
        public DualStateMachine(ViewModel vm, string propertyName):base(vm, propertyName){}
    };
}
