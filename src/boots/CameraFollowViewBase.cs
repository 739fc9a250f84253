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
    /// Provides base functionality for the CameraFollow view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class CameraFollowViewBase : ViewBase {
        
        /// <summary>
        /// Value for the Pos view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public Vector2 _Pos;
        
        /// <summary>
        /// Value for the FollowTarget view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public ViewBase _FollowTarget;
        
        /// <summary>
        /// Value for the Dampening view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public float _Dampening;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected CameraFollowViewBase() {
        }
        
        /// <summary>
        /// Returns the default identifier for this view. This is the value used
        /// when determining a group of views for a screen.
        /// </summary>
        public override string DefaultIdentifier {
            get {
                // This identifier groups CameraFollow views for a screen.
                return "CameraFollow";
            }
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must match the CameraFollow cast below.
                return typeof(boots.CameraFollowViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public CameraFollowViewModel CameraFollow {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((CameraFollowViewModel)(this.ViewModelObject));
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
            // CameraFollowController must be registered in the container before this view creates
            // its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.CameraFollowController>());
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
            boots.CameraFollowViewModel specificViewModel = ((boots.CameraFollowViewModel)(viewModel));
            specificViewModel.Pos = this._Pos;
            // The target is another view's model. It is null when the field is empty, when that
            // view's model is not a JumpCatViewModel, or when that model does not exist yet. The
            // result depends on the order in which the two views create their models.
            specificViewModel.FollowTarget = ((this._FollowTarget == null) ? null : (this._FollowTarget.ViewModelObject as boots.JumpCatViewModel));
            // Dampening is copied as a float with no range check, so 0 reaches the view model
            // unchanged.
            specificViewModel.Dampening = this._Dampening;
        }
        
        /// <summary>
        /// Executes the "ConnectCam" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteConnectCam() {
            // ConnectCam and DisConCam are separate commands, and both need a bound CameraFollow
            // view model.
            this.ExecuteCommand(this.CameraFollow.ConnectCam);
        }
        
        /// <summary>
        /// Executes the "DisConCam" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteDisConCam() {
            this.ExecuteCommand(this.CameraFollow.DisConCam);
        }
    }
}
