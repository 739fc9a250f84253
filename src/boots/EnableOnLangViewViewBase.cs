namespace boots
{
    using Invert.StateMachine;
    using Invert.Data;
    using Invert.Core;
    
    
    /// <summary>
    /// This class is not abstract. It adds only the selectedLang binding on top of
    /// DisplayLangViewBase and has no component lookup.
    /// </summary>
    public class EnableOnLangViewViewBase : DisplayLangViewBase {
        
        /// <summary>
        /// Bindings for selectedLang
        /// </summary>
        [UnityEngine.HideInInspector()]
        [UFRequireInstanceMethod("selectedLangChanged")]
        [UFToggleGroup("selectedLang")]
        public bool _BindselectedLang = true;
        
        /// <summary>
        /// This must be implement to provide a valid view model for this view. Normally
        /// the implementation just resolves the controller from the container and calls
        /// RequestViewModel.
        /// </summary>
        /// <returns>
        /// Returns the view model instance for this view
        /// </summary>
        public override ViewModel CreateModel() {
            // This resolves DisplayLangController, the same controller that
            // DisplayLangViewViewBase uses.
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
            base.Bind();
            if (this._BindselectedLang) {
                // The last argument is true, so the override sees the current language as well as
                // later changes. The binding happens only while _BindselectedLang is true.
                Invert.Core.ViewBindings.BindProperty(this, this.DisplayLang._selectedLangProperty, this.selectedLangChanged, true);
            }
        }
    }
}
