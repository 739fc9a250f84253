/*
 * Builds the view model for the element shown during menus. On initialization it runs the
 * inherited menu-screen setup first and then calls the abstract subclass hook with the cast model.
 */
namespace boots {
  using UnityEngine;

  public abstract class ShowDuringMenuControllerBase : boots.MenuScreenController {
    
    public override ViewModel CreateEmpty() {
      return new ShowDuringMenuViewModel(this, true);
    }

    public virtual ShowDuringMenuViewModel CreateShowDuringMenu() {
      return ((ShowDuringMenuViewModel)(this.Create()));
    }

    public abstract void InitializeShowDuringMenu(ShowDuringMenuViewModel showDuringMenu);
    public override void Initialize(ViewModel viewModel) {
      base.Initialize(viewModel);
      this.InitializeShowDuringMenu(((ShowDuringMenuViewModel)(viewModel)));
    }
  }
}
