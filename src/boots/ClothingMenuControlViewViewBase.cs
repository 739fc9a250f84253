/*
 * Hooks a view to the ClothingMenuControl view model. After the base bindings, Bind adds one
 * binding from the State property to the overridable StateChanged, unless _BindState has been
 * cleared. CreateModel requests the view model with the resolved ClothingMenuControlController.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.StateMachine;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class ClothingMenuControlViewViewBase : ClothingMenuControlViewBase
    {
        
        [HideInInspector()]
        [UFRequireInstanceMethod("StateChanged")]
        [UFToggleGroup("State")]
        public bool _BindState = true;
        
        public ClothingMenuControlViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.ClothingMenuControlController>(null, false));
        }
        
        /// <summary>
        /// Empty here; override it to react to the new State value.
        /// </summary>
        public virtual void StateChanged(State value)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindState)
            {
                this.ViewBindings.BindProperty(this, ClothingMenuControl._StateProperty, this.StateChanged, true);
            }
        }
    }
}
