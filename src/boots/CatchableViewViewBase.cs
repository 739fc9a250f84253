/*
 * Binds a view to the Catchable view model. Four commands, Resume, Stop, Removed and Catch, each
 * go to an Executed hook, and the RunDirection Direction and Vector2 position properties go to
 * Changed hooks. Every hook is an empty virtual method, so a subclass decides what the view does.
 * Bind calls base.Bind first, then adds the six bindings in declaration order, each only while its
 * _Bind flag is true. CreateModel requests the view model through the resolved
 * CatchableController.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class CatchableViewViewBase : CatchableViewBase
    {
        
        [HideInInspector()]
        [UFToggleGroup("Resume")]
        public bool _BindResume = true;
        
        [HideInInspector()]
        [UFToggleGroup("Stop")]
        public bool _BindStop = true;
        
        [HideInInspector()]
        [UFToggleGroup("Removed")]
        public bool _BindRemoved = true;
        
        [HideInInspector()]
        [UFToggleGroup("Direction")]
        [UFRequireInstanceMethod("DirectionChanged")]
        public bool _BindDirection = true;
        
        /// <summary>
        /// Spelled in lower case to match the view model's _positionProperty and the
        /// positionChanged method below.
        /// </summary>
        [UFToggleGroup("position")]
        [HideInInspector()]
        [UFRequireInstanceMethod("positionChanged")]
        public bool _Bindposition = true;
        
        [HideInInspector()]
        [UFToggleGroup("Catch")]
        public bool _BindCatch = true;
        
        public CatchableViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.CatchableController>(null, false));
        }
        
        public virtual void ResumeExecuted()
        {
        }
        
        public virtual void StopExecuted()
        {
        }
        
        /// <summary>
        /// Removed is bound as a command here, not as a collection change, so this hook runs when
        /// that command executes.
        /// </summary>
        public virtual void RemovedExecuted()
        {
        }
        
        public virtual void DirectionChanged(RunDirection value)
        {
        }
        
        /// <summary>
        /// Called with the Vector2 held by the bound position property.
        /// </summary>
        public virtual void positionChanged(Vector2 value)
        {
        }
        
        public virtual void CatchExecuted()
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindResume)
            {
                this.ViewBindings.BindCommandExecuted(this, Catchable.Resume, this.ResumeExecuted);
            }
            if (this._BindStop)
            {
                this.ViewBindings.BindCommandExecuted(this, Catchable.Stop, this.StopExecuted);
            }
            if (this._BindRemoved)
            {
                this.ViewBindings.BindCommandExecuted(this, Catchable.Removed, this.RemovedExecuted);
            }
            if (this._BindDirection)
            {
                this.ViewBindings.BindProperty(this, Catchable._DirectionProperty, this.DirectionChanged, true);
            }
            if (this._Bindposition)
            {
                this.ViewBindings.BindProperty(this, Catchable._positionProperty, this.positionChanged, true);
            }
            if (this._BindCatch)
            {
                // Catch is registered last; reordering these blocks changes the order in which the
                // bindings are registered.
                this.ViewBindings.BindCommandExecuted(this, Catchable.Catch, this.CatchExecuted);
            }
        }
    }
}
