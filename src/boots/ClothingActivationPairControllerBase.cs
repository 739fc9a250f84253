/*
 * Base for the clothing activation-pair controller. It creates its view model and exposes one
 * Toggle command with an empty default body. It holds only the ten view models injected by named
 * key and no sibling controllers. Initialization casts the model and hands it to the abstract hook
 * without calling base.Initialize.
 */
namespace boots {
  using UnityEngine;

  public abstract class ClothingActivationPairControllerBase : Controller {
    
    
    /// <summary>
    /// Toggle does nothing unless a subclass overrides it.
    /// </summary>
    public virtual void Toggle(ClothingActivationPairViewModel clothingActivationPair) {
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

    public override ViewModel CreateEmpty() {
      return new ClothingActivationPairViewModel(this, true);
    }

    /// <summary>
    /// The value from Create is cast to ClothingActivationPairViewModel, which throws
    /// InvalidCastException for any other type.
    /// </summary>
    public virtual ClothingActivationPairViewModel CreateClothingActivationPair() {
      return ((ClothingActivationPairViewModel)(this.Create()));
    }

    public abstract void InitializeClothingActivationPair(ClothingActivationPairViewModel clothingActivationPair);
    /// <summary>
    /// Only the subclass hook runs here. There is no call to base.Initialize, and the cast fails
    /// for a model of another type.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeClothingActivationPair(((ClothingActivationPairViewModel)(viewModel)));
    }
  }
}
