using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    /// <summary>
    /// View model for a spawn point of the rabbit game: where rabbits start and the way they run. Spawn
    /// hands the spawned CatchableViewModel to the controller with this point as sender.
    /// </summary>
    public class CatchableSpawnPointViewModel : CatchableSpawnPointViewModelBase
    {

        private CatchRabbitsViewModel _ParentCatchRabbits;

        public CatchableSpawnPointViewModel(CatchableSpawnPointControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public CatchableSpawnPointViewModel() {
        }

        public virtual P<RunDirection> SendDirectionProperty {
            get {
                return this._SendDirectionProperty;
            }
        }

        public virtual RunDirection SendDirection {
            get {
                return this._SendDirectionProperty.Value;
            }
            set {
                this._SendDirectionProperty.Value = value;
            }
        }

        public virtual P<Vector2> PositionProperty {
            get {
                return this._PositionProperty;
            }
        }

        public virtual Vector2 Position {
            get {
                return this._PositionProperty.Value;
            }
            set {
                this._PositionProperty.Value = value;
            }
        }

        public virtual CommandWithSenderAndArgument<CatchableSpawnPointViewModel, CatchableViewModel> Spawn {
            get {
                return this._Spawn;
            }
            set {
                this._Spawn = value;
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


        protected override void WireCommands(Controller controller) {
            CatchableSpawnPointControllerBase castController = controller as CatchableSpawnPointControllerBase;
            this.Spawn = new CommandWithSenderAndArgument<CatchableSpawnPointViewModel, CatchableViewModel>(this, (Action<CatchableSpawnPointViewModel, CatchableViewModel>)castController.Spawn);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            stream.SerializeInt("SendDirection",((int)(this.SendDirection)));
            stream.SerializeVector2("Position",this.Position);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.SendDirection = ((RunDirection)(stream.DeserializeInt("SendDirection")));
            this.Position = stream.DeserializeVector2("Position");
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs0 = list;
            ViewModelPropertyInfo itemAs0 = new ViewModelPropertyInfo(this._SendDirectionProperty, false, false, true, false);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs1 = list;
            ViewModelPropertyInfo itemAs1 = new ViewModelPropertyInfo(this._PositionProperty, false, false, false, false);
            listedAs1.Add(itemAs1);
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs0 = list;
            ViewModelCommandInfo itemAs0 = new ViewModelCommandInfo("Spawn", this.Spawn);
            itemAs0.ParameterType = typeof(CatchableViewModel);
            listedAs0.Add(itemAs0);
        }
    }
}
