using UnityEngine;
using System;
using UniRx;

/// <summary>
/// An element that plays the AudioSource on its object. The source's volume as set on the object is
/// scaled by the volume setting of soundType, now and whenever that setting changes.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class SoundElement : Element {

	public SoundType soundType;
	// Set by SoundBuilder on every sound that is not narration.
	public bool lowerVolumeDuringNarration;

	AudioSource source;

	void Awake()
	{
		source = GetComponent<AudioSource>();
		float volume = source.volume;
		VolumeFor(soundType).Subscribe(v => {
			source.volume = volume * v;
		}).DisposeWith(gameObject);
	}

	public override void Play()
	{
		source.Play();
		isPlaying = true;
	}

	public override void Stop()
	{
		source.Stop();
		isPlaying = false;
	}

	void Update()
	{
		// A clip that ran to its end stops the element, so OnStoppedPlaying fires.
		if (isPlaying && !source.isPlaying)
			isPlaying = false;
	}

	/// <summary>
	/// The volume setting that sounds of the given type follow.
	/// </summary>
	public static IObservable<float> VolumeFor(SoundType type)
	{
		if (type == SoundType.Music)
			return SoundEvents.instance.volMusic;
		if (type == SoundType.Narration)
			return SoundEvents.instance.volNarration;
		return SoundEvents.instance.volSfx;
	}
}
