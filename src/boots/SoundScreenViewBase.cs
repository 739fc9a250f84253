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
    /// Provides base functionality for the SoundScreen view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class SoundScreenViewBase : MenuScreenViewBase {
        
        /// <summary>
        /// Value for the VolumeSFX view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public float _VolumeSFX;
        
        /// <summary>
        /// Value for the VolumeNarration view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public float _VolumeNarration;
        
        /// <summary>
        /// Value for the VolumeMusic view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public float _VolumeMusic;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected SoundScreenViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must match the SoundScreen cast and be accepted by the MenuScreenViewBase
                // initializer.
                return typeof(boots.SoundScreenViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public SoundScreenViewModel SoundScreen {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((SoundScreenViewModel)(this.ViewModelObject));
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
            // SoundScreenController must be registered in the container before this view creates
            // its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.SoundScreenController>());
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
            // Base menu values are copied before the volume values, so the base step runs on the
            // same view model first.
            base.InitializeViewModel(viewModel);
            boots.SoundScreenViewModel specificViewModel = ((boots.SoundScreenViewModel)(viewModel));
            // The three volumes are copied as floats with no clamping. Any range, for example 0 to
            // 1, is left to the view model and controller.
            specificViewModel.VolumeSFX = this._VolumeSFX;
            specificViewModel.VolumeNarration = this._VolumeNarration;
            specificViewModel.VolumeMusic = this._VolumeMusic;
        }
    }
}
