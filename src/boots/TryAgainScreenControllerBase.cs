/*
 * Abstract base for the try-again screen controller. It derives from MenuScreenController rather
 * than directly from Controller, and it adds only creation and an abstract
 * InitializeTryAgainScreen.
 */
namespace boots {

    /// <summary>
    /// TryAgainScreenController implements logic to control TryAgainScreenViewModel.
    /// </summary>
    public abstract class TryAgainScreenControllerBase : MenuScreenController {

		public abstract void InitializeTryAgainScreen(TryAgainScreenViewModel tryAgainScreen);

        /// <summary>
        /// Default constructor.
        /// </summary>
		protected TryAgainScreenControllerBase() {
		}

	    public override ViewModel CreateEmpty() {
		    return new TryAgainScreenViewModel(this, true);
	    }
	    
	    public virtual TryAgainScreenViewModel CreateTryAgainScreen() {
		    return (TryAgainScreenViewModel) this.Create();
	    }

        public override void Initialize(ViewModel viewModel) {
            // The parent's initialization runs before the cast below, so a wrongly typed view
            // model fails only after that work has already happened.
            base.Initialize(viewModel);
            InitializeTryAgainScreen((TryAgainScreenViewModel)viewModel);
        }
    }

} // namespace
