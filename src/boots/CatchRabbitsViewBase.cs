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
    /// Provides base functionality for the CatchRabbits view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class CatchRabbitsViewBase : ViewBase {
        
        /// <summary>
        /// Value for the Caught view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public int _Caught;
        
        /// <summary>
        /// Value for the Bubbles view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public int _Bubbles;
        
        /// <summary>
        /// Value for the RabbitsSeen view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public int _RabbitsSeen;
        
        /// <summary>
        /// Value for the SpeedOfNextSpawn view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public float _SpeedOfNextSpawn;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected CatchRabbitsViewBase() {
        }
        
        /// <summary>
        /// Returns the default identifier for this view. This is the value used
        /// when determining a group of views for a screen.
        /// </summary>
        public override string DefaultIdentifier {
            get {
                // The screen uses this identifier to find the CatchRabbits view, so it has to stay
                // in step with whatever looks the view up by name.
                return "CatchRabbits";
            }
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must name the same type that the CatchRabbits property and
                // InitializeViewModel cast to.
                return typeof(boots.CatchRabbitsViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public CatchRabbitsViewModel CatchRabbits {
            get {
                // A view model of another type throws InvalidCastException here. Null means no
                // view model is bound yet.
                return ((CatchRabbitsViewModel)(this.ViewModelObject));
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
            // CatchRabbitsController has to be registered in the container before any CatchRabbits
            // view creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.CatchRabbitsController>());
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
            // This cast throws if the view model passed in is not a CatchRabbitsViewModel.
            // ViewModelType and CreateModel are what keep them matched.
            boots.CatchRabbitsViewModel specificViewModel = ((boots.CatchRabbitsViewModel)(viewModel));
            // The hidden inspector values are copied before binding, so the view model starts from
            // what was set on the object. For example, _Caught 0 and _RabbitsSeen 0 give a fresh
            // count.
            specificViewModel.Caught = this._Caught;
            specificViewModel.Bubbles = this._Bubbles;
            specificViewModel.RabbitsSeen = this._RabbitsSeen;
            // SpeedOfNextSpawn is a float and is copied as is. No range is checked here, so zero
            // or negative values reach the view model unchanged.
            specificViewModel.SpeedOfNextSpawn = this._SpeedOfNextSpawn;
        }
        
        /// <summary>
        /// Executes the "Win" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteWin() {
            // Win, Louse, Play, Reset, PauseGame and Spawn all read the bound CatchRabbits view
            // model and throw NullReferenceException if none is bound.
            this.ExecuteCommand(this.CatchRabbits.Win);
        }
        
        /// <summary>
        /// Executes the "Louse" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteLouse() {
            // The command property is named Louse, so any rename has to change both sides at once.
            this.ExecuteCommand(this.CatchRabbits.Louse);
        }
        
        /// <summary>
        /// Executes the "Play" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecutePlay() {
            this.ExecuteCommand(this.CatchRabbits.Play);
        }
        
        /// <summary>
        /// Executes the "Reset" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteReset() {
            this.ExecuteCommand(this.CatchRabbits.Reset);
        }
        
        /// <summary>
        /// Executes the "PauseGame" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecutePauseGame() {
            this.ExecuteCommand(this.CatchRabbits.PauseGame);
        }
        
        /// <summary>
        /// Executes the "Spawn" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteSpawn() {
            // Spawn here takes no argument, unlike the spawn point's Spawn, which is passed a
            // catchable.
            this.ExecuteCommand(this.CatchRabbits.Spawn);
        }
    }
}
