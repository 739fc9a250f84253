/*
 * Base for the select-container controller. It creates its view model and declares one empty
 * CheckList command. It gets ten view models by named key and two controllers by type, the
 * scene-select screen and the transition tiles, both of which reference this controller back.
 * Initialization casts the model and calls only the abstract hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class SelectContainerControllerBase : Controller {
    
    
    /// <summary>
    /// CheckList does nothing unless a subclass overrides it.
    /// </summary>
    public virtual void CheckList(SelectContainerViewModel selectContainer) {
    }

    /// <summary>
    /// These are named-key injection targets, each null until assigned.
    /// </summary>
    [InjectAttribute("DisplayLang")]
    public DisplayLangViewModel DisplayLang {
      get;
      set;
    }

    [InjectAttribute("UIRoot")]
    public UIRootViewModel UIRoot {
      get;
      set;
    }

    [InjectAttribute("MasterCat")]
    public MasterCatViewModel MasterCat {
      get;
      set;
    }

    [InjectAttribute("CatDayRoot")]
    public CatDayRootViewModel CatDayRoot {
      get;
      set;
    }

    [InjectAttribute("CatchRabbits")]
    public CatchRabbitsViewModel CatchRabbits {
      get;
      set;
    }

    [InjectAttribute("ClothingMenuControl")]
    public ClothingMenuControlViewModel ClothingMenuControl {
      get;
      set;
    }

    [InjectAttribute("ClothingActivationPair")]
    public ClothingActivationPairViewModel ClothingActivationPair {
      get;
      set;
    }

    [InjectAttribute("JumpCatRoot")]
    public JumpCatRootViewModel JumpCatRoot {
      get;
      set;
    }

    [InjectAttribute("JumpCat")]
    public JumpCatViewModel JumpCat {
      get;
      set;
    }

    [InjectAttribute("CameraFollow")]
    public CameraFollowViewModel CameraFollow {
      get;
      set;
    }

    /// <summary>
    /// The scene-select screen controller is injected by type, so overrides here can call its
    /// navigation commands.
    /// </summary>
    [InjectAttribute]
    public SceneSelectScreenController SceneSelectScreenController {
      get;
      set;
    }

    [InjectAttribute]
    public TransitionTilesController TransitionTilesController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new SelectContainerViewModel(this, true);
    }

    /// <summary>
    /// This casts Create's result to SelectContainerViewModel, and any other type throws
    /// InvalidCastException.
    /// </summary>
    public virtual SelectContainerViewModel CreateSelectContainer() {
      return ((SelectContainerViewModel)(this.Create()));
    }

    public abstract void InitializeSelectContainer(SelectContainerViewModel selectContainer);
    /// <summary>
    /// Unlike SceneSelectScreenControllerBase, this does not call base.Initialize first and runs
    /// only the subclass hook.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeSelectContainer(((SelectContainerViewModel)(viewModel)));
    }
  }
}
