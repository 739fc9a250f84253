/*
 * Tracks a JumpCatRoot view model's integer Lives. The class derives from JumpCatRootViewBase and
 * requests its view model through JumpCatRootController. While _BindLives is true, each Lives
 * value goes to the overridable LivesChanged.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class JumpCatLivesViewViewBase : JumpCatRootViewBase
    {
        
        [UFRequireInstanceMethod("LivesChanged")]
        [HideInInspector()]
        [UFToggleGroup("Lives")]
        public bool _BindLives = true;
        
        public JumpCatLivesViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.JumpCatRootController>(null, false));
        }
        
        /// <summary>
        /// Empty here; a subclass updates its display from the value.
        /// </summary>
        public virtual void LivesChanged(int value)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindLives)
            {
                this.ViewBindings.BindProperty(this, JumpCatRoot._LivesProperty, this.LivesChanged, true);
            }
        }
    }
}
