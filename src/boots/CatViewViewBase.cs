namespace boots
{
    using Invert.StateMachine;
    using Invert.Data;
    using Invert.Core;
    
    
    /// <summary>
    /// This class is not abstract. It adds the State binding on top of CatViewBase.
    /// </summary>
    public class CatViewViewBase : CatViewBase {
        
        #region State
        /// <summary>
        /// Bindings for State
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFRequireInstanceMethod("StateChanged")]
        [UFToggleGroup("State")]
        public bool _BindState = true;
        
        /// <summary>
        /// Expands to a method stub for handling when the State property is changed on
        /// the view model.
        /// </summary>
        public virtual void StateChanged(Invert.StateMachine.State value) {
        }
        #endregion
        
        /// <summary>
        /// This must be implement to provide a valid view model for this view. Normally
        /// the implementation just resolves the controller from the container and calls
        /// RequestViewModel.
        /// </summary>
        /// <returns>
        /// Returns the view model instance for this view
        /// </summary>
        public override ViewModel CreateModel() {
            // CatController must be registered in the container before this view creates its
            // model.
            return this.RequestViewModel(GameManager.Container.Resolve<boots.CatController>());
        }
        
        /// <summary>
        /// This method automatically performs the view-property data-bindings. You should
        /// not need to ever edit this method.
        /// </summary>
        public override void Bind() {
            base.Bind();
            if (this._BindState) {
                // The last argument is true, so StateChanged is bound with the current state and
                // with each later change.
                Invert.Core.ViewBindings.BindProperty(this, this.Cat._StateProperty, this.StateChanged, true);
            }
        }
    }
}
