/*
 * Base for the clothing-menu controller. It creates its view model and declares five empty virtual
 * commands, all taking the menu view model, for a subclass to implement. It carries the ten
 * named-key view model injections and no controller injected by type. Initialization casts the
 * incoming model and forwards it to the abstract hook, bypassing base.Initialize.
 */
namespace boots {
  using UnityEngine;

  public abstract class ClothingMenuControlControllerBase : Controller {
    
    
    /// <summary>
    /// Every command in this group has an empty base body, so a command the subclass leaves out is
    /// a silent no-op.
    /// </summary>
    public virtual void Head(ClothingMenuControlViewModel clothingMenuControl) {
    }

    public virtual void Legs(ClothingMenuControlViewModel clothingMenuControl) {
    }

    public virtual void Feet(ClothingMenuControlViewModel clothingMenuControl) {
    }

    public virtual void Chest(ClothingMenuControlViewModel clothingMenuControl) {
    }

    public virtual void Back(ClothingMenuControlViewModel clothingMenuControl) {
    }

    /// <summary>
    /// These are injection targets keyed by the string in each attribute. They hold null until
    /// something assigns them.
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
    /// This returns a new ClothingMenuControlViewModel constructed with this controller and true.
    /// </summary>
    public override ViewModel CreateEmpty() {
      return new ClothingMenuControlViewModel(this, true);
    }

    /// <summary>
    /// This casts the result of the inherited Create, so a different view-model type throws
    /// InvalidCastException.
    /// </summary>
    public virtual ClothingMenuControlViewModel CreateClothingMenuControl() {
      return ((ClothingMenuControlViewModel)(this.Create()));
    }

    public abstract void InitializeClothingMenuControl(ClothingMenuControlViewModel clothingMenuControl);
    /// <summary>
    /// This does not run base.Initialize. Only InitializeClothingMenuControl is called, with the
    /// cast model.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeClothingMenuControl(((ClothingMenuControlViewModel)(viewModel)));
    }
  }
}
