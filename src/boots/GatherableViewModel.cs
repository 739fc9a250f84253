/*
 * Represents a collectible that carries an integer score value and two commands, Collect and
 * Reset, both routed to a GatherableControllerBase. Only scoreValue is persisted and listed as a
 * property. The ParentJumpCatRoot reference is a plain field that stays out of both.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    public class GatherableViewModel : GatherableViewModelBase
    {

        /// <summary>
        /// Never written or read by serialization; a freshly constructed instance holds null until
        /// ParentJumpCatRoot assigns it.
        /// </summary>
        private JumpCatRootViewModel _ParentJumpCatRoot;

        public GatherableViewModel(GatherableControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public GatherableViewModel() {
        }

        public virtual P<int> scoreValueProperty {
            get {
                return this._scoreValueProperty;
            }
        }

        public virtual int scoreValue {
            get {
                return this._scoreValueProperty.Value;
            }
            set {
                this._scoreValueProperty.Value = value;
            }
        }

        public virtual CommandWithSender<GatherableViewModel> Collect {
            get {
                return this._Collect;
            }
            set {
                this._Collect = value;
            }
        }

        public virtual CommandWithSender<GatherableViewModel> Reset {
            get {
                return this._Reset;
            }
            set {
                this._Reset = value;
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


        /// <summary>
        /// Requires a GatherableControllerBase: otherwise the cast yields null, and building
        /// Collect throws. Both commands pass this view model as their sender.
        /// </summary>
        protected override void WireCommands(Controller controller) {

            GatherableControllerBase castController = controller as GatherableControllerBase;
            this.Collect = new CommandWithSender<GatherableViewModel>(this, castController.Collect);
            this.Reset = new CommandWithSender<GatherableViewModel>(this, castController.Reset);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            // Written after the base data under the key scoreValue; Read takes the same key back
            // as an int.
            stream.SerializeInt("scoreValue",this.scoreValue);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.scoreValue = stream.DeserializeInt("scoreValue");
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._scoreValueProperty, false, false, false, false));
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            // Registered under the names Collect and Reset with a void parameter type, since these
            // commands carry only the sender.
            list.Add(new ViewModelCommandInfo("Collect", this.Collect) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Reset", this.Reset) { ParameterType = typeof(void) });
        }
    }
}
