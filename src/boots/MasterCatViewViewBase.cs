namespace boots
{
    using Invert.StateMachine;
    using Invert.Data;
    using Invert.Core;
    
    
    /// <summary>
    /// This class is not abstract. It binds the Cat collection and gameState on top of
    /// MasterCatViewBase.
    /// </summary>
    public class MasterCatViewViewBase : MasterCatViewBase {
        #region Cat
        /// <summary>
        /// Value of _CatSceneFirst for the binding for Cat
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("Cat")]
        public bool _CatSceneFirst;
        
        /// <summary>
        /// Value of _CatContainer for the binding for Cat
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFGroup("Cat")]
        public UnityEngine.Transform _CatContainer;
        
        /// <summary>
        /// Bindings for Cat
        /// </summary>
        [UFToggleGroup("Cat")]
        [UnityEngine.HideInInspector()]
        public bool _BindCat = true;
        
        /// <summary>
        /// Creates a view instance to be used for an Item in the Cat
        /// collection.
        /// </summary>
        public virtual Invert.Core.ViewBase CreateCatView(boots.CatViewModel item) {
            // Subclasses can override this to choose what each collection item becomes. By default
            // it instantiates a view for the item.
            return this.InstantiateView(item);
        }
        
        /// <summary>
        /// Expands to a method stub for handling when an Item is added to the Cat
        /// collection.
        /// </summary>
        public virtual void CatAdded(Invert.Core.ViewBase item) {
        }
        
        /// <summary>
        /// Expands to a method stub for handling when an Item is removed from the Cat
        /// collection.
        /// </summary>
        public virtual void CatRemoved(Invert.Core.ViewBase item) {
        }
        #endregion
        
        #region gameState
        /// <summary>
        /// Bindings for gameState
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFRequireInstanceMethod("gameStateChanged")]
        [UFToggleGroup("gameState")]
        public bool _BindgameState = true;
        
        /// <summary>
        /// Expands to a method stub for handling when the gameState property is changed
        /// on the view model.
        /// </summary>
        public virtual void gameStateChanged(Invert.StateMachine.State value) {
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
            // MasterCatController must be registered in the container before this view creates its
            // model.
            return this.RequestViewModel(GameManager.Container.Resolve<boots.MasterCatController>());
        }
        
        /// <summary>
        /// This method automatically performs the view-property data-bindings. You should
        /// not need to ever edit this method.
        /// </summary>
        public override void Bind() {
            base.Bind();
            if (this._BindCat) {
                // Each item is turned into a view through CreateCatView. An item that is not a
                // CatViewModel becomes null through "as" before it reaches the factory.
                Invert.Core.ViewBindings.BindToViewCollection<boots.CatViewModel>(this, this.MasterCat._CatProperty, ((ViewModel viewModel) => {
                            // _CatContainer and _CatSceneFirst are passed along with the added and
                            // removed callbacks. Both are set per object in the inspector.
                            return this.CreateCatView((viewModel as boots.CatViewModel));
                        }), this.CatAdded, this.CatRemoved, this._CatContainer, this._CatSceneFirst);
            }
            if (this._BindgameState) {
                // The last argument is true, so gameStateChanged is bound with the current state
                // and with each later change. This binding is added after the Cat collection
                // binding.
                Invert.Core.ViewBindings.BindProperty(this, this.MasterCat._gameStateProperty, this.gameStateChanged, true);
            }
        }
    }
}
