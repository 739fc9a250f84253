/*
 * Connects a view to the CatchRabbits view model's integer Caught and Bubbles properties. Each
 * change goes to a virtual hook that does nothing here and is meant to be overridden. CreateModel
 * gets the view model through the CatchRabbitsController resolved from GameManager.Container. Bind
 * wires each property only while its _Bind flag is true.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class BaseImageBarViewBase : CatchRabbitsViewBase
    {
        
        [HideInInspector()]
        [UFToggleGroup("Caught")]
        [UFRequireInstanceMethod("CaughtChanged")]
        public bool _BindCaught = true;
        
        [HideInInspector()]
        [UFRequireInstanceMethod("BubblesChanged")]
        [UFToggleGroup("Bubbles")]
        public bool _BindBubbles = true;
        
        public BaseImageBarViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.CatchRabbitsController>(null, false));
        }
        
        public virtual void CaughtChanged(int value)
        {
        }
        
        public virtual void BubblesChanged(int value)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            // Setting _BindCaught to false before Bind runs skips this binding, so this binding
            // then never calls CaughtChanged.
            if (this._BindCaught)
            {
                this.ViewBindings.BindProperty(this, CatchRabbits._CaughtProperty, this.CaughtChanged, true);
            }
            if (this._BindBubbles)
            {
                this.ViewBindings.BindProperty(this, CatchRabbits._BubblesProperty, this.BubblesChanged, true);
            }
        }
    }
}
