/*
 * A menu-screen view model with no extra members; Bind just runs the inherited binding.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class ShowDuringMenuViewModelBase : MenuScreenViewModel {
    
        public ShowDuringMenuViewModelBase(ShowDuringMenuControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public ShowDuringMenuViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
        }
    }
}
