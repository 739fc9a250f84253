using UnityEngine;
using System;
using System.Collections.Generic;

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

        public CameraFollowViewModel() {
        }

        public virtual P<Vector2> PosProperty {
            get {
                return this._PosProperty;
            }
        }

        public virtual Vector2 Pos {
            get {
                return this._PosProperty.Value;
            }
            set {
                this._PosProperty.Value = value;
            }
        }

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
                // The followed view model gets this one as its parent, as JumpCatRoot does for its
                // Player; a null target leaves the last one's link as it was.
                if (value != null) {
                    value.ParentCameraFollow = this;
                }
            }
        }

        public virtual P<float> DampeningProperty {
            get {
                return this._DampeningProperty;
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


        protected override void WireCommands(Controller controller) {
            CameraFollowControllerBase castController = controller as CameraFollowControllerBase;
            this.ConnectCam = new CommandWithSender<CameraFollowViewModel>(this, (Action<CameraFollowViewModel>)castController.ConnectCam);
            this.DisConCam = new CommandWithSender<CameraFollowViewModel>(this, (Action<CameraFollowViewModel>)castController.DisConCam);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            stream.SerializeVector2("Pos",this.Pos);
            if (stream.DeepSerialize) {
                stream.SerializeObject("FollowTarget",this.FollowTarget);
            }
            stream.SerializeFloat("Dampening",this.Dampening);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.Pos = stream.DeserializeVector2("Pos");
            if (stream.DeepSerialize) {
                this.FollowTarget = stream.DeserializeObject<JumpCatViewModel>("FollowTarget");
            }
            this.Dampening = stream.DeserializeFloat("Dampening");
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs0 = list;
            ViewModelPropertyInfo itemAs0 = new ViewModelPropertyInfo(this._PosProperty, false, false, false, false);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs1 = list;
            ViewModelPropertyInfo itemAs1 = new ViewModelPropertyInfo(this._FollowTargetProperty, true, false, false, false);
            listedAs1.Add(itemAs1);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs2 = list;
            ViewModelPropertyInfo itemAs2 = new ViewModelPropertyInfo(this._DampeningProperty, false, false, false, false);
            listedAs2.Add(itemAs2);
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs0 = list;
            ViewModelCommandInfo itemAs0 = new ViewModelCommandInfo("ConnectCam", this.ConnectCam);
            itemAs0.ParameterType = typeof(void);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs1 = list;
            ViewModelCommandInfo itemAs1 = new ViewModelCommandInfo("DisConCam", this.DisConCam);
            itemAs1.ParameterType = typeof(void);
            listedAs1.Add(itemAs1);
        }
    }
}
