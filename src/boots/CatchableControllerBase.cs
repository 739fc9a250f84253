/*
 * Base for the controller of a single catchable object. It creates catchable view models and
 * declares five per-object commands as empty virtual methods. It receives ten view models by named
 * key and two sibling controllers by type. Initialization forwards the model, cast to
 * CatchableViewModel, to the abstract hook without calling the base class.
 */
namespace boots {
  using UnityEngine;

  public abstract class CatchableControllerBase : Controller {
    
    
    /// <summary>
    /// The commands in this group do nothing by default, and each takes the specific catchable
    /// instance it acts on. Behavior exists only where a subclass overrides them.
    /// </summary>
    public virtual void Catch(CatchableViewModel catchable) {
    }

    public virtual void Escaped(CatchableViewModel catchable) {
    }

    public virtual void Removed(CatchableViewModel catchable) {
    }

    public virtual void Stop(CatchableViewModel catchable) {
    }

    public virtual void Resume(CatchableViewModel catchable) {
    }

    /// <summary>
    /// These properties are injected under the key in each attribute and remain null if nothing
    /// assigns them.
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
    /// The rabbit-game and spawn-point controllers are injected by type. Both of them also inject
    /// this controller, which forms a three-way set of mutual references.
    /// </summary>
    [InjectAttribute]
    public CatchRabbitsController CatchRabbitsController {
      get;
      set;
    }

    [InjectAttribute]
    public CatchableSpawnPointController CatchableSpawnPointController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new CatchableViewModel(this, true);
    }

    /// <summary>
    /// The result of Create is cast, so it must be a CatchableViewModel or InvalidCastException is
    /// thrown.
    /// </summary>
    public virtual CatchableViewModel CreateCatchable() {
      return ((CatchableViewModel)(this.Create()));
    }

    public abstract void InitializeCatchable(CatchableViewModel catchable);
    /// <summary>
    /// No base.Initialize call happens here. Only the subclass's InitializeCatchable runs,
    /// receiving the cast model, or null if null was passed.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeCatchable(((CatchableViewModel)(viewModel)));
    }
  }
}
