/*
 * Holds the bindable state of one catchable creature: whether it is a hog, its run direction, a
 * paused flag, its speed and its 2D position. It also holds five commands that route to a
 * CatchableControllerBase. Each value property reads and writes the inherited property object, so
 * code bound through IsHogProperty sees the same value that was set through IsHog. WireCommands
 * must run with a CatchableControllerBase before the commands exist. Write and Read persist the
 * five values under fixed keys, and FillProperties and FillCommands list them after the base
 * entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    public class CatchableViewModel : CatchableViewModelBase
    {

        /// <summary>
        /// Reference to a containing CatchRabbitsViewModel, set only through ParentCatchRabbits.
        /// Write, Read and FillProperties all leave it out, so it is neither saved nor listed.
        /// </summary>
        private CatchRabbitsViewModel _ParentCatchRabbits;
        /// <summary>
        /// Like the other parent field, it is never serialized; a freshly constructed instance
        /// holds null until the setter assigns it.
        /// </summary>
        private CatchableSpawnPointViewModel _ParentCatchableSpawnPoint;

        /// <summary>
        /// Forwards the controller and the initialize flag unchanged to the base constructor.
        /// </summary>
        public CatchableViewModel(CatchableControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public CatchableViewModel() {
        }

        /// <summary>
        /// Hands out the property object itself, for code that binds to changes instead of reading
        /// a single value.
        /// </summary>
        public virtual P<bool> IsHogProperty {
            get {
                return this._IsHogProperty;
            }
        }

        public virtual bool IsHog {
            get {
                return this._IsHogProperty.Value;
            }
            set {
                this._IsHogProperty.Value = value;
            }
        }

        public virtual P<RunDirection> DirectionProperty {
            get {
                return this._DirectionProperty;
            }
        }

        /// <summary>
        /// Write saves Direction as its underlying int, so changing the numeric values of
        /// RunDirection members would change what saved data means.
        /// </summary>
        public virtual RunDirection Direction {
            get {
                return this._DirectionProperty.Value;
            }
            set {
                this._DirectionProperty.Value = value;
            }
        }

        public virtual P<bool> GamePausedProperty {
            get {
                return this._GamePausedProperty;
            }
        }

        public virtual bool GamePaused {
            get {
                return this._GamePausedProperty.Value;
            }
            set {
                this._GamePausedProperty.Value = value;
            }
        }

        public virtual P<float> speedProperty {
            get {
                return this._speedProperty;
            }
        }

        public virtual float speed {
            get {
                return this._speedProperty.Value;
            }
            set {
                this._speedProperty.Value = value;
            }
        }

        public virtual P<Vector2> positionProperty {
            get {
                return this._positionProperty;
            }
        }

        public virtual Vector2 position {
            get {
                return this._positionProperty.Value;
            }
            set {
                this._positionProperty.Value = value;
            }
        }

        /// <summary>
        /// Callers can replace a command through the setter; WireCommands assigns all five from the
        /// controller.
        /// </summary>
        public virtual CommandWithSender<CatchableViewModel> Catch {
            get {
                return this._Catch;
            }
            set {
                this._Catch = value;
            }
        }

        public virtual CommandWithSender<CatchableViewModel> Escaped {
            get {
                return this._Escaped;
            }
            set {
                this._Escaped = value;
            }
        }

        public virtual CommandWithSender<CatchableViewModel> Removed {
            get {
                return this._Removed;
            }
            set {
                this._Removed = value;
            }
        }

        public virtual CommandWithSender<CatchableViewModel> Stop {
            get {
                return this._Stop;
            }
            set {
                this._Stop = value;
            }
        }

        public virtual CommandWithSender<CatchableViewModel> Resume {
            get {
                return this._Resume;
            }
            set {
                this._Resume = value;
            }
        }

        public virtual CatchRabbitsViewModel ParentCatchRabbits {
            get {
                return this._ParentCatchRabbits;
            }
            set {
                this._ParentCatchRabbits = value;
            }
        }

        public virtual CatchableSpawnPointViewModel ParentCatchableSpawnPoint {
            get {
                return this._ParentCatchableSpawnPoint;
            }
            set {
                this._ParentCatchableSpawnPoint = value;
            }
        }


        /// <summary>
        /// Requires a CatchableControllerBase: for any other type the as cast gives null, and
        /// building Catch throws before any command is set. Each command pairs this view model, as
        /// sender, with the matching controller member, so invoking Catch runs castController.Catch
        /// for this instance.
        /// </summary>
        protected override void WireCommands(Controller controller) {

            CatchableControllerBase castController = controller as CatchableControllerBase;
            this.Catch = new CommandWithSender<CatchableViewModel>(this, castController.Catch);
            this.Escaped = new CommandWithSender<CatchableViewModel>(this, castController.Escaped);
            this.Removed = new CommandWithSender<CatchableViewModel>(this, castController.Removed);
            this.Stop = new CommandWithSender<CatchableViewModel>(this, castController.Stop);
            this.Resume = new CommandWithSender<CatchableViewModel>(this, castController.Resume);
        }

        /// <summary>
        /// Writes the base data first, then five values under string keys; Read must use the same
        /// keys and types in the same order.
        /// </summary>
        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            stream.SerializeBool("IsHog",this.IsHog);
            // The enum is saved as its int value: a Direction whose underlying value is 2 is
            // written as 2 and cast back to the same member on Read.
            stream.SerializeInt("Direction",((int)(this.Direction)));
            stream.SerializeBool("GamePaused",this.GamePaused);
            stream.SerializeFloat("speed",this.speed);
            stream.SerializeVector2("position",this.position);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.IsHog = stream.DeserializeBool("IsHog");
            // The cast does no range check, so an int with no matching RunDirection member becomes
            // an unnamed enum value rather than raising an error.
            this.Direction = ((RunDirection)(stream.DeserializeInt("Direction")));
            this.GamePaused = stream.DeserializeBool("GamePaused");
            this.speed = stream.DeserializeFloat("speed");
            this.position = stream.DeserializeVector2("position");
        }

        public override void Unbind() {
            base.Unbind();
        }

        /// <summary>
        /// Adds the five property objects after the base entries. Direction, the only enum-typed
        /// property here, is also the only entry with the third flag set to true.
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._IsHogProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._DirectionProperty, false, false, true, false));
            list.Add(new ViewModelPropertyInfo(this._GamePausedProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._speedProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._positionProperty, false, false, false, false));
        }

        /// <summary>
        /// Registers each command under a name equal to its property name. Each uses void as its
        /// parameter type, since these commands carry only their sender.
        /// </summary>
        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            list.Add(new ViewModelCommandInfo("Catch", this.Catch) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Escaped", this.Escaped) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Removed", this.Removed) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Stop", this.Stop) { ParameterType = typeof(void) });
            list.Add(new ViewModelCommandInfo("Resume", this.Resume) { ParameterType = typeof(void) });
        }
    }
}
