/*
 * Subclasses MenuStatesBase and forwards both constructor arguments unchanged to its base
 * constructor.
 */
namespace boots{

    public class MenuStates : MenuStatesBase {
        public MenuStates(ViewModel vm, string propertyName):base(vm, propertyName){}
    };
}
