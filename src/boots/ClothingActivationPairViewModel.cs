/*
 * Holds one state-machine property and a Toggle command for a clothing activation pair, with
 * Toggle routed to a ClothingActivationPairControllerBase. The current state is persisted as its
 * name instead of as an object, and it is restored from that name through the state machine's
 * SetState.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    public class ClothingActivationPairViewModel : ClothingActivationPairViewModelBase
    {

        public ClothingActivationPairViewModel(ClothingActivationPairControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public ClothingActivationPairViewModel() {
        }

        public virtual DualStateMachine StateProperty {
            get {
                return this._StateProperty;
            }
        }

        /// <summary>
        /// The setter assigns a State object directly, whereas Read goes through SetState with a
        /// saved name.
        /// </summary>
        public virtual Invert.StateMachine.State State {
            get {
                return this._StateProperty.Value;
            }
            set {
                this._StateProperty.Value = value;
            }
        }

        public virtual CommandWithSender<ClothingActivationPairViewModel> Toggle {
            get {
                return this._Toggle;
            }
            set {
                this._Toggle = value;
            }
        }


        /// <summary>
        /// Needs a ClothingActivationPairControllerBase: any other type makes the cast yield null,
        /// and building Toggle then throws.
        /// </summary>
        protected override void WireCommands(Controller controller) {

            ClothingActivationPairControllerBase castController = controller as ClothingActivationPairControllerBase;
            this.Toggle = new CommandWithSender<ClothingActivationPairViewModel>(this, castController.Toggle);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            // Only State.Name is saved, so state names must stay stable for saved data to load. A
            // null State throws here.
            stream.SerializeString("State",this.State.Name);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this._StateProperty.SetState(stream.DeserializeString("State"));
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._StateProperty, false, false, false, false));
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("Toggle", this.Toggle) { ParameterType = typeof(void) });
        }
    }
}
