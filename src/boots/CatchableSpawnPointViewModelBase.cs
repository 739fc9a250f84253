/*
 * View model for a spawn point with a RunDirection and a Vector2 position, and a Spawn command
 * that carries the spawn point as sender and a CatchableViewModel as its argument.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class CatchableSpawnPointViewModelBase : ViewModel {
        public P<RunDirection> _SendDirectionProperty;
        public P<Vector2> _PositionProperty;
    
        protected CommandWithSenderAndArgument<CatchableSpawnPointViewModel, CatchableViewModel> _Spawn;
    
        public CatchableSpawnPointViewModelBase(CatchableSpawnPointControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public CatchableSpawnPointViewModelBase() {
        }
    
        /// <summary>
        /// Creates only the two properties after the base binding and leaves _Spawn without a
        /// subscription.
        /// </summary>
        public override void Bind() {
            base.Bind();
            _SendDirectionProperty = new P<RunDirection>(this, "SendDirection");
            _PositionProperty = new P<Vector2>(this, "Position");
        }
    }
}
