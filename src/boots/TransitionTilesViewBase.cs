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
    /// Provides base functionality for the TransitionTiles view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class TransitionTilesViewBase : ViewBase {
        
        /// <summary>
        /// Value for the TransitionName view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public string _TransitionName;
        
        /// <summary>
        /// Value for the IsEnabled view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _IsEnabled;
        
        /// <summary>
        /// Value for the NonVisiblePage view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public string _NonVisiblePage;
        
        /// <summary>
        /// Value for the IsForPurchase view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _IsForPurchase;
        
        /// <summary>
        /// Value for the IsGame view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _IsGame;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected TransitionTilesViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must match the TransitionTiles cast below.
                return typeof(boots.TransitionTilesViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public TransitionTilesViewModel TransitionTiles {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((TransitionTilesViewModel)(this.ViewModelObject));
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
            // Every tile asks the container for TransitionTilesController, so it must be
            // registered first.
            return RequestViewModel(GameManager.Container.Resolve<boots.TransitionTilesController>());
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
            boots.TransitionTilesViewModel specificViewModel = ((boots.TransitionTilesViewModel)(viewModel));
            // TransitionName and NonVisiblePage are strings copied as they are. Null or empty
            // values are not checked.
            specificViewModel.TransitionName = this._TransitionName;
            specificViewModel.IsEnabled = this._IsEnabled;
            specificViewModel.NonVisiblePage = this._NonVisiblePage;
            // IsForPurchase and IsGame are set per tile in the inspector, so each tile carries its
            // own flags into its view model.
            specificViewModel.IsForPurchase = this._IsForPurchase;
            specificViewModel.IsGame = this._IsGame;
        }
        
        /// <summary>
        /// Executes the "DoTransition" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteDoTransition() {
            // DoTransition takes no argument, so the tile's copied values are what set it apart
            // from other tiles.
            this.ExecuteCommand(this.TransitionTiles.DoTransition);
        }
        
        /// <summary>
        /// Executes the "LangChange" command with the given parameter.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteLangChange(Lang arg) {
            // The language value is passed through unchanged as the command argument.
            this.ExecuteCommand<Lang>(this.TransitionTiles.LangChange, arg);
        }
    }
}
