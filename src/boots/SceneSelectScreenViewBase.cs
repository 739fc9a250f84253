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
    /// Provides base functionality for the SceneSelectScreen view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class SceneSelectScreenViewBase : MenuScreenViewBase {
        
        /// <summary>
        /// Value for the PrefabFolderName view property
        /// </summary>
        [UFGroup("View Model Properties")]
        [UnityEngine.HideInInspector()]
        public string _PrefabFolderName;
        
        /// <summary>
        /// Value for the ViewingPage view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public string _ViewingPage;
        
        /// <summary>
        /// Value for the Initialized view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _Initialized;
        
        /// <summary>
        /// Value for the ForwardSelected view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _ForwardSelected;
        
        /// <summary>
        /// Value for the CanTurnPages view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _CanTurnPages;
        
        /// <summary>
        /// Value for the AutoPlayOn view property
        /// </summary>
        [UFGroup("View Model Properties")]
        [UnityEngine.HideInInspector()]
        public bool _AutoPlayOn;
        
        /// <summary>
        /// Value for the GamesDisabled view property
        /// </summary>
        [UFGroup("View Model Properties")]
        [UnityEngine.HideInInspector()]
        public bool _GamesDisabled;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected SceneSelectScreenViewBase() {
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This must match the SceneSelectScreen cast. The class derives from
                // MenuScreenViewBase, so the type has to be one the base InitializeViewModel
                // accepts as well.
                return typeof(boots.SceneSelectScreenViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public SceneSelectScreenViewModel SceneSelectScreen {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((SceneSelectScreenViewModel)(this.ViewModelObject));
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
            // SceneSelectScreenController must be registered in the container before this view
            // creates its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.SceneSelectScreenController>());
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
            // The base menu screen copies its own values first. Dropping this call would leave
            // those inherited properties unset.
            base.InitializeViewModel(viewModel);
            boots.SceneSelectScreenViewModel specificViewModel = ((boots.SceneSelectScreenViewModel)(viewModel));
            // PrefabFolderName and ViewingPage are strings copied as they are. Null or empty
            // values reach the view model unchanged.
            specificViewModel.PrefabFolderName = this._PrefabFolderName;
            specificViewModel.ViewingPage = this._ViewingPage;
            // The flags are copied in field order. Each one starts at the value saved on the
            // object, and false when the field is left unset.
            specificViewModel.Initialized = this._Initialized;
            specificViewModel.ForwardSelected = this._ForwardSelected;
            specificViewModel.CanTurnPages = this._CanTurnPages;
            specificViewModel.AutoPlayOn = this._AutoPlayOn;
            specificViewModel.GamesDisabled = this._GamesDisabled;
        }
        
        /// <summary>
        /// Executes the "GoToPage" command with the given parameter.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteGoToPage(string arg) {
            // The page name is passed through unchanged. Null or an unknown name is not checked
            // here.
            this.ExecuteCommand<string>(this.SceneSelectScreen.GoToPage, arg);
        }
        
        /// <summary>
        /// Executes the "Forward" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteForward() {
            // Forward and Back need a bound SceneSelectScreen view model, or they throw
            // NullReferenceException.
            this.ExecuteCommand(this.SceneSelectScreen.Forward);
        }
        
        /// <summary>
        /// Executes the "Back" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteBack() {
            this.ExecuteCommand(this.SceneSelectScreen.Back);
        }
        
        /// <summary>
        /// Executes the "InitTransList" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteInitTransList() {
            // InitTransList takes no argument and needs a bound view model like the other
            // commands.
            this.ExecuteCommand(this.SceneSelectScreen.InitTransList);
        }
    }
}
