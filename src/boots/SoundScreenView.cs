using System;
using UnityEngine.UI;
using UniRx;
using UnityEngine;


namespace boots {
	/// <summary>
	/// Binds the three volume sliders to SoundEvents streams and seeds each from the first value
	/// published.
	/// </summary>
	public class SoundScreenView : SoundScreenViewViewBase
	{
		private bool inited;
		private bool musicInited;
		private bool sfxInited;
		private bool narrationInited;

		public Slider sfx;
		public Slider narration;
		public Slider music;

		public override void Start()
		{
			base.Start();
		}

		public override void Bind() {
		    base.Bind();
		    var ev = SoundEvents.instance;
			// Only the first value on each stream sets the model and slider; later values come
			// from the slider itself, and pushing them back would loop.
			ev.volSfx.Subscribe(v => { 
			    if (sfxInited != true) {
			        sfxInited = true;
			        SoundScreen.VolumeSFX = v;
			        sfx.value = v;
			    }
			});
			ev.volNarration.Subscribe(v => { 
				if (narrationInited != true) {
				    narrationInited = true;
				    SoundScreen.VolumeNarration = v;
				    narration.value = v;
				}
			});
			ev.volMusic.Subscribe(v => { 
				if (musicInited != true) {
				    musicInited = true;
				    SoundScreen.VolumeMusic = v;
				    music.value = v;
				}
			});
		} 

		/// <summary>
		/// Slider callback; the value is published to every listener of volSfx.
		/// </summary>
		public void ChangeSFX(float value)
		{
			SoundEvents.instance.volSfx.OnNext(value);
		}

		public void ChangeNarration(float value)
		{
			SoundEvents.instance.volNarration.OnNext(value);
		}

		public void ChangeMusic(float value)
		{
			SoundEvents.instance.volMusic.OnNext(value);
		}
	}
}
