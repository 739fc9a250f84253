/*
 * Builds the continue-from-last screen's view model. On initialization it runs the inherited
 * menu-screen setup before passing the model, cast to its concrete type, to the abstract subclass
 * hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class ContinueFromLastScreenControllerBase : boots.MenuScreenController {
    
    public override ViewModel CreateEmpty() {
      return new ContinueFromLastScreenViewModel(this, true);
    }

    public virtual ContinueFromLastScreenViewModel CreateContinueFromLastScreen() {
      return ((ContinueFromLastScreenViewModel)(this.Create()));
    }

    public abstract void InitializeContinueFromLastScreen(ContinueFromLastScreenViewModel continueFromLastScreen);
    /// <summary>
    /// The order matters: base setup completes first, so the subclass hook sees a model the
    /// menu-screen base has already initialized.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      base.Initialize(viewModel);
      this.InitializeContinueFromLastScreen(((ContinueFromLastScreenViewModel)(viewModel)));
    }
  }
}
