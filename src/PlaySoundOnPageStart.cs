using UnityEngine;
using UniRx;
using boots;

/// <summary>
/// Narration: the AudioSource on this object takes the clip and volume of the language in use and
/// plays it when the page starts. The volume is also scaled by the volume setting of soundType.
/// The clip is chosen on Awake, so DetectAudioLenght on the same object reads the right length.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class PlaySoundOnPageStart : MonoBehaviour {

	public AudioClip EnglishClip;
	public AudioClip RussianClip;
	public float EnglishVolume = 1;
	public float RussianVolume = 1;
	public SoundType soundType = SoundType.Narration;

	AudioSource source;
	float languageVolume = 1;
	float settingVolume = 1;

	void Awake()
	{
		source = GetComponent<AudioSource>();
		LanguageEvents.instance.usingLang.Subscribe(lang => {
			if (lang == Lang.Russian) {
				source.clip = RussianClip;
				languageVolume = RussianVolume;
			} else {
				source.clip = EnglishClip;
				languageVolume = EnglishVolume;
			}
			source.volume = languageVolume * settingVolume;
		}).DisposeWith(gameObject);
		SoundElement.VolumeFor(soundType).Subscribe(v => {
			settingVolume = v;
			source.volume = languageVolume * settingVolume;
		}).DisposeWith(gameObject);
		PageEvents.instance.pageStart.Subscribe(_ => {
			source.Play();
		}).DisposeWith(gameObject);
	}
}
