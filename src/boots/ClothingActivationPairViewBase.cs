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
    /// Provides base functionality for the ClothingActivationPair view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class ClothingActivationPairViewBase : ViewBase {
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected ClothingActivationPairViewBase() {
        }
        
        /// <summary>
        /// Returns the default identifier for this view. This is the value used
        /// when determining a group of views for a screen.
        /// </summary>
        public override string DefaultIdentifier {
            get {
                // This identifier groups ClothingActivationPair views for a screen and must match
                // how the screen finds them.
                return "ClothingActivationPair";
            }
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This has to stay the same type as the ClothingActivationPair cast.
                return typeof(boots.ClothingActivationPairViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public ClothingActivationPairViewModel ClothingActivationPair {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((ClothingActivationPairViewModel)(this.ViewModelObject));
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
            // ClothingActivationPairController must be registered in the container first.
            return RequestViewModel(GameManager.Container.Resolve<boots.ClothingActivationPairController>());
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
            // Nothing is copied here. The cast still fails fast when the view model has the wrong
            // type.
            boots.ClothingActivationPairViewModel specificViewModel = ((boots.ClothingActivationPairViewModel)(viewModel));
        }
        
        /// <summary>
        /// Executes the "Toggle" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteToggle() {
            // Toggle takes no argument, so whatever it switches is decided by the bound view
            // model.
            this.ExecuteCommand(this.ClothingActivationPair.Toggle);
        }
    }
}
