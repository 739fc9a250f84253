/*
 * Base for the controller of a gatherable item. It creates gatherable view models and declares
 * empty Collect and Reset commands. It takes ten view models by named key and the jump-cat root
 * controller by type, and that root controller injects this one back. Initialization casts the
 * model and calls only the abstract hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class GatherableControllerBase : Controller {
    
    
    /// <summary>
    /// The default bodies here are empty. Collect and Reset take effect only where a subclass
    /// overrides them.
    /// </summary>
    public virtual void Collect(GatherableViewModel gatherable) {
    }

    public virtual void Reset(GatherableViewModel gatherable) {
    }

    /// <summary>
    /// Named-key injection targets, each null until assigned.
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
    /// The jump-cat root controller is injected by type. It also holds GatherableController, which
    /// gives a two-way link.
    /// </summary>
    [InjectAttribute]
    public JumpCatRootController JumpCatRootController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new GatherableViewModel(this, true);
    }

    /// <summary>
    /// This casts Create's result and throws InvalidCastException if it is not a
    /// GatherableViewModel.
    /// </summary>
    public virtual GatherableViewModel CreateGatherable() {
      return ((GatherableViewModel)(this.Create()));
    }

    public abstract void InitializeGatherable(GatherableViewModel gatherable);
    /// <summary>
    /// This skips base.Initialize and forwards the cast model, or null, to InitializeGatherable.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeGatherable(((GatherableViewModel)(viewModel)));
    }
  }
}
