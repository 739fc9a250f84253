/*
 * Edit-mode helper that turns audio clips dropped into its public fields into configured child
 * sound objects. Each Update checks every clip field, builds or updates the matching child, then
 * sets the field back to null so each assignment is handled once. Narration clips go onto one
 * shared "Narration" child, created on demand by MakeNewNarration. Background sound, music and
 * normal sounds each get a new child from MakeSoundElementWithName, whose static overloads other
 * code can also call.
 */
using UnityEngine;
using edit;

[ExecuteInEditMode]
public class SoundAdder : MonoBehaviour {
	public AudioClip addEnglishNarration;
	public AudioClip addRussianNarration;
	public bool justForSpacing_;
	public AudioClip addBackgroundSound;
	public bool justForSpacing__;
	public AudioClip addBackgroundMusic;
	public bool justForSpacing___;
	public AudioClip addNormalSound;
	
	// Update is called once per frame
	void Update () {
		if (addEnglishNarration != null) {
			// Both narration languages share one child found by name, so an English and a Russian
			// clip end up on the same PlaySoundOnPageStart.
			Transform narration = transform.FindChild("Narration");
			if (narration == null)
				narration = MakeNewNarration();
			narration.GetComponent<PlaySoundOnPageStart>().EnglishClip = addEnglishNarration;
			narration.GetComponent<PlaySoundOnPageStart>().EnglishVolume = 1;
			// Clearing the slot stops the next edit-mode Update from applying the same clip again.
			addEnglishNarration = null;
		} 
		
		if (addRussianNarration != null) {
			Transform narration = transform.FindChild("Narration");
			if (narration == null)
				narration = MakeNewNarration();
			
			narration.GetComponent<PlaySoundOnPageStart>().RussianClip = addRussianNarration;
			narration.GetComponent<PlaySoundOnPageStart>().RussianVolume= 1;
			addRussianNarration = null;
		}

		if (addBackgroundSound != null) {
			Transform newSound = MakeSoundElementWithName(addBackgroundSound, transform);
			newSound.GetComponent<AudioSource>().playOnAwake = false;
			newSound.GetComponent<AudioSource>().loop = true;
			newSound.GetComponent<AudioSource>().volume = 0.57f;
			newSound.GetComponent<SoundElement>().soundType = SoundType.SFX;
			newSound.gameObject.AddComponent<PlayElementOnPageStart>();
			// The helper's name is at least five characters long, so the first four always exist:
			// a clip "RainForest" gives "RainFoSound", then "RainBackgroundSound".
			newSound.name = newSound.name.Substring(0,4)+"BackgroundSound";
			addBackgroundSound = null;
		}	

		if (addBackgroundMusic != null) {
			Transform newSound = MakeSoundElementWithName(addBackgroundMusic, transform);
			newSound.GetComponent<AudioSource>().playOnAwake = false;
			newSound.GetComponent<AudioSource>().loop = true;
			newSound.GetComponent<AudioSource>().volume = 0.5f;
			newSound.GetComponent<SoundElement>().soundType = SoundType.Music;
			newSound.gameObject.AddComponent<PlayElementOnPageStart>();
			newSound.name = newSound.name.Substring(0,4)+"Music";
			addBackgroundMusic = null;
		}	
		
		// Normal sounds keep the helper's defaults: no looping, no PlayElementOnPageStart, and the
		// AudioSource's volume left unchanged.
		if (addNormalSound != null) {
			Transform newSound = MakeSoundElementWithName(addNormalSound, transform);
			newSound.GetComponent<SoundElement>().soundType = SoundType.SFX;
			addNormalSound = null;
		}	
	}
	
	Transform MakeNewNarration () {

		Transform newNarration = new GameObject("Narration").transform;
		newNarration.parent = transform;
		newNarration.gameObject.AddComponent<AudioSource>();
		PlaySoundOnPageStart playSound = newNarration.gameObject.AddComponent<PlaySoundOnPageStart>();
		playSound.soundType = SoundType.Narration;
		newNarration.GetComponent<AudioSource>().playOnAwake = false;
		newNarration.gameObject.AddComponent<DetectAudioLenght>();
		return newNarration;
	}

	public static Transform MakeSoundElementWithName(AudioClip sound, Transform parentTranform) {

		string soundElementName = string.Empty;
		// Names longer than six characters are cut to six before "Sound" is appended, so "Thunder"
		// gives "ThundeSound" and "Rain" gives "RainSound".
		if (sound.name.Length > 6) { soundElementName = sound.name.Substring(0,6) + "Sound";}
		else { soundElementName = sound.name + "Sound";}

		Transform newElement = new GameObject(soundElementName).transform;
		newElement.parent = parentTranform;
		SoundElement soundElement = newElement.gameObject.AddComponent<SoundElement>();
		// No AudioSource is added here, so one must already be on the object once SoundElement is
		// added, or setting the clip on the next line throws.
		AudioSource source = newElement.GetComponent<AudioSource> ();
		source.clip = sound;
		source.playOnAwake = false;
        return newElement;
	}

	public static Transform MakeSoundElementWithName(string basename, AudioClip sound, Transform parentTranform) {

		string soundElementName = string.Empty;
		// Unlike the other overload, the base name is used whole, with no truncation.
		soundElementName = basename + "Sound";

		Transform newElement = new GameObject(soundElementName).transform;
		newElement.parent = parentTranform;
		SoundElement soundElement = newElement.gameObject.AddComponent<SoundElement>();
		AudioSource source = newElement.GetComponent<AudioSource> ();
		source.clip = sound;
		source.playOnAwake = false;
		return newElement;
	}	
}
