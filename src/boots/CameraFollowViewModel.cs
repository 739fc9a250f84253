/*
 * Gives typed access to the base class's backing properties and command fields for the follow
 * camera. Every value property reads and writes its matching _...Property.Value directly, with no
 * checks or conversion. WireCommands is where ConnectCam and DisConCam get their objects, each
 * built from the controller passed in.
 */
using UnityEngine;
using System;

namespace boots
{
    /// <summary>
    /// View model for the camera that follows the jumping cat: its position, the followed cat and the
    /// dampening; ConnectCam and DisConCam forward to the controller.
    /// </summary>
    public class CameraFollowViewModel : CameraFollowViewModelBase
    {
        public CameraFollowViewModel(CameraFollowControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public virtual Vector2 Pos {
            get {
                return this._PosProperty.Value;
            }
            set {
                this._PosProperty.Value = value;
            }
        }

        /// <summary>
        /// Hands out the property object itself, for code that needs more than the current value;
        /// Pos and Dampening have no such accessor in this class.
        /// </summary>
        public virtual P<JumpCatViewModel> FollowTargetProperty {
            get {
                return this._FollowTargetProperty;
            }
        }

        public virtual JumpCatViewModel FollowTarget {
            get {
                return this._FollowTargetProperty.Value;
            }
            set {
                this._FollowTargetProperty.Value = value;
            }
        }

        public virtual float Dampening {
            get {
                return this._DampeningProperty.Value;
            }
            set {
                this._DampeningProperty.Value = value;
            }
        }

        public virtual CommandWithSender<CameraFollowViewModel> ConnectCam {
            get {
                return this._ConnectCam;
            }
            set {
                this._ConnectCam = value;
            }
        }

        public virtual CommandWithSender<CameraFollowViewModel> DisConCam {
            get {
                return this._DisConCam;
            }
            set {
                this._DisConCam = value;
            }
        }

        /// <summary>
        /// The cast uses as, so a controller that is not a CameraFollowControllerBase yields null
        /// and the next line throws NullReferenceException; each command pairs this view model, as
        /// sender, with the controller method of the same name.
        /// </summary>
        protected override void WireCommands(Controller controller) {
            CameraFollowControllerBase castController = controller as CameraFollowControllerBase;
            this.ConnectCam = new CommandWithSender<CameraFollowViewModel>(this, castController.ConnectCam);
            this.DisConCam = new CommandWithSender<CameraFollowViewModel>(this, castController.DisConCam);
        }
    }
}
