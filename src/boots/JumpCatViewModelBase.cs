/*
 * Player cat view model with a CatMotionState machine and a float speed; Bind creates both and
 * routes Run, Jump, GetHit, Reset, Stop, Land and Fall to state transitions, with Pickup left
 * without a subscription here.
 */
using System;
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class JumpCatViewModelBase : ViewModel {
    
        public CatMotionState _ActionStateProperty;
        /// <summary>
        /// Speed is a plain float property, not tied to the state machine in this code.
        /// </summary>
        public P<float> _SpeedProperty;
    
        protected CommandWithSender<JumpCatViewModel> _Jump;
        protected CommandWithSender<JumpCatViewModel> _Stop;
        protected CommandWithSender<JumpCatViewModel> _Run;
        protected CommandWithSender<JumpCatViewModel> _GetHit;
        protected CommandWithSender<JumpCatViewModel> _Reset;
        protected CommandWithSender<JumpCatViewModel> _Land;
        protected CommandWithSender<JumpCatViewModel> _Pickup;
        protected CommandWithSender<JumpCatViewModel> _Fall;
    
        public JumpCatViewModelBase(JumpCatControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public JumpCatViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _ActionStateProperty = new CatMotionState(this, "ActionState");
            _SpeedProperty = new P<float>(this, "Speed");
            // Each command triggers the transition of the same name except GetHit, which triggers
            // Die; the machine must already exist from the line above.
            _Run.Subscribe(_ActionStateProperty.Run);
            _Jump.Subscribe(_ActionStateProperty.Jump);
            _GetHit.Subscribe(_ActionStateProperty.Die);
            _Reset.Subscribe(_ActionStateProperty.Reset);
            _Stop.Subscribe(_ActionStateProperty.Stop);
            _Land.Subscribe(_ActionStateProperty.Land);
            _Fall.Subscribe(_ActionStateProperty.Fall);
        }
    }
}
