/*
 * Adapts a MenuScreenView to the SoundScreen view model. The class exposes that view model under
 * its own type and reports SoundScreenViewModel as ViewModelType. When the view model is
 * initialized, it seeds the three volume properties, SFX, narration and music, from inspector
 * fields. Bind adds nothing beyond base.Bind.
 */
using UnityEngine;
using Invert.MVVM;
using System;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class SoundScreenViewViewBase : MenuScreenView
    {
        
        /// <summary>
        /// These floats are copied as they are, with no clamping, into the matching view model
        /// properties.
        /// </summary>
        [HideInInspector()]
        [UFGroup("View Model Properties")]
        public float _VolumeSFX;
        
        [UFGroup("View Model Properties")]
        [HideInInspector()]
        public float _VolumeNarration;
        
        [UFGroup("View Model Properties")]
        [HideInInspector()]
        public float _VolumeMusic;
        
        public SoundScreenViewViewBase()
        {
        }
        
        public SoundScreenViewModel SoundScreen
        {
            get
            {
                // A direct cast, so a ViewModelObject of another type throws and a null one stays
                // null.
                return ((SoundScreenViewModel)(this.ViewModelObject));
            }
            set
            {
                this.ViewModelObject = value;
            }
        }
        
        public override Type ViewModelType
        {
            get
            {
                return typeof(SoundScreenViewModel);
            }
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.SoundScreenController>(null, false));
        }
        
        public override void Bind()
        {
            base.Bind();
        }
        
        protected override void InitializeViewModel(ViewModel viewModel)
        {
            base.InitializeViewModel(viewModel);
            var castedViewModel = ((SoundScreenViewModel)(viewModel));
            castedViewModel.VolumeSFX = this._VolumeSFX;
            castedViewModel.VolumeNarration = this._VolumeNarration;
            castedViewModel.VolumeMusic = this._VolumeMusic;
        }
    }
}
