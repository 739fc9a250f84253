/*
 * Hooks a view to the ClothingActivationPair view model's State property from Invert.StateMachine,
 * sending each reported State to the empty, overridable StateChanged. The view model is requested
 * through the ClothingActivationPairController resolved from GameManager.Container. The binding is
 * skipped when _BindState is false.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.StateMachine;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class ClothingActivationPairViewViewBase : ClothingActivationPairViewBase
    {
        
        [HideInInspector()]
        [UFRequireInstanceMethod("StateChanged")]
        [UFToggleGroup("State")]
        public bool _BindState = true;
        
        public ClothingActivationPairViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.ClothingActivationPairController>(null, false));
        }
        
        public virtual void StateChanged(State value)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindState)
            {
                this.ViewBindings.BindProperty(this, ClothingActivationPair._StateProperty, this.StateChanged, true);
            }
        }
    }
}
