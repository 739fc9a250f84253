/*
 * Binds a view to the JumpCat view model. Five commands, Jump, GetHit, Run, Reset and Land, each
 * call an Executed hook, and the ActionState property, a State from Invert.StateMachine, calls
 * ActionStateChanged. All six hooks are empty virtual methods for a subclass to fill. Bind calls
 * base.Bind, then registers each binding in that order, skipping any whose _Bind flag has been set
 * to false. CreateModel requests the view model through the resolved JumpCatController.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.StateMachine;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class JumpCatViewViewBase : JumpCatViewBase
    {
        
        /// <summary>
        /// Each of these flags defaults to true and is hidden from the Unity inspector; only
        /// _BindActionState also names a required method.
        /// </summary>
        [HideInInspector()]
        [UFToggleGroup("Jump")]
        public bool _BindJump = true;
        
        [HideInInspector()]
        [UFToggleGroup("GetHit")]
        public bool _BindGetHit = true;
        
        [UFToggleGroup("Run")]
        [HideInInspector()]
        public bool _BindRun = true;
        
        [HideInInspector()]
        [UFToggleGroup("Reset")]
        public bool _BindReset = true;
        
        [HideInInspector()]
        [UFToggleGroup("Land")]
        public bool _BindLand = true;
        
        [HideInInspector()]
        [UFToggleGroup("ActionState")]
        [UFRequireInstanceMethod("ActionStateChanged")]
        public bool _BindActionState = true;
        
        public JumpCatViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.JumpCatController>(null, false));
        }
        
        public virtual void JumpExecuted()
        {
        }
        
        public virtual void GetHitExecuted()
        {
        }
        
        public virtual void RunExecuted()
        {
        }
        
        public virtual void ResetExecuted()
        {
        }
        
        public virtual void LandExecuted()
        {
        }
        
        /// <summary>
        /// Receives the State held by ActionState; a subclass can test its type with is, as
        /// MenuScreenViewViewBase.StateChanged does.
        /// </summary>
        public virtual void ActionStateChanged(State value)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindJump)
            {
                this.ViewBindings.BindCommandExecuted(this, JumpCat.Jump, this.JumpExecuted);
            }
            if (this._BindGetHit)
            {
                this.ViewBindings.BindCommandExecuted(this, JumpCat.GetHit, this.GetHitExecuted);
            }
            if (this._BindRun)
            {
                this.ViewBindings.BindCommandExecuted(this, JumpCat.Run, this.RunExecuted);
            }
            if (this._BindReset)
            {
                this.ViewBindings.BindCommandExecuted(this, JumpCat.Reset, this.ResetExecuted);
            }
            if (this._BindLand)
            {
                this.ViewBindings.BindCommandExecuted(this, JumpCat.Land, this.LandExecuted);
            }
            if (this._BindActionState)
            {
                // ActionState is the last binding Bind adds, after all five commands.
                this.ViewBindings.BindProperty(this, JumpCat._ActionStateProperty, this.ActionStateChanged, true);
            }
        }
    }
}
