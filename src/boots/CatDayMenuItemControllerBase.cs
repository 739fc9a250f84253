/*
 * Abstract base for the controller that manages CatDayMenuItemViewModel instances. It creates them
 * and routes Initialize to the abstract InitializeCatDayMenuItem. It also carries the shared set
 * of named view models plus an injected CatDayRootController, and CatDayRootControllerBase injects
 * a CatDayMenuItemController in return. Its only extra hook, Reset, is an empty virtual.
 */
namespace boots {

    /// <summary>
    /// CatDayMenuItemController implements logic to control CatDayMenuItemViewModel.
    /// </summary>
    public abstract class CatDayMenuItemControllerBase : Controller {
        /// <summary>
        /// Unkeyed controller dependency, unlike the named view model properties below.
        /// </summary>
        [Inject]
        public CatDayRootController CatDayRootController { get; set; }

		public abstract void InitializeCatDayMenuItem(CatDayMenuItemViewModel catDayMenuItem);

        /// <summary>
        /// Default constructor.
        /// </summary>
		protected CatDayMenuItemControllerBase() {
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
			return new CatDayMenuItemViewModel(this, true);
		}

		public virtual CatDayMenuItemViewModel CreateCatDayMenuItem() {
		    // Throws InvalidCastException if Create yields anything other than a
		    // CatDayMenuItemViewModel.
		    return (CatDayMenuItemViewModel) this.Create();
		}
        
        public override void Initialize(ViewModel viewModel) {
            // The cast makes the view model's type a precondition: a mismatched one throws before
            // the subclass sees it, and null reaches InitializeCatDayMenuItem as null.
            InitializeCatDayMenuItem((CatDayMenuItemViewModel)viewModel);
        }
        
        /// <summary>
        /// Does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void Reset(CatDayMenuItemViewModel catDayMenuItem) {
        }
    }

} // namespace
