using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    /// <summary>
    /// View model for one catchable animal. It holds the hog flag, run direction, pause flag, speed
    /// and position, and five commands that forward to the controller with this instance as sender.
    /// </summary>
    public class CatchableViewModel : CatchableViewModelBase
    {

        /// <summary>
        /// Links back to the owning view models. They are neither written nor read, so a restore
        /// leaves them as they were.
        /// </summary>
        private CatchRabbitsViewModel _ParentCatchRabbits;
        private CatchableSpawnPointViewModel _ParentCatchableSpawnPoint;

        public CatchableViewModel(CatchableControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public CatchableViewModel() {
        }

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
        /// Requires a CatchableControllerBase. With any other type the as-cast yields null and
        /// binding the first delegate throws. It does not call the base, so these five are the only
        /// commands set here.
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
        /// Base fields are written first, and Read restores them after the base as well. Each key
        /// here must stay identical to the one Read uses.
        /// </summary>
        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            stream.SerializeBool("IsHog",this.IsHog);
            // Direction is saved as its underlying integer, so renumbering RunDirection members
            // changes what existing saves restore to.
            stream.SerializeInt("Direction",((int)(this.Direction)));
            stream.SerializeBool("GamePaused",this.GamePaused);
            stream.SerializeFloat("speed",this.speed);
            stream.SerializeVector2("position",this.position);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.IsHog = stream.DeserializeBool("IsHog");
            this.Direction = ((RunDirection)(stream.DeserializeInt("Direction")));
            this.GamePaused = stream.DeserializeBool("GamePaused");
            this.speed = stream.DeserializeFloat("speed");
            this.position = stream.DeserializeVector2("position");
        }

        public override void Unbind() {
            base.Unbind();
        }

        /// <summary>
        /// Registers the five bindable properties after those of the base. The parent links are not
        /// listed.
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs0 = list;
            ViewModelPropertyInfo itemAs0 = new ViewModelPropertyInfo(this._IsHogProperty, false, false, false, false);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs1 = list;
            // Only Direction, the enum-backed property, sets the fourth flag, as selectedLang and
            // Language do in the other view models.
            ViewModelPropertyInfo itemAs1 = new ViewModelPropertyInfo(this._DirectionProperty, false, false, true, false);
            listedAs1.Add(itemAs1);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs2 = list;
            ViewModelPropertyInfo itemAs2 = new ViewModelPropertyInfo(this._GamePausedProperty, false, false, false, false);
            listedAs2.Add(itemAs2);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs3 = list;
            ViewModelPropertyInfo itemAs3 = new ViewModelPropertyInfo(this._speedProperty, false, false, false, false);
            listedAs3.Add(itemAs3);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs4 = list;
            ViewModelPropertyInfo itemAs4 = new ViewModelPropertyInfo(this._positionProperty, false, false, false, false);
            listedAs4.Add(itemAs4);
        }

        /// <summary>
        /// Reads the command properties as they are at call time, so it must run after WireCommands
        /// or the entries carry null.
        /// </summary>
        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs0 = list;
            ViewModelCommandInfo itemAs0 = new ViewModelCommandInfo("Catch", this.Catch);
            // typeof(void) means the command passes no argument beyond the sender.
            itemAs0.ParameterType = typeof(void);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs1 = list;
            ViewModelCommandInfo itemAs1 = new ViewModelCommandInfo("Escaped", this.Escaped);
            itemAs1.ParameterType = typeof(void);
            listedAs1.Add(itemAs1);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs2 = list;
            ViewModelCommandInfo itemAs2 = new ViewModelCommandInfo("Removed", this.Removed);
            itemAs2.ParameterType = typeof(void);
            listedAs2.Add(itemAs2);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs3 = list;
            ViewModelCommandInfo itemAs3 = new ViewModelCommandInfo("Stop", this.Stop);
            itemAs3.ParameterType = typeof(void);
            listedAs3.Add(itemAs3);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs4 = list;
            ViewModelCommandInfo itemAs4 = new ViewModelCommandInfo("Resume", this.Resume);
            itemAs4.ParameterType = typeof(void);
            listedAs4.Add(itemAs4);
        }
    }
}
