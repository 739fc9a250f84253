/*
 * Base for the jumping-cat controller. It creates its view model and declares eight movement and
 * state commands, each with an empty default body. It receives ten view models by named key and
 * two controllers by type. The jump-cat root controller and the camera-follow controller each
 * inject this controller in return. Initialization casts the model and calls only the abstract
 * hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class JumpCatControllerBase : Controller {
    
    
    /// <summary>
    /// All eight commands in this group do nothing in the base class. Any command a subclass does
    /// not override is a no-op when called.
    /// </summary>
    public virtual void Jump(JumpCatViewModel jumpCat) {
    }

    public virtual void Stop(JumpCatViewModel jumpCat) {
    }

    public virtual void Run(JumpCatViewModel jumpCat) {
    }

    public virtual void GetHit(JumpCatViewModel jumpCat) {
    }

    public virtual void Reset(JumpCatViewModel jumpCat) {
    }

    public virtual void Land(JumpCatViewModel jumpCat) {
    }

    public virtual void Pickup(JumpCatViewModel jumpCat) {
    }

    public virtual void Fall(JumpCatViewModel jumpCat) {
    }

    /// <summary>
    /// These are injection targets resolved by the key in each attribute. Each remains null until
    /// assigned.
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
    /// The root controller is injected by type, so overrides here can call its commands.
    /// </summary>
    [InjectAttribute]
    public JumpCatRootController JumpCatRootController {
      get;
      set;
    }

    /// <summary>
    /// The camera-follow controller is injected by type as well. It holds JumpCatController in
    /// return.
    /// </summary>
    [InjectAttribute]
    public CameraFollowController CameraFollowController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new JumpCatViewModel(this, true);
    }

    /// <summary>
    /// This casts whatever Create returns to JumpCatViewModel, throwing InvalidCastException on a
    /// mismatch.
    /// </summary>
    public virtual JumpCatViewModel CreateJumpCat() {
      return ((JumpCatViewModel)(this.Create()));
    }

    public abstract void InitializeJumpCat(JumpCatViewModel jumpCat);
    /// <summary>
    /// No base.Initialize call happens here. Only InitializeJumpCat runs, with the cast model.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeJumpCat(((JumpCatViewModel)(viewModel)));
    }
  }
}
