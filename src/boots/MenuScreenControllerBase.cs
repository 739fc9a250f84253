/*
 * Abstract base for the controller that manages MenuScreenViewModel instances. It creates them and
 * routes initialization to the abstract InitializeMenuScreen. It takes the ten named view models
 * and an injected UIRootController, whose base injects a MenuScreenController back. DoAction and
 * ShowMessage take a string argument and are empty virtual hooks.
 */
namespace boots {

    /// <summary>
    /// MenuScreenController implements logic to control MenuScreenViewModel.
    /// </summary>
    public abstract class MenuScreenControllerBase : Controller {

		/// <summary>
		/// Subclasses must implement this; Initialize calls it with the cast view model.
		/// </summary>
		public abstract void InitializeMenuScreen(MenuScreenViewModel menuScreen);

        /// <summary>
        /// Default constructor.
        /// </summary>
		protected MenuScreenControllerBase() {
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

        [Inject]
        public UIRootController UIRootController { get; set; }

		public override ViewModel CreateEmpty() {
			return new MenuScreenViewModel(this, true);
		}

		public virtual MenuScreenViewModel CreateMenuScreen() {
		    // Throws InvalidCastException if Create yields anything other than a
		    // MenuScreenViewModel.
		    return (MenuScreenViewModel) this.Create();
		}
        
        public override void Initialize(ViewModel viewModel) {
            // A mismatched view model throws InvalidCastException here before InitializeMenuScreen
            // runs; null passes through as null.
            InitializeMenuScreen((MenuScreenViewModel)viewModel);
        }
        
        /// <summary>
        /// DoAction and ShowMessage ignore their string argument here; only an override gives it
        /// meaning.
        /// </summary>
        public virtual void DoAction(MenuScreenViewModel menuScreen, string arg) {
        }
        
        public virtual void ShowMessage(MenuScreenViewModel menuScreen, string arg) {
        }
    }

} // namespace
