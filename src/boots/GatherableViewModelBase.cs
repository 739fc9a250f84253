/*
 * View model for a collectible item carrying an integer score value plus Collect and Reset
 * commands; Bind creates only the score property and subscribes nothing to the commands.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class GatherableViewModelBase : ViewModel {
    
        public P<int> _scoreValueProperty;
    
        protected CommandWithSender<GatherableViewModel> _Collect;
        protected CommandWithSender<GatherableViewModel> _Reset;
    
        public GatherableViewModelBase(GatherableControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public GatherableViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _scoreValueProperty = new P<int>(this, "scoreValue");
        }
    }
}
