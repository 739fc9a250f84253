/*
 * Abstract base for the controller that manages CatDayRootViewModel instances. It creates them and
 * hands each one to the abstract InitializeCatDayRoot through Initialize. It takes an injected
 * CatDayMenuItemController, the counterpart of the CatDayRootController that the menu item base
 * injects. Reset and Win are empty virtual hooks for subclasses.
 */
namespace boots {

    /// <summary>
    /// CatDayRootController implements logic to control CatDayRootViewModel.
    /// </summary>
    public abstract class CatDayRootControllerBase : Controller {
        [Inject]
        public CatDayMenuItemController CatDayMenuItemController { get; set; }

		public abstract void InitializeCatDayRoot(CatDayRootViewModel catDayRoot);

        /// <summary>
        /// Default constructor.
        /// </summary>
		protected CatDayRootControllerBase() {
		}

// ---->
        [Inject("DisplayLang")]
        public DisplayLangViewModel DisplayLang { get; set; }

        [Inject("UIRoot")]
        public UIRootViewModel UIRoot { get; set; }

        [Inject("MasterCat")]
        public MasterCatViewModel MasterCat { get; set; }

        /// <summary>
        /// Injects a view model of the same type this controller manages; Reset and Win act on the
        /// view model passed to them, which need not be this one.
        /// </summary>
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
			return new CatDayRootViewModel(this, true);
		}

		public virtual CatDayRootViewModel CreateCatDayRoot() {
		    // Throws InvalidCastException if Create yields anything other than a
		    // CatDayRootViewModel.
		    return (CatDayRootViewModel) this.Create();
		}
        
        public override void Initialize(ViewModel viewModel) {
            // A wrongly typed view model throws here, so InitializeCatDayRoot never runs for it.
            InitializeCatDayRoot((CatDayRootViewModel)viewModel);
        }
        
        public virtual void Reset(CatDayRootViewModel catDayRoot) {
        }
        
        /// <summary>
        /// Empty, so a win does nothing unless a subclass overrides this method.
        /// </summary>
        public virtual void Win(CatDayRootViewModel catDayRoot) {
        }
    }

} // namespace
