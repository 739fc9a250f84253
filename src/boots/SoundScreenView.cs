using System;
using UnityEngine.UI;
using UniRx;
using UnityEngine;


namespace boots {
	/// <summary>
	/// Binds the three volume sliders to SoundEvents streams: each value reaches the model, and the
	/// first one seeds the slider.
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
			// Every value sets the model, but only the first sets the slider; later values come
			// from the slider itself, and pushing them back would loop.
			ev.volSfx.Subscribe(v => { 
			    SoundScreen.VolumeSFX = v;
			    if (sfxInited != true) {
			        sfxInited = true;
			        sfx.value = v;
			    }
			}).DisposeWith(gameObject);
			ev.volNarration.Subscribe(v => { 
				SoundScreen.VolumeNarration = v;
				if (narrationInited != true) {
				    narrationInited = true;
				    narration.value = v;
				}
			}).DisposeWith(gameObject);
			ev.volMusic.Subscribe(v => { 
				SoundScreen.VolumeMusic = v;
				if (musicInited != true) {
				    musicInited = true;
				    music.value = v;
				}
			}).DisposeWith(gameObject);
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
