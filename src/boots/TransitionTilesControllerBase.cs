/*
 * Base for the transition-tiles controller. It creates its view model and declares two empty
 * commands, one of which takes a Lang argument. It holds ten view models by named key and the
 * select-container controller by type, which injects this controller back. Initialization casts
 * the model and forwards it only to the abstract hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class TransitionTilesControllerBase : Controller {
    
    
    /// <summary>
    /// This body is empty, and so is LangChange's below, so both commands do nothing until a
    /// subclass overrides them.
    /// </summary>
    public virtual void DoTransition(TransitionTilesViewModel transitionTiles) {
    }

    public virtual void LangChange(TransitionTilesViewModel transitionTiles, Lang arg) {
    }

    /// <summary>
    /// Each property in this block is injected under its attribute's key. An unassigned one reads
    /// as null.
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
    /// The select-container controller is injected by type and holds TransitionTilesController in
    /// return.
    /// </summary>
    [InjectAttribute]
    public SelectContainerController SelectContainerController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new TransitionTilesViewModel(this, true);
    }

    /// <summary>
    /// This casts whatever Create returns and throws InvalidCastException if it is not a
    /// TransitionTilesViewModel.
    /// </summary>
    public virtual TransitionTilesViewModel CreateTransitionTiles() {
      return ((TransitionTilesViewModel)(this.Create()));
    }

    public abstract void InitializeTransitionTiles(TransitionTilesViewModel transitionTiles);
    /// <summary>
    /// This skips base.Initialize. Only InitializeTransitionTiles runs, with the cast model or
    /// null.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeTransitionTiles(((TransitionTilesViewModel)(viewModel)));
    }
  }
}
