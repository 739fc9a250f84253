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
    /// Provides base functionality for the ContinueFromLastScreen view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class ContinueFromLastScreenViewBase : MenuScreenViewBase {
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected ContinueFromLastScreenViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must match the ContinueFromLastScreen cast and be accepted by the base menu
                // initializer.
                return typeof(boots.ContinueFromLastScreenViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public ContinueFromLastScreenViewModel ContinueFromLastScreen {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((ContinueFromLastScreenViewModel)(this.ViewModelObject));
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
            // ContinueFromLastScreenController must be registered in the container before this
            // view creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.ContinueFromLastScreenController>());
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
            // There are no values of its own to copy. The base call is kept so the inherited menu
            // values are still set.
            base.InitializeViewModel(viewModel);
        }
    }
}
