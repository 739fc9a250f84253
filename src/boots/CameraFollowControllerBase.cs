/*
 * Base for the camera-follow controller. It creates camera-follow view models and offers two
 * commands that do nothing by default. It holds ten injected view models looked up by name, plus
 * the jump-cat controller looked up by type. Initialization only casts the model and hands it to
 * the abstract hook that a subclass must implement.
 */
namespace boots {
  using UnityEngine;

  public abstract class CameraFollowControllerBase : Controller {
    
    
    /// <summary>
    /// This body is empty, and so is DisConCam's below, so calling either on the base has no effect
    /// until a subclass overrides it.
    /// </summary>
    public virtual void ConnectCam(CameraFollowViewModel cameraFollow) {
    }

    public virtual void DisConCam(CameraFollowViewModel cameraFollow) {
    }

    /// <summary>
    /// Each property in this block is injected under the key written in its attribute. An
    /// auto-property that nothing has assigned yet reads as null.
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
    /// This one is injected by type rather than by a named key. The jump-cat controller holds the
    /// reverse reference back to CameraFollowController.
    /// </summary>
    [InjectAttribute]
    public JumpCatController JumpCatController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new CameraFollowViewModel(this, true);
    }

    public virtual CameraFollowViewModel CreateCameraFollow() {
      return ((CameraFollowViewModel)(this.Create()));
    }

    public abstract void InitializeCameraFollow(CameraFollowViewModel cameraFollow);
    /// <summary>
    /// This does not call base.Initialize. Passing any other view-model type makes the cast throw
    /// InvalidCastException, while a null model reaches the hook as null.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeCameraFollow(((CameraFollowViewModel)(viewModel)));
    }
  }
}
