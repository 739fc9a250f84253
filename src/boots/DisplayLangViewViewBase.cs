namespace boots
{
    using Invert.StateMachine;
    using Invert.Data;
    using Invert.Core;
    
    
    /// <summary>
    /// This class is not abstract. It adds a SetDefaultLang component lookup and the selectedLang
    /// binding on top of DisplayLangViewBase.
    /// </summary>
    public class DisplayLangViewViewBase : DisplayLangViewBase {
        
        /// <summary>
        /// Backing field for the component lookup for SetDefaultLang
        /// </summary>
        [UnityEngine.SerializeField()]
        [UnityEngine.HideInInspector()]
        private SetDefaultLang _SetDefaultLang;
        
        #region SetDefaultLang
        /// <summary>
        /// Bindings for SetDefaultLang
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFRequireInstanceMethod("selectedLangChanged")]
        [UFToggleGroup("selectedLang")]
        public bool _BindselectedLang = true;
        
        /// <summary>
        /// Liks to a required component that must exist on the same object as this
        /// view.
        /// </summary>
        public virtual SetDefaultLang SetDefaultLang {
            get {
                // The "??" operator looks the component up only once and caches it. A non-null
                // value assigned through the setter is used as it is, without a lookup.
                return (this._SetDefaultLang ?? (this._SetDefaultLang = Invert.Core.ViewBindings.EnsureComponent<SetDefaultLang>(this.gameObject)));
            }
            set {
                this._SetDefaultLang = value;
            }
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
            // This view resolves DisplayLangController, the same controller as
            // EnableOnLangViewViewBase, so both kinds of view get the same kind of view model.
            return this.RequestViewModel(GameManager.Container.Resolve<boots.DisplayLangController>());
        }
        
        /// <summary>
        /// Expands to a method stub for handling when the selectedLang property is
        /// changed on the view model.
        /// </summary>
        public virtual void selectedLangChanged(Lang value) {
        }
        
        /// <summary>
        /// This method automatically performs the view-property data-bindings. You should
        /// not need to ever edit this method.
        /// </summary>
        public override void Bind() {
            // The base binding runs first, so the view model must already be in place when the
            // selectedLang binding is added.
            base.Bind();
            if (this._BindselectedLang) {
                // The last argument is true, so selectedLangChanged is bound with the current
                // language as well as with later changes. Turning off _BindselectedLang skips this
                // binding completely.
                Invert.Core.ViewBindings.BindProperty(this, this.DisplayLang._selectedLangProperty, this.selectedLangChanged, true);
            }
        }
    }
}
