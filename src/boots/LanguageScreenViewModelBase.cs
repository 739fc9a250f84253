/*
 * Menu-screen view model adding a selected Lang value and an AutoPlay flag, both created in Bind
 * after the inherited MenuScreenViewModel binding.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class LanguageScreenViewModelBase : MenuScreenViewModel {
        public P<Lang> _LanguageProperty;
        public P<bool> _AutoPlayProperty;
    
        public LanguageScreenViewModelBase(LanguageScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public LanguageScreenViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _LanguageProperty = new P<Lang>(this, "Language");
            _AutoPlayProperty = new P<bool>(this, "AutoPlay");
        }
    }
}
