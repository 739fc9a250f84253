/*
 * Base for the rabbit-catching game controller. It creates its view model and declares six game
 * commands as empty virtual methods for a subclass to fill in. Like the other game controllers, it
 * holds ten view models injected by name. It also takes the catchable and spawn-point controllers
 * by type, and each of those two injects this controller and the other one in turn. Initialization
 * forwards the cast model straight to the abstract hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class CatchRabbitsControllerBase : Controller {
    
    
    /// <summary>
    /// Every command in this group has an empty default body, so a command a subclass does not
    /// override does nothing when invoked.
    /// </summary>
    public virtual void Win(CatchRabbitsViewModel catchRabbits) {
    }

    public virtual void Louse(CatchRabbitsViewModel catchRabbits) {
    }

    public virtual void Play(CatchRabbitsViewModel catchRabbits) {
    }

    public virtual void Reset(CatchRabbitsViewModel catchRabbits) {
    }

    public virtual void PauseGame(CatchRabbitsViewModel catchRabbits) {
    }

    public virtual void Spawn(CatchRabbitsViewModel catchRabbits) {
    }

    /// <summary>
    /// These are injection targets resolved by the key in each attribute. Each one stays null until
    /// it is assigned.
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
    /// These two sibling controllers are injected by type, so overrides here can call catchable and
    /// spawn-point commands directly.
    /// </summary>
    [InjectAttribute]
    public CatchableController CatchableController {
      get;
      set;
    }

    [InjectAttribute]
    public CatchableSpawnPointController CatchableSpawnPointController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new CatchRabbitsViewModel(this, true);
    }

    /// <summary>
    /// This casts whatever the inherited Create returns. An object of another view-model type
    /// causes InvalidCastException.
    /// </summary>
    public virtual CatchRabbitsViewModel CreateCatchRabbits() {
      return ((CatchRabbitsViewModel)(this.Create()));
    }

    public abstract void InitializeCatchRabbits(CatchRabbitsViewModel catchRabbits);
    /// <summary>
    /// Unlike the menu-screen bases in this namespace, this skips base.Initialize and calls only
    /// the subclass hook. For example, passing a CatchableViewModel here throws at the cast.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeCatchRabbits(((CatchRabbitsViewModel)(viewModel)));
    }
  }
}
