namespace boots
{
    using Invert.Data;
    using Invert.Core;
    using Invert.Common;
    using Invert.StateMachine;
    using System;
    using System.ComponentModel;
    using System.Linq;
    
    
    /// <summary>
    /// Provides base functionality for the AutoPlayScreen view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class AutoPlayScreenViewBase : MenuScreenViewBase {
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected AutoPlayScreenViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must match the AutoPlayScreen cast and be accepted by the base menu
                // initializer.
                return typeof(boots.AutoPlayScreenViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public AutoPlayScreenViewModel AutoPlayScreen {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((AutoPlayScreenViewModel)(this.ViewModelObject));
            }
            set {
                this.ViewModelObject = value;
            }
        }
        
        /// <summary>
        /// This must be implement to provide a valid view model for this view. Normally
        /// the implementation just resolves the controller from the container and calls
        /// RequestViewModel.
        /// </summary>
        /// <returns>
        /// Returns the view model instance for this view
        /// </summary>
        public override ViewModel CreateModel() {
            // AutoPlayScreenController must be registered in the container before this view
            // creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.AutoPlayScreenController>());
        }
        
        /// <summary>
        /// This method is called just before the view is bound to its view
        /// model. Any properties that have been changed in the inspector get
        /// copied to the view model here. 
        /// </summary>
        /// <param name="viewModel">
        /// The view model instance
        /// </param>
        /// <remarks>
        /// There should never be a reason to remove this method. 
        /// </remarks>
        protected override void InitializeViewModel(ViewModel viewModel) {
            // The base call is the only step, so only the inherited menu values are copied.
            base.InitializeViewModel(viewModel);
        }
    }
}
