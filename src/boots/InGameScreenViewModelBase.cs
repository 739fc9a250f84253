/*
 * A menu-screen view model with no extra members; Bind just runs the inherited binding.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class InGameScreenViewModelBase : MenuScreenViewModel {
    
        public InGameScreenViewModelBase(InGameScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public InGameScreenViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
        }
    }
}
