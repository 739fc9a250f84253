/*
 * View model whose state is a two-state machine; Bind creates the machine and subscribes its Flip
 * transition to the Toggle command, so each execution of Toggle flips the state.
 */
using System;
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class ClothingActivationPairViewModelBase : ViewModel {
        public DualStateMachine _StateProperty;
    
        protected CommandWithSender<ClothingActivationPairViewModel> _Toggle;
    
        public ClothingActivationPairViewModelBase(ClothingActivationPairControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public ClothingActivationPairViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _StateProperty = new DualStateMachine(this, "State");
            // Relies on _StateProperty being created on the line above and on _Toggle already
            // holding a command.
            _Toggle.Subscribe(_StateProperty.Flip);
        }
    }
}
