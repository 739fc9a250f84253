using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    /// <summary>
    /// View model for the jumping cat. It holds a CatMotionState machine for its action state, a
    /// speed, and eight commands forwarded to the controller with this cat as sender.
    /// </summary>
    public class JumpCatViewModel : JumpCatViewModelBase
    {

        /// <summary>
        /// Back links to the JumpCatRoot and CameraFollow view models. Neither is written or read,
        /// so a restore keeps whatever they already hold.
        /// </summary>
        private JumpCatRootViewModel _ParentJumpCatRoot;
        private CameraFollowViewModel _ParentCameraFollow;

        public JumpCatViewModel(JumpCatControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public JumpCatViewModel() {
        }

        /// <summary>
        /// Exposes the state machine itself; ActionState below reads and assigns its current state.
        /// </summary>
        public virtual CatMotionState ActionStateProperty {
            get {
                return this._ActionStateProperty;
            }
        }

        public virtual Invert.StateMachine.State ActionState {
            get {
                return this._ActionStateProperty.Value;
            }
            set {
                this._ActionStateProperty.Value = value;
            }
        }

        public virtual P<float> SpeedProperty {
            get {
                return this._SpeedProperty;
            }
        }

        public virtual float Speed {
            get {
                return this._SpeedProperty.Value;
            }
            set {
                this._SpeedProperty.Value = value;
            }
        }

        public virtual CommandWithSender<JumpCatViewModel> Jump {
            get {
                return this._Jump;
            }
            set {
                this._Jump = value;
            }
        }

        public virtual CommandWithSender<JumpCatViewModel> Stop {
            get {
                return this._Stop;
            }
            set {
                this._Stop = value;
            }
        }

        public virtual CommandWithSender<JumpCatViewModel> Run {
            get {
                return this._Run;
            }
            set {
                this._Run = value;
            }
        }

        public virtual CommandWithSender<JumpCatViewModel> GetHit {
            get {
                return this._GetHit;
            }
            set {
                this._GetHit = value;
            }
        }

        public virtual CommandWithSender<JumpCatViewModel> Reset {
            get {
                return this._Reset;
            }
            set {
                this._Reset = value;
            }
        }

        public virtual CommandWithSender<JumpCatViewModel> Land {
            get {
                return this._Land;
            }
            set {
                this._Land = value;
            }
        }

        public virtual CommandWithSender<JumpCatViewModel> Pickup {
            get {
                return this._Pickup;
            }
            set {
                this._Pickup = value;
            }
        }

        public virtual CommandWithSender<JumpCatViewModel> Fall {
            get {
                return this._Fall;
            }
            set {
                this._Fall = value;
            }
        }

        public virtual JumpCatRootViewModel ParentJumpCatRoot {
            get {
                return this._ParentJumpCatRoot;
            }
            set {
                this._ParentJumpCatRoot = value;
            }
        }

        public virtual CameraFollowViewModel ParentCameraFollow {
            get {
                return this._ParentCameraFollow;
            }
            set {
                this._ParentCameraFollow = value;
            }
        }


        protected override void WireCommands(Controller controller) {

            // Requires a JumpCatControllerBase. With another controller type the cast gives null
            // and binding Jump throws before any later command is set.
            JumpCatControllerBase castController = controller as JumpCatControllerBase;
            this.Jump = new CommandWithSender<JumpCatViewModel>(this, castController.Jump);
            this.Stop = new CommandWithSender<JumpCatViewModel>(this, castController.Stop);
            this.Run = new CommandWithSender<JumpCatViewModel>(this, castController.Run);
            this.GetHit = new CommandWithSender<JumpCatViewModel>(this, castController.GetHit);
            this.Reset = new CommandWithSender<JumpCatViewModel>(this, castController.Reset);
            this.Land = new CommandWithSender<JumpCatViewModel>(this, castController.Land);
            this.Pickup = new CommandWithSender<JumpCatViewModel>(this, castController.Pickup);
            this.Fall = new CommandWithSender<JumpCatViewModel>(this, castController.Fall);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            // Needs a current state, since its Name is read. Saves hold the name, so a state
            // renamed in CatMotionState no longer matches older saves.
            stream.SerializeString("ActionState",this.ActionState.Name);
            stream.SerializeFloat("Speed",this.Speed);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            // Restored through SetState with the saved name, the counterpart of writing
            // ActionState.Name, rather than through the ActionState setter.
            this._ActionStateProperty.SetState(stream.DeserializeString("ActionState"));
            this.Speed = stream.DeserializeFloat("Speed");
        }

        public override void Unbind() {
            base.Unbind();
        }

        /// <summary>
        /// Only the state machine and Speed are bindable properties; the parent links are not
        /// listed.
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs0 = list;
            ViewModelPropertyInfo itemAs0 = new ViewModelPropertyInfo(this._ActionStateProperty, false, false, false, false);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs1 = list;
            ViewModelPropertyInfo itemAs1 = new ViewModelPropertyInfo(this._SpeedProperty, false, false, false, false);
            listedAs1.Add(itemAs1);
        }

        /// <summary>
        /// Call after WireCommands: each entry takes the command object its property holds at that
        /// moment, so earlier calls list null.
        /// </summary>
        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs0 = list;
            ViewModelCommandInfo itemAs0 = new ViewModelCommandInfo("Jump", this.Jump);
            // typeof(void) means no argument is passed beyond the sender.
            itemAs0.ParameterType = typeof(void);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs1 = list;
            ViewModelCommandInfo itemAs1 = new ViewModelCommandInfo("Stop", this.Stop);
            itemAs1.ParameterType = typeof(void);
            listedAs1.Add(itemAs1);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs2 = list;
            ViewModelCommandInfo itemAs2 = new ViewModelCommandInfo("Run", this.Run);
            itemAs2.ParameterType = typeof(void);
            listedAs2.Add(itemAs2);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs3 = list;
            ViewModelCommandInfo itemAs3 = new ViewModelCommandInfo("GetHit", this.GetHit);
            itemAs3.ParameterType = typeof(void);
            listedAs3.Add(itemAs3);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs4 = list;
            ViewModelCommandInfo itemAs4 = new ViewModelCommandInfo("Reset", this.Reset);
            itemAs4.ParameterType = typeof(void);
            listedAs4.Add(itemAs4);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs5 = list;
            ViewModelCommandInfo itemAs5 = new ViewModelCommandInfo("Land", this.Land);
            itemAs5.ParameterType = typeof(void);
            listedAs5.Add(itemAs5);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs6 = list;
            ViewModelCommandInfo itemAs6 = new ViewModelCommandInfo("Pickup", this.Pickup);
            itemAs6.ParameterType = typeof(void);
            listedAs6.Add(itemAs6);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs7 = list;
            ViewModelCommandInfo itemAs7 = new ViewModelCommandInfo("Fall", this.Fall);
            itemAs7.ParameterType = typeof(void);
            listedAs7.Add(itemAs7);
        }
    }
}
