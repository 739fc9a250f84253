/*
 * Builds the in-game screen's view model and, when initializing, runs the inherited menu-screen
 * setup first and then passes the cast model to the abstract subclass hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class InGameScreenControllerBase : boots.MenuScreenController {
    
    public override ViewModel CreateEmpty() {
      return new InGameScreenViewModel(this, true);
    }

    public virtual InGameScreenViewModel CreateInGameScreen() {
      return ((InGameScreenViewModel)(this.Create()));
    }

    public abstract void InitializeInGameScreen(InGameScreenViewModel inGameScreen);
    public override void Initialize(ViewModel viewModel) {
      base.Initialize(viewModel);
      this.InitializeInGameScreen(((InGameScreenViewModel)(viewModel)));
    }
  }
}
