/*
 * Holds the jumping cat's state: a CatMotionState state machine for its current action and a float
 * Speed. It also holds eight commands, Jump, Stop, Run, GetHit, Reset, Land, Pickup and Fall, all
 * routed to a JumpCatControllerBase. WireCommands builds all eight with this view model as the
 * sender. Write and Read persist the action state by name and the speed as a float. The two parent
 * references, to a JumpCatRootViewModel and a CameraFollowViewModel, are plain fields kept outside
 * serialization and the property list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    public class JumpCatViewModel : JumpCatViewModelBase
    {

        /// <summary>
        /// Neither parent field is written, read or listed, so after Read they keep whatever was
        /// last assigned through their setters.
        /// </summary>
        private JumpCatRootViewModel _ParentJumpCatRoot;
        private CameraFollowViewModel _ParentCameraFollow;

        public JumpCatViewModel(JumpCatControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public JumpCatViewModel() {
        }

        /// <summary>
        /// Returned as the concrete CatMotionState so its own members are reachable; ActionState
        /// exposes only the current State.
        /// </summary>
        public virtual CatMotionState ActionStateProperty {
            get {
                return this._ActionStateProperty;
            }
        }

        /// <summary>
        /// Setting ActionState assigns a State object directly, whereas Read restores the state
        /// from its saved name through SetState.
        /// </summary>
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


        /// <summary>
        /// Needs a JumpCatControllerBase: any other type makes the cast null, and building Jump
        /// throws before any of the eight commands is set.
        /// </summary>
        protected override void WireCommands(Controller controller) {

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
            // The action state is stored by name, so CatMotionState state names must stay the same
            // for saved data to load. A null ActionState throws here.
            stream.SerializeString("ActionState",this.ActionState.Name);
            // Speed is written after the state, and Read takes the two back in that same order
            // under the same keys.
            stream.SerializeFloat("Speed",this.Speed);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this._ActionStateProperty.SetState(stream.DeserializeString("ActionState"));
            this.Speed = stream.DeserializeFloat("Speed");
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            // Both entries have all four flags false, unlike the enum-typed properties Direction,
            // selectedLang and Language, which set the third flag.
            list.Add(new ViewModelPropertyInfo(this._ActionStateProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._SpeedProperty, false, false, false, false));
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            // The eight names match the property names exactly. Each uses a void parameter type,
            // since these commands carry only their sender.
            list.Add(new ViewModelCommandInfo("Jump", this.Jump) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Stop", this.Stop) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Run", this.Run) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("GetHit", this.GetHit) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Reset", this.Reset) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Land", this.Land) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Pickup", this.Pickup) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Fall", this.Fall) { ParameterType = typeof(void) });
        }
    }
}
