/*
 * Builds the sound screen's view model and, when initialized, runs the inherited menu-screen setup
 * before handing the cast model to the abstract subclass hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class SoundScreenControllerBase : boots.MenuScreenController {
    
    public override ViewModel CreateEmpty() {
      return new SoundScreenViewModel(this, true);
    }

    public virtual SoundScreenViewModel CreateSoundScreen() {
      return ((SoundScreenViewModel)(this.Create()));
    }

    public abstract void InitializeSoundScreen(SoundScreenViewModel soundScreen);
    public override void Initialize(ViewModel viewModel) {
      base.Initialize(viewModel);
      this.InitializeSoundScreen(((SoundScreenViewModel)(viewModel)));
    }
  }
}
