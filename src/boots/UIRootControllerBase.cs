/*
 * Abstract base for the controller that manages UIRootViewModel instances. It creates them and
 * sends initialization to the abstract InitializeUIRoot. It takes the ten named view models plus
 * an injected MenuScreenController, which pairs with the UIRootController that
 * MenuScreenControllerBase injects. ShowMenu, HideMenu and ClickShowMenu are empty virtual hooks
 * for subclasses.
 */
namespace boots {

    /// <summary>
    /// UIRootController implements logic to control UIRootViewModel.
    /// </summary>
    public abstract class UIRootControllerBase : Controller {

		/// <summary>
		/// Subclasses must implement this; Initialize is its only caller here.
		/// </summary>
		public abstract void InitializeUIRoot(UIRootViewModel uIRoot);

        /// <summary>
        /// Default constructor.
        /// </summary>
		protected UIRootControllerBase() {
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
        public MenuScreenController MenuScreenController { get; set; }

		public override ViewModel CreateEmpty() {
			return new UIRootViewModel(this, true);
		}

		public virtual UIRootViewModel CreateUIRoot() {
		    // Throws InvalidCastException if Create yields anything other than a UIRootViewModel.
		    return (UIRootViewModel) this.Create();
		}
        
        public override void Initialize(ViewModel viewModel) {
            // A view model of another type throws InvalidCastException, so it never reaches
            // InitializeUIRoot.
            InitializeUIRoot((UIRootViewModel)viewModel);
        }
        
        /// <summary>
        /// ShowMenu takes a MenuCallback, while ClickShowMenu takes a string; all three hooks do
        /// nothing unless overridden.
        /// </summary>
        public virtual void ShowMenu(UIRootViewModel uIRoot, MenuCallback arg) {
        }
        
        public virtual void HideMenu(UIRootViewModel uIRoot) {
        }
        
        public virtual void ClickShowMenu(UIRootViewModel uIRoot, string arg) {
        }
    }

} // namespace
