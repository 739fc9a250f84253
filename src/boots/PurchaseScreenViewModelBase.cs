/*
 * A menu-screen view model with no members of its own; Bind only runs the inherited binding.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class PurchaseScreenViewModelBase : MenuScreenViewModel {
    
        public PurchaseScreenViewModelBase(PurchaseScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public PurchaseScreenViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
        }
    }
}
