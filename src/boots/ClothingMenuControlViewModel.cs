/*
 * Backs a clothing menu with one ClothMenuStateMachine property and five commands, Head, Legs,
 * Feet, Chest and Back. Each command is routed to the same-named member of a
 * ClothingMenuControlControllerBase. WireCommands creates the commands with this view model as the
 * sender. Write and Read persist only the current state, by its name. FillProperties and
 * FillCommands list the state and the five commands after the base entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    public class ClothingMenuControlViewModel : ClothingMenuControlViewModelBase
    {

        public ClothingMenuControlViewModel(ClothingMenuControlControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public ClothingMenuControlViewModel() {
        }

        /// <summary>
        /// Typed as the concrete state machine so callers can reach its own members, while State
        /// exposes only the current State object.
        /// </summary>
        public virtual ClothMenuStateMachine StateProperty {
            get {
                return this._StateProperty;
            }
        }

        public virtual Invert.StateMachine.State State {
            get {
                return this._StateProperty.Value;
            }
            set {
                this._StateProperty.Value = value;
            }
        }

        /// <summary>
        /// Commands can be swapped through the setter; WireCommands assigns all five in one pass.
        /// </summary>
        public virtual CommandWithSender<ClothingMenuControlViewModel> Head {
            get {
                return this._Head;
            }
            set {
                this._Head = value;
            }
        }

        public virtual CommandWithSender<ClothingMenuControlViewModel> Legs {
            get {
                return this._Legs;
            }
            set {
                this._Legs = value;
            }
        }

        public virtual CommandWithSender<ClothingMenuControlViewModel> Feet {
            get {
                return this._Feet;
            }
            set {
                this._Feet = value;
            }
        }

        public virtual CommandWithSender<ClothingMenuControlViewModel> Chest {
            get {
                return this._Chest;
            }
            set {
                this._Chest = value;
            }
        }

        public virtual CommandWithSender<ClothingMenuControlViewModel> Back {
            get {
                return this._Back;
            }
            set {
                this._Back = value;
            }
        }


        /// <summary>
        /// The as cast gives null for any controller not derived from
        /// ClothingMenuControlControllerBase. Building Head then throws, which leaves all five
        /// commands unset.
        /// </summary>
        protected override void WireCommands(Controller controller) {

            ClothingMenuControlControllerBase castController = controller as ClothingMenuControlControllerBase;
            this.Head = new CommandWithSender<ClothingMenuControlViewModel>(this, castController.Head);
            this.Legs = new CommandWithSender<ClothingMenuControlViewModel>(this, castController.Legs);
            this.Feet = new CommandWithSender<ClothingMenuControlViewModel>(this, castController.Feet);
            this.Chest = new CommandWithSender<ClothingMenuControlViewModel>(this, castController.Chest);
            this.Back = new CommandWithSender<ClothingMenuControlViewModel>(this, castController.Back);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            // The state is persisted as its name, so renaming a state breaks loading of data saved
            // under the old name. A null State throws here.
            stream.SerializeString("State",this.State.Name);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            // Restores the state through SetState with the saved name rather than through the
            // State setter.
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
            // Each listed name matches its property name, so the entry named Head carries the Head
            // property's command.
            list.Add(new ViewModelCommandInfo("Head", this.Head) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Legs", this.Legs) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Feet", this.Feet) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Chest", this.Chest) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Back", this.Back) { ParameterType = typeof(void) });
        }
    }
}
