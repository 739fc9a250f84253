/*
 * Base for the scene-selection menu screen. It creates its view model, declares four empty
 * navigation commands, and takes the select-container controller by type. Initialization runs the
 * menu-screen base setup before the abstract hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class SceneSelectScreenControllerBase : boots.MenuScreenController {
    
    /// <summary>
    /// GoToPage is the only command here that takes an extra string argument. The base body ignores
    /// it and does nothing.
    /// </summary>
    public virtual void GoToPage(SceneSelectScreenViewModel sceneSelectScreen, string arg) {
    }

    public virtual void Forward(SceneSelectScreenViewModel sceneSelectScreen) {
    }

    public virtual void Back(SceneSelectScreenViewModel sceneSelectScreen) {
    }

    public virtual void InitTransList(SceneSelectScreenViewModel sceneSelectScreen) {
    }

    /// <summary>
    /// This is the only injected member in this class and it is resolved by type. The
    /// select-container controller injects this controller in return.
    /// </summary>
    [InjectAttribute]
    public SelectContainerController SelectContainerController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new SceneSelectScreenViewModel(this, true);
    }

    public virtual SceneSelectScreenViewModel CreateSceneSelectScreen() {
      return ((SceneSelectScreenViewModel)(this.Create()));
    }

    public abstract void InitializeSceneSelectScreen(SceneSelectScreenViewModel sceneSelectScreen);
    /// <summary>
    /// The menu-screen base initializes the model first, and only then does the subclass hook
    /// receive it cast to SceneSelectScreenViewModel.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      base.Initialize(viewModel);
      this.InitializeSceneSelectScreen(((SceneSelectScreenViewModel)(viewModel)));
    }
  }
}
