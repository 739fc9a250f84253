/*
 * Subclasses GameStateBase, adding no members beyond forwarding the view model and property name.
 */
namespace boots{

    public class GameState : GameStateBase {
        public GameState(ViewModel vm, string propertyName):base(vm, propertyName){}
    };
}
