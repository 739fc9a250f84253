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
    /// Provides base functionality for the CatDayRoot view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class CatDayRootViewBase : ViewBase {
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected CatDayRootViewBase() {
        }
        
        /// <summary>
        /// Returns the default identifier for this view. This is the value used
        /// when determining a group of views for a screen.
        /// </summary>
        public override string DefaultIdentifier {
            // This string is the key that groups CatDayRoot views for a screen, so renaming it
            // separates this view from views that still use the old value.
            get {
                return "CatDayRoot";
            }
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // The type returned here has to match the cast in the CatDayRoot property, or that
                // property throws InvalidCastException once a view model is bound.
                return typeof(boots.CatDayRootViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public CatDayRootViewModel CatDayRoot {
            get {
                // This is a direct cast rather than "as", so a view model of another type throws
                // instead of returning null. Before a view model is bound, the result is null.
                return ((CatDayRootViewModel)(this.ViewModelObject));
            }
            set {
                // This setter and the getter above share ViewModelObject, so assigning through
                // this property also changes what the base class sees as bound.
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
            // The controller is resolved from the shared container on every call, so its
            // registration must exist before this view creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.CatDayRootController>());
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
        /// Executes the "Reset" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteReset() {
            // CatDayRoot is read here, so calling this before a view model is bound throws
            // NullReferenceException before any command runs.
            this.ExecuteCommand(this.CatDayRoot.Reset);
        }
        
        /// <summary>
        /// Executes the "Win" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteWin() {
            // Win goes through the same path as Reset and needs a bound CatDayRoot view model.
            this.ExecuteCommand(this.CatDayRoot.Win);
        }
    }
}
