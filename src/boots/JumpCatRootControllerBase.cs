/*
 * Base for the jump-cat game's root controller. It creates the root view model and declares three
 * empty game-level commands. It holds ten view models by named key plus the jump-cat and
 * gatherable controllers by type, and both of those reference this controller back. Initialization
 * casts the model and forwards it to the abstract hook alone.
 */
namespace boots {
  using UnityEngine;

  public abstract class JumpCatRootControllerBase : Controller {
    
    
    /// <summary>
    /// The three commands here share an empty default. Restart and FullRestart are separate entry
    /// points, and whatever tells them apart must come from a subclass override.
    /// </summary>
    public virtual void Restart(JumpCatRootViewModel jumpCatRoot) {
    }

    public virtual void FullRestart(JumpCatRootViewModel jumpCatRoot) {
    }

    public virtual void GameWin(JumpCatRootViewModel jumpCatRoot) {
    }

    /// <summary>
    /// Each property in this block is injected under the key in its attribute and is null until
    /// then.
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
    /// These two controllers are injected by type. The jump-cat and gatherable controllers each
    /// hold JumpCatRootController, so calls can go either way.
    /// </summary>
    [InjectAttribute]
    public JumpCatController JumpCatController {
      get;
      set;
    }

    [InjectAttribute]
    public GatherableController GatherableController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new JumpCatRootViewModel(this, true);
    }

    /// <summary>
    /// This casts the object returned by Create, so any type other than JumpCatRootViewModel throws
    /// InvalidCastException.
    /// </summary>
    public virtual JumpCatRootViewModel CreateJumpCatRoot() {
      return ((JumpCatRootViewModel)(this.Create()));
    }

    public abstract void InitializeJumpCatRoot(JumpCatRootViewModel jumpCatRoot);
    /// <summary>
    /// This skips base.Initialize and hands the cast model straight to InitializeJumpCatRoot.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeJumpCatRoot(((JumpCatRootViewModel)(viewModel)));
    }
  }
}
