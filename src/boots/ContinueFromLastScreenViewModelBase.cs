/*
 * A menu-screen view model with no members of its own; Bind only runs the inherited
 * MenuScreenViewModel binding.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class ContinueFromLastScreenViewModelBase : MenuScreenViewModel {
    
        public ContinueFromLastScreenViewModelBase(ContinueFromLastScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public ContinueFromLastScreenViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
        }
    }
}
