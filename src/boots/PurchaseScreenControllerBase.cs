/*
 * Builds the purchase screen's view model. When initialized, it runs the inherited menu-screen
 * setup before passing the cast model to the abstract subclass hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class PurchaseScreenControllerBase : boots.MenuScreenController {
    
    public override ViewModel CreateEmpty() {
      return new PurchaseScreenViewModel(this, true);
    }

    public virtual PurchaseScreenViewModel CreatePurchaseScreen() {
      return ((PurchaseScreenViewModel)(this.Create()));
    }

    public abstract void InitializePurchaseScreen(PurchaseScreenViewModel purchaseScreen);
    public override void Initialize(ViewModel viewModel) {
      base.Initialize(viewModel);
      this.InitializePurchaseScreen(((PurchaseScreenViewModel)(viewModel)));
    }
  }
}
