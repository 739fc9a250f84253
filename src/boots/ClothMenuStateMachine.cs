/*
 * Subclasses ClothMenuStateMachineBase, handing both constructor arguments unchanged to the base
 * constructor.
 */
namespace boots{

    public class ClothMenuStateMachine : ClothMenuStateMachineBase {
        public ClothMenuStateMachine(ViewModel vm, string propertyName):base(vm, propertyName){}
    };
}
