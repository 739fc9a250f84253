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
    /// Provides base functionality for the SelectContainer view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class SelectContainerViewBase : ViewBase {
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected SelectContainerViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This view has no DefaultIdentifier override. This type must match the
                // SelectContainer cast.
                return typeof(boots.SelectContainerViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public SelectContainerViewModel SelectContainer {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((SelectContainerViewModel)(this.ViewModelObject));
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
            // SelectContainerController must be registered in the container before this view
            // creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.SelectContainerController>());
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
        }
        
        /// <summary>
        /// Executes the "CheckList" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteCheckList() {
            // CheckList takes no argument and throws NullReferenceException if no view model is
            // bound.
            this.ExecuteCommand(this.SelectContainer.CheckList);
        }
    }
}
