/*
 * Abstract base for the controller that manages DisplayLangViewModel instances. It only creates
 * them and forwards initialization to the abstract InitializeDisplayLang, with no further hooks
 * and no controller dependencies. It still carries the same ten named view model properties as the
 * other base controllers, including one of its own managed type.
 */
namespace boots {

    /// <summary>
    /// DisplayLangController implements logic to control DisplayLangViewModel.
    /// </summary>
    public abstract class DisplayLangControllerBase : Controller {

		/// <summary>
		/// Subclasses must implement this; Initialize is its only caller here and passes the
		/// already cast view model.
		/// </summary>
		public abstract void InitializeDisplayLang(DisplayLangViewModel displayLang);

        /// <summary>
        /// Default constructor.
        /// </summary>
		protected DisplayLangControllerBase() {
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
			return new DisplayLangViewModel(this, true);
		}

		public virtual DisplayLangViewModel CreateDisplayLang() {
		    // Throws InvalidCastException if Create yields anything other than a
		    // DisplayLangViewModel.
		    return (DisplayLangViewModel) this.Create();
		}
        
        public override void Initialize(ViewModel viewModel) {
            // A view model of another type throws InvalidCastException, so it never reaches
            // InitializeDisplayLang.
            InitializeDisplayLang((DisplayLangViewModel)viewModel);
        }
    }

} // namespace
