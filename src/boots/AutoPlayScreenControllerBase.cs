/*
 * Builds the auto-play screen's view model and, on initialization, runs the inherited menu-screen
 * setup first and then passes the same model, cast to its concrete type, to the abstract subclass
 * hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class AutoPlayScreenControllerBase : boots.MenuScreenController {
    
    public override ViewModel CreateEmpty() {
      return new AutoPlayScreenViewModel(this, true);
    }

    public virtual AutoPlayScreenViewModel CreateAutoPlayScreen() {
      return ((AutoPlayScreenViewModel)(this.Create()));
    }

    public abstract void InitializeAutoPlayScreen(AutoPlayScreenViewModel autoPlayScreen);
    public override void Initialize(ViewModel viewModel) {
      base.Initialize(viewModel);
      this.InitializeAutoPlayScreen(((AutoPlayScreenViewModel)(viewModel)));
    }
  }
}
