/*
 * Builds the language screen's view model. On initialization it runs the inherited menu-screen
 * setup first and then gives the cast model to the abstract subclass hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class LanguageScreenControllerBase : boots.MenuScreenController {
    
    public override ViewModel CreateEmpty() {
      return new LanguageScreenViewModel(this, true);
    }

    public virtual LanguageScreenViewModel CreateLanguageScreen() {
      return ((LanguageScreenViewModel)(this.Create()));
    }

    public abstract void InitializeLanguageScreen(LanguageScreenViewModel languageScreen);
    public override void Initialize(ViewModel viewModel) {
      base.Initialize(viewModel);
      this.InitializeLanguageScreen(((LanguageScreenViewModel)(viewModel)));
    }
  }
}
