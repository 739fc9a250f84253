/*
 * Abstract base for the controller that manages MasterCatViewModel instances. It creates them and
 * sends initialization to the abstract InitializeMasterCat. It takes the ten named view models
 * plus an injected CatController, and the CatController base in turn injects a
 * MasterCatController. ResetGame, CatSing and WinGame are empty virtual hooks that a subclass
 * fills in.
 */
namespace boots {

    /// <summary>
    /// MasterCatController implements logic to control MasterCatViewModel.
    /// </summary>
    public abstract class MasterCatControllerBase : Controller {

		/// <summary>
		/// Required of every subclass; Initialize calls it after casting the view model.
		/// </summary>
		public abstract void InitializeMasterCat(MasterCatViewModel masterCat);

        /// <summary>
        /// Default constructor.
        /// </summary>
		protected MasterCatControllerBase() {
		}

// ---->
        [Inject("DisplayLang")]
        public DisplayLangViewModel DisplayLang { get; set; }

        [Inject("UIRoot")]
        public UIRootViewModel UIRoot { get; set; }

        [Inject("MasterCat")]
        public MasterCatViewModel MasterCat { get; set; }

        [Inject("CatDayRoot")]
        public CatDayRootViewModel CatDayRoot { get; set; }

        [Inject("CatchRabbits")]
        public CatchRabbitsViewModel CatchRabbits { get; set; }

        [Inject("ClothingMenuControl")]
        public ClothingMenuControlViewModel ClothingMenuControl { get; set; }

        [Inject("ClothingActivationPair")]
        public ClothingActivationPairViewModel ClothingActivationPair { get; set; }

        [Inject("JumpCatRoot")]
        public JumpCatRootViewModel JumpCatRoot { get; set; }

        [Inject("JumpCat")]
        public JumpCatViewModel JumpCat { get; set; }

        [Inject("CameraFollow")]
        public CameraFollowViewModel CameraFollow { get; set; }

        /// <summary>
        /// Unkeyed, unlike the named view models above; together with the MasterCatController
        /// property of CatControllerBase, it lets each of the pair reach the other.
        /// </summary>
        [Inject]
        public CatController CatController { get; set; }
// <----- 
		public override ViewModel CreateEmpty() {
			return new MasterCatViewModel(this, true);
		}

		public virtual MasterCatViewModel CreateMasterCat() {
		    // Throws InvalidCastException if Create yields anything other than a
		    // MasterCatViewModel.
		    return (MasterCatViewModel) this.Create();
		}
        
        public override void Initialize(ViewModel viewModel) {
            // A view model of another type throws InvalidCastException before InitializeMasterCat
            // runs.
            InitializeMasterCat((MasterCatViewModel)viewModel);
        }
        
        /// <summary>
        /// ResetGame, CatSing and WinGame do nothing on this base unless a subclass overrides them.
        /// </summary>
        public virtual void ResetGame(MasterCatViewModel masterCat) {
        }
        
        public virtual void CatSing(MasterCatViewModel masterCat) {
        }
        
        public virtual void WinGame(MasterCatViewModel masterCat) {
        }
    }

} // namespace
