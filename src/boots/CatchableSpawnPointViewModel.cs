using UnityEngine;
using System;

namespace boots
{
    /// <summary>
    /// View model for a spawn point of the rabbit game: where rabbits start and the way they run. Spawn
    /// hands the spawned CatchableViewModel to the controller with this point as sender.
    /// </summary>
    public class CatchableSpawnPointViewModel : CatchableSpawnPointViewModelBase
    {
        public CatchableSpawnPointViewModel(CatchableSpawnPointControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public virtual RunDirection SendDirection {
            get {
                return this._SendDirectionProperty.Value;
            }
            set {
                this._SendDirectionProperty.Value = value;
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

        protected override void WireCommands(Controller controller) {
            CatchableSpawnPointControllerBase castController = controller as CatchableSpawnPointControllerBase;
            this.Spawn = new CommandWithSenderAndArgument<CatchableSpawnPointViewModel, CatchableViewModel>(this, castController.Spawn);
        }
    }
}
