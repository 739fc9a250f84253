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
    /// Provides base functionality for the LanguageScreen view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class LanguageScreenViewBase : MenuScreenViewBase {
        
        /// <summary>
        /// Value for the Language view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public Lang _Language;
        
        /// <summary>
        /// Value for the AutoPlay view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _AutoPlay;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected LanguageScreenViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must match the LanguageScreen cast and be accepted by the base menu
                // initializer.
                return typeof(boots.LanguageScreenViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public LanguageScreenViewModel LanguageScreen {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((LanguageScreenViewModel)(this.ViewModelObject));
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
            // LanguageScreenController must be registered in the container before this view
            // creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.LanguageScreenController>());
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
            // Base menu values are copied before Language and AutoPlay.
            base.InitializeViewModel(viewModel);
            boots.LanguageScreenViewModel specificViewModel = ((boots.LanguageScreenViewModel)(viewModel));
            // Language is an enum copied from the inspector, so an unset field carries that enum's
            // default value.
            specificViewModel.Language = this._Language;
            specificViewModel.AutoPlay = this._AutoPlay;
        }
    }
}
