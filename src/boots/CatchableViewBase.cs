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
    /// Provides base functionality for the Catchable view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class CatchableViewBase : ViewBase {
        
        /// <summary>
        /// Value for the IsHog view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _IsHog;
        
        /// <summary>
        /// Value for the Direction view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public boots.RunDirection _Direction;
        
        /// <summary>
        /// Value for the GamePaused view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _GamePaused;
        
        /// <summary>
        /// Value for the speed view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public float _speed;
        
        /// <summary>
        /// Value for the position view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public Vector2 _position;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected CatchableViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This view has no DefaultIdentifier override, so it uses the base class
                // identifier rather than a fixed "Catchable" key.
                return typeof(boots.CatchableViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public CatchableViewModel Catchable {
            get {
                // A view model of another type throws InvalidCastException here. Null means no
                // view model is bound.
                return ((CatchableViewModel)(this.ViewModelObject));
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
            // Each catchable view asks the container for CatchableController, so that controller
            // must be registered before catchables are spawned.
            return RequestViewModel(GameManager.Container.Resolve<boots.CatchableController>());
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
            // The cast has to agree with ViewModelType. A view model of another type throws here,
            // before any field is copied.
            boots.CatchableViewModel specificViewModel = ((boots.CatchableViewModel)(viewModel));
            // The five inspector values are copied one by one into their view model properties.
            // Adding a view property means adding both a field and a line here.
            specificViewModel.IsHog = this._IsHog;
            specificViewModel.Direction = this._Direction;
            // GamePaused starts at whatever value was saved on the object, so a catchable saved
            // with true begins paused.
            specificViewModel.GamePaused = this._GamePaused;
            specificViewModel.speed = this._speed;
            // position is a Vector2 and is copied by value, so later changes to the field do not
            // reach the view model.
            specificViewModel.position = this._position;
        }
        
        /// <summary>
        /// Executes the "Catch" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteCatch() {
            // Catch, Escaped, Removed, Stop and Resume all need a bound Catchable view model, or
            // they throw NullReferenceException.
            this.ExecuteCommand(this.Catchable.Catch);
        }
        
        /// <summary>
        /// Executes the "Escaped" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteEscaped() {
            this.ExecuteCommand(this.Catchable.Escaped);
        }
        
        /// <summary>
        /// Executes the "Removed" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteRemoved() {
            // Removed is its own command, separate from Escaped, so the view can report each
            // outcome on its own.
            this.ExecuteCommand(this.Catchable.Removed);
        }
        
        /// <summary>
        /// Executes the "Stop" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteStop() {
            this.ExecuteCommand(this.Catchable.Stop);
        }
        
        /// <summary>
        /// Executes the "Resume" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteResume() {
            this.ExecuteCommand(this.Catchable.Resume);
        }
    }
}
