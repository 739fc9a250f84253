/*
 * Routes the Gatherable view model's Reset and Collect commands to ResetExecuted and
 * CollectExecuted, empty hooks for a subclass to override. CreateModel requests the view model
 * through the resolved GatherableController.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class GatherableViewViewBase : GatherableViewBase
    {
        
        [HideInInspector()]
        [UFToggleGroup("Reset")]
        public bool _BindReset = true;
        
        [UFToggleGroup("Collect")]
        [HideInInspector()]
        public bool _BindCollect = true;
        
        public GatherableViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.GatherableController>(null, false));
        }
        
        public virtual void ResetExecuted()
        {
        }
        
        public virtual void CollectExecuted()
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            // Each command binding can be turned off separately by clearing _BindReset or
            // _BindCollect before Bind runs.
            if (this._BindReset)
            {
                this.ViewBindings.BindCommandExecuted(this, Gatherable.Reset, this.ResetExecuted);
            }
            if (this._BindCollect)
            {
                this.ViewBindings.BindCommandExecuted(this, Gatherable.Collect, this.CollectExecuted);
            }
        }
    }
}
