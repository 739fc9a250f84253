/*
 * Binds a view to the MenuScreen view model's ShowMessage command, its State property and its
 * boolean Shown property. StateChanged turns a State value into one of two hooks by type: OnShown
 * for Shown and OnHideItem for HideItem. Subclasses can override those two hooks instead of
 * StateChanged.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.StateMachine;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class MenuScreenViewViewBase : MenuScreenViewBase
    {
        
        [UFToggleGroup("ShowMessage")]
        [HideInInspector()]
        public bool _BindShowMessage = true;
        
        [UFToggleGroup("State")]
        [HideInInspector()]
        [UFRequireInstanceMethod("StateChanged")]
        public bool _BindState = true;
        
        [UFRequireInstanceMethod("ShownChanged")]
        [UFToggleGroup("Shown")]
        [HideInInspector()]
        public bool _BindShown = true;
        
        public MenuScreenViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.MenuScreenController>(null, false));
        }
        
        public virtual void ShowMessageExecuted()
        {
        }
        
        /// <summary>
        /// The two checks are separate ifs. A value of neither type calls no hook, a null value
        /// fails both is tests, and a value matching both calls OnShown and then OnHideItem. An
        /// override that does not call base skips both hooks.
        /// </summary>
        public virtual void StateChanged(State value)
        {
            if ((value is Shown))
            {
                this.OnShown();
            }
            if ((value is HideItem))
            {
                this.OnHideItem();
            }
        }
        
        public virtual void OnShown()
        {
        }
        
        public virtual void OnHideItem()
        {
        }
        
        public virtual void ShownChanged(bool value)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindShowMessage)
            {
                this.ViewBindings.BindCommandExecuted(this, MenuScreen.ShowMessage, this.ShowMessageExecuted);
            }
            if (this._BindState)
            {
                this.ViewBindings.BindProperty(this, MenuScreen._StateProperty, this.StateChanged, true);
            }
            if (this._BindShown)
            {
                this.ViewBindings.BindProperty(this, MenuScreen._ShownProperty, this.ShownChanged, true);
            }
        }
    }
}
