/*
 * Base for the spawn-point controller. It creates spawn-point view models and declares one empty
 * Spawn command that receives both the spawn point and a catchable view model. It gets ten view
 * models by named key and the rabbit-game and catchable controllers by type. Initialization casts
 * the model and calls only the abstract subclass hook.
 */
namespace boots {
  using UnityEngine;

  public abstract class CatchableSpawnPointControllerBase : Controller {
    
    
    /// <summary>
    /// This is the one command here that takes a second argument, the catchable view model to act
    /// on. The base body ignores both arguments and does nothing.
    /// </summary>
    public virtual void Spawn(CatchableSpawnPointViewModel catchableSpawnPoint, CatchableViewModel arg) {
    }

    /// <summary>
    /// Named-key injection targets. Each is null until assigned.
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
    /// These two controllers are injected by type and complete the mutual references among the
    /// rabbit game, catchables and spawn points.
    /// </summary>
    [InjectAttribute]
    public CatchRabbitsController CatchRabbitsController {
      get;
      set;
    }

    [InjectAttribute]
    public CatchableController CatchableController {
      get;
      set;
    }

    public override ViewModel CreateEmpty() {
      return new CatchableSpawnPointViewModel(this, true);
    }

    /// <summary>
    /// The cast throws InvalidCastException if Create yields anything other than a
    /// CatchableSpawnPointViewModel.
    /// </summary>
    public virtual CatchableSpawnPointViewModel CreateCatchableSpawnPoint() {
      return ((CatchableSpawnPointViewModel)(this.Create()));
    }

    public abstract void InitializeCatchableSpawnPoint(CatchableSpawnPointViewModel catchableSpawnPoint);
    /// <summary>
    /// This skips base.Initialize and passes the cast model to the subclass hook only.
    /// </summary>
    public override void Initialize(ViewModel viewModel) {
      this.InitializeCatchableSpawnPoint(((CatchableSpawnPointViewModel)(viewModel)));
    }
  }
}
