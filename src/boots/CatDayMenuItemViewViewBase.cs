/*
 * Binds a view to a CatDayMenuItem view model. The boolean Pressed property goes to PressedChanged
 * and the Reset command goes to ResetExecuted; both are empty here so subclasses can override
 * them. The view model comes from RequestViewModel with the CatDayMenuItemController resolved from
 * GameManager.Container.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class CatDayMenuItemViewViewBase : CatDayMenuItemViewBase
    {
        
        [HideInInspector()]
        [UFRequireInstanceMethod("PressedChanged")]
        [UFToggleGroup("Pressed")]
        public bool _BindPressed = true;
        
        [HideInInspector()]
        [UFToggleGroup("Reset")]
        public bool _BindReset = true;
        
        public CatDayMenuItemViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.CatDayMenuItemController>(null, false));
        }
        
        public virtual void PressedChanged(bool value)
        {
        }
        
        public virtual void ResetExecuted()
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            // Each binding is added only if its flag, true by default, is still set when Bind
            // runs.
            if (this._BindPressed)
            {
                this.ViewBindings.BindProperty(this, CatDayMenuItem._PressedProperty, this.PressedChanged, true);
            }
            if (this._BindReset)
            {
                this.ViewBindings.BindCommandExecuted(this, CatDayMenuItem.Reset, this.ResetExecuted);
            }
        }
    }
}
