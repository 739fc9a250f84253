/*
 * Abstract base for the controller that manages CatViewModel instances. It builds and initializes
 * them, takes injected view models and a MasterCatController, and offers empty virtual Walk, Reset
 * and WalkFinished hooks. A subclass must implement InitializeCat, which is reached only through
 * Initialize after a cast. MasterCatControllerBase injects a CatController in turn, so the two
 * controllers hold references to each other.
 */
namespace boots {

    /// <summary>
    /// CatController implements logic to control CatViewModel.
    /// </summary>
    public abstract class CatControllerBase : Controller {
        /// <summary>
        /// Unlike the view model properties below, this one carries no name key.
        /// </summary>
        [Inject]
        public MasterCatController MasterCatController { get; set; }

		public abstract void InitializeCat(CatViewModel cat);

        /// <summary>
        /// Default constructor.
        /// </summary>
		protected CatControllerBase() {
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
// <----- 

		public override ViewModel CreateEmpty() {
			// Passes the controller itself to the new view model.
			return new CatViewModel(this, true);
		}

		public virtual CatViewModel CreateCat() {
		    // Throws InvalidCastException if Create yields anything other than a CatViewModel.
		    return (CatViewModel) this.Create();
		}
        
        public override void Initialize(ViewModel viewModel) {
            // A view model of another type throws InvalidCastException before InitializeCat runs,
            // and null reaches InitializeCat as null.
            InitializeCat((CatViewModel)viewModel);
        }
        
        /// <summary>
        /// Walk, Reset and WalkFinished do nothing here unless a subclass overrides them.
        /// </summary>
        public virtual void Walk(CatViewModel cat) {
        }
        
        public virtual void Reset(CatViewModel cat) {
        }
        
        public virtual void WalkFinished(CatViewModel cat) {
        }
    }

} // namespace
