/*
 * A menu-screen view model that adds no properties or commands of its own; its Bind only runs the
 * inherited MenuScreenViewModel binding.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class AutoPlayScreenViewModelBase : MenuScreenViewModel {
    
        public AutoPlayScreenViewModelBase(AutoPlayScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public AutoPlayScreenViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
        }
    }
}
