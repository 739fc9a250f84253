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
    /// Provides base functionality for the CatchableSpawnPoint view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class CatchableSpawnPointViewBase : ViewBase {
        
        /// <summary>
        /// Value for the SendDirection view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public boots.RunDirection _SendDirection;
        
        /// <summary>
        /// Value for the Position view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public Vector2 _Position;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected CatchableSpawnPointViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must match the CatchableSpawnPoint cast below, or the property throws once
                // a view model is bound.
                return typeof(boots.CatchableSpawnPointViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public CatchableSpawnPointViewModel CatchableSpawnPoint {
            get {
                // A view model of another type throws InvalidCastException here. Null means no
                // view model is bound.
                return ((CatchableSpawnPointViewModel)(this.ViewModelObject));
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
            // CatchableSpawnPointController must be registered in the container before this view
            // asks for its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.CatchableSpawnPointController>());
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
            boots.CatchableSpawnPointViewModel specificViewModel = ((boots.CatchableSpawnPointViewModel)(viewModel));
            // SendDirection and Position come from the inspector and are copied before binding.
            // RunDirection is an enum, so an unset field carries that enum's default value.
            specificViewModel.SendDirection = this._SendDirection;
            specificViewModel.Position = this._Position;
        }
        
        /// <summary>
        /// Executes the "Spawn" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteSpawn(CatchableViewModel catchable) {
            // The catchable is passed through unchanged as the command argument. A null catchable
            // is handed on as is, and nothing here checks it.
            this.ExecuteCommand<CatchableViewModel>(this.CatchableSpawnPoint.Spawn, catchable);
        }
    }
}
