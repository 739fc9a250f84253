/*
 * View model for a clothing menu driven by a ClothMenuStateMachine; Bind creates the machine and
 * wires five commands to its transitions, so Head, Legs, Feet and Chest move to the matching state
 * and Back runs the Back transition.
 */
using System;
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class ClothingMenuControlViewModelBase : ViewModel {
        public ClothMenuStateMachine _StateProperty;
    
        protected CommandWithSender<ClothingMenuControlViewModel> _Head;
        protected CommandWithSender<ClothingMenuControlViewModel> _Legs;
        protected CommandWithSender<ClothingMenuControlViewModel> _Feet;
        protected CommandWithSender<ClothingMenuControlViewModel> _Chest;
        protected CommandWithSender<ClothingMenuControlViewModel> _Back;
    
        public ClothingMenuControlViewModelBase(ClothingMenuControlControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public ClothingMenuControlViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _StateProperty = new ClothMenuStateMachine(this, "State");
            // The machine is created first because these subscriptions take its transition
            // methods; each command is subscribed to one transition.
            _Head.Subscribe(_StateProperty.ToHead);
            _Legs.Subscribe(_StateProperty.ToLegs);
            _Feet.Subscribe(_StateProperty.ToFeet);
            _Chest.Subscribe(_StateProperty.ToChest);
            _Back.Subscribe(_StateProperty.Back);
        }
    }
}
