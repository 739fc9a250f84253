/*
 * Menu-screen view model holding three float volumes, for sound effects, narration and music, each
 * created as a property in Bind after the inherited binding.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class SoundScreenViewModelBase : MenuScreenViewModel {
        public P<float> _VolumeSFXProperty;
        public P<float> _VolumeNarrationProperty;
        public P<float> _VolumeMusicProperty;
    
        public SoundScreenViewModelBase(SoundScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public SoundScreenViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            // No range is enforced on these volumes in this code.
            _VolumeSFXProperty = new P<float>(this, "VolumeSFX");
            _VolumeNarrationProperty = new P<float>(this, "VolumeNarration");
            _VolumeMusicProperty = new P<float>(this, "VolumeMusic");
        }
    }
}
