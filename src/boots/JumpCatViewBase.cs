namespace boots
{
    using Invert.Data;
    using Invert.Core;
    using Invert.Common;
    using Invert.StateMachine;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using UnityEngine;
    
    
    /// <summary>
    /// Provides base functionality for the JumpCat view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class JumpCatViewBase : ViewBase {
        
        /// <summary>
        /// Value for the Speed view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public float _Speed;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected JumpCatViewBase() {
        }
        
        /// <summary>
        /// Returns the default identifier for this view. This is the value used
        /// when determining a group of views for a screen.
        /// </summary>
        public override string DefaultIdentifier {
            get {
                // This identifier groups JumpCat views for a screen. CameraFollow and JumpCatRoot
                // reach a JumpCat through its view model, not through this key.
                return "JumpCat";
            }
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must stay JumpCatViewModel, because JumpCatRoot.Player and
                // CameraFollow.FollowTarget both cast the linked view's model to that type.
                return typeof(boots.JumpCatViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public JumpCatViewModel JumpCat {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((JumpCatViewModel)(this.ViewModelObject));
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
            // JumpCatController must be registered in the container before this view creates its
            // model.
            return RequestViewModel(GameManager.Container.Resolve<boots.JumpCatController>());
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
            boots.JumpCatViewModel specificViewModel = ((boots.JumpCatViewModel)(viewModel));
            // Speed is copied as a float with no range check, so zero or negative values reach the
            // view model unchanged.
            specificViewModel.Speed = this._Speed;
        }
        
        /// <summary>
        /// Executes the "Jump" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteJump() {
            // Every command in this class reads the bound JumpCat view model and throws
            // NullReferenceException if it is missing.
            this.ExecuteCommand(this.JumpCat.Jump);
        }
        
        /// <summary>
        /// Executes the "Stop" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteStop() {
            this.ExecuteCommand(this.JumpCat.Stop);
        }
        
        /// <summary>
        /// Executes the "Run" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteRun() {
            this.ExecuteCommand(this.JumpCat.Run);
        }
        
        /// <summary>
        /// Executes the "GetHit" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteGetHit() {
            // GetHit takes no argument, so the bound view model decides how a hit is applied.
            this.ExecuteCommand(this.JumpCat.GetHit);
        }
        
        /// <summary>
        /// Executes the "Reset" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteReset() {
            this.ExecuteCommand(this.JumpCat.Reset);
        }
        
        /// <summary>
        /// Executes the "Land" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteLand() {
            this.ExecuteCommand(this.JumpCat.Land);
        }
        
        /// <summary>
        /// Executes the "Pickup" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecutePickup() {
            this.ExecuteCommand(this.JumpCat.Pickup);
        }
        
        /// <summary>
        /// Executes the "Fall" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteFall() {
            // Fall is a separate command from Land and GetHit, so each event reaches the view
            // model on its own.
            this.ExecuteCommand(this.JumpCat.Fall);
        }
    }
}
