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
    /// Provides base functionality for the Gatherable view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class GatherableViewBase : ViewBase {
        
        /// <summary>
        /// Value for the scoreValue view property
        /// </summary>
        [UFGroup("View Model Properties")]
        [UnityEngine.HideInInspector()]
        public int _scoreValue;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected GatherableViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This view has no DefaultIdentifier override and uses the base identifier. This
                // type must match the Gatherable cast.
                return typeof(boots.GatherableViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public GatherableViewModel Gatherable {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((GatherableViewModel)(this.ViewModelObject));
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
            // GatherableController must be registered in the container before any gatherable
            // creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.GatherableController>());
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
            boots.GatherableViewModel specificViewModel = ((boots.GatherableViewModel)(viewModel));
            // scoreValue is set for each object in the inspector, so each gatherable can carry its
            // own score, for example 10 on one and 50 on another.
            specificViewModel.scoreValue = this._scoreValue;
        }
        
        /// <summary>
        /// Executes the "Collect" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteCollect() {
            // Collect and Reset need a bound Gatherable view model, or they throw
            // NullReferenceException.
            this.ExecuteCommand(this.Gatherable.Collect);
        }
        
        /// <summary>
        /// Executes the "Reset" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteReset() {
            this.ExecuteCommand(this.Gatherable.Reset);
        }
    }
}
