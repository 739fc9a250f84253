/*
 * Camera-follow view model holding a position, a JumpCatViewModel to follow and a dampening value
 * as observable properties, plus the sender-only commands ConnectCam and DisConCam.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class CameraFollowViewModelBase : ViewModel {
        public P<Vector2> _PosProperty;
        public P<JumpCatViewModel> _FollowTargetProperty;
        public P<float> _DampeningProperty;
    
        protected CommandWithSender<CameraFollowViewModel> _ConnectCam;
        protected CommandWithSender<CameraFollowViewModel> _DisConCam;
    
        public CameraFollowViewModelBase(CameraFollowControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public CameraFollowViewModelBase() {
        }
    
        /// <summary>
        /// Runs the base binding first, then creates the three properties.
        /// </summary>
        public override void Bind() {
            base.Bind();
            // These fields stay null until these lines run, so nothing should read them before
            // Bind.
            _PosProperty = new P<Vector2>(this, "Pos");
            _FollowTargetProperty = new P<JumpCatViewModel>(this, "FollowTarget");
            _DampeningProperty = new P<float>(this, "Dampening");
        }
    }
}
