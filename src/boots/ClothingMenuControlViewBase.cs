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
    /// Provides base functionality for the ClothingMenuControl view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class ClothingMenuControlViewBase : ViewBase {
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected ClothingMenuControlViewBase() {
        }
        
        /// <summary>
        /// Returns the default identifier for this view. This is the value used
        /// when determining a group of views for a screen.
        /// </summary>
        public override string DefaultIdentifier {
            get {
                // This identifier groups ClothingMenuControl views for a screen, so changing it
                // breaks any lookup that uses the old string.
                return "ClothingMenuControl";
            }
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must name the same type that the ClothingMenuControl property casts to.
                return typeof(boots.ClothingMenuControlViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public ClothingMenuControlViewModel ClothingMenuControl {
            get {
                // A view model of another type throws InvalidCastException. Before binding, this
                // returns null.
                return ((ClothingMenuControlViewModel)(this.ViewModelObject));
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
            // ClothingMenuControlController must be registered in the container before this view
            // creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.ClothingMenuControlController>());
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
            // This view has no inspector values to copy. The cast only checks that the view model
            // type is right, and it throws if it is not.
            boots.ClothingMenuControlViewModel specificViewModel = ((boots.ClothingMenuControlViewModel)(viewModel));
        }
        
        /// <summary>
        /// Executes the "Head" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteHead() {
            // Head, Legs, Feet, Chest and Back each read the bound ClothingMenuControl. Calling
            // any of them before binding throws NullReferenceException.
            this.ExecuteCommand(this.ClothingMenuControl.Head);
        }
        
        /// <summary>
        /// Executes the "Legs" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteLegs() {
            this.ExecuteCommand(this.ClothingMenuControl.Legs);
        }
        
        /// <summary>
        /// Executes the "Feet" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteFeet() {
            this.ExecuteCommand(this.ClothingMenuControl.Feet);
        }
        
        /// <summary>
        /// Executes the "Chest" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteChest() {
            this.ExecuteCommand(this.ClothingMenuControl.Chest);
        }
        
        /// <summary>
        /// Executes the "Back" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteBack() {
            // Back sits on this menu's own view model. It is a separate command from
            // SceneSelectScreen's Back.
            this.ExecuteCommand(this.ClothingMenuControl.Back);
        }
    }
}
