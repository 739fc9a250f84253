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
    /// Provides base functionality for the JumpCatRoot view, override this class to
    /// implement a view for a different platform.
    /// </summary>
    [DiagramInfoAttribute("PussInBoots")]
    public abstract class JumpCatRootViewBase : ViewBase {
        
        /// <summary>
        /// Value for the Lives view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public int _Lives;
        
        /// <summary>
        /// Value for the Score view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public int _Score;
        
        /// <summary>
        /// Value for the Player view property
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("View Model Properties")]
        public ViewBase _Player;
        
        /// <summary>
        /// Default no-arg constructor
        /// </summary>
        protected JumpCatRootViewBase() {
        }
        
        /// <summary>
        /// Returns the default identifier for this view. This is the value used
        /// when determining a group of views for a screen.
        /// </summary>
        public override string DefaultIdentifier {
            get {
                // This identifier groups JumpCatRoot views for a screen.
                return "JumpCatRoot";
            }
        }
        
        /// <summary>
        /// Returns the view model used by this view
        /// </summary>
        public override System.Type ViewModelType {
            get {
                // This has to match the JumpCatRoot cast below.
                return typeof(boots.JumpCatRootViewModel);
            }
        }
        
        /// <summary>
        /// Gets or sets the current view model that is bound to this view.
        /// </summary>
        public JumpCatRootViewModel JumpCatRoot {
            get {
                // A view model of another type throws InvalidCastException. Null means no view
                // model is bound.
                return ((JumpCatRootViewModel)(this.ViewModelObject));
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
            // JumpCatRootController must be registered in the container before this view creates
            // its model.
            return RequestViewModel(GameManager.Container.Resolve<boots.JumpCatRootController>());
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
            boots.JumpCatRootViewModel specificViewModel = ((boots.JumpCatRootViewModel)(viewModel));
            // Lives and Score are copied as ints from hidden inspector fields. No range is
            // checked, so a Lives value of 0 starts the view model with 0 lives.
            specificViewModel.Lives = this._Lives;
            specificViewModel.Score = this._Score;
            // Player links to another view's view model. It becomes null when no view is assigned,
            // and also when that view's model is not a JumpCatViewModel, because "as" does not
            // throw. If that view has not created its model yet, the link is null too.
            specificViewModel.Player = ((this._Player == null) ? null : (this._Player.ViewModelObject as boots.JumpCatViewModel));
        }
        
        /// <summary>
        /// Executes the "Restart" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteRestart() {
            // Restart and FullRestart are separate commands on the root, and both need a bound
            // JumpCatRoot view model.
            this.ExecuteCommand(this.JumpCatRoot.Restart);
        }
        
        /// <summary>
        /// Executes the "FullRestart" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteFullRestart() {
            this.ExecuteCommand(this.JumpCatRoot.FullRestart);
        }
        
        /// <summary>
        /// Executes the "GameWin" command. This assumes there is a command on the view model
        /// already, which will be automatically added when the diagram is saved.
        /// </summary>
        /// <remarks>
        /// Remember to execute this command use the TBRoot.Execute(instance) method.
        /// </remarks>
        public virtual void ExecuteGameWin() {
            // GameWin reads JumpCatRoot, so it throws if no view model is bound.
            this.ExecuteCommand(this.JumpCatRoot.GameWin);
        }
    }
}
