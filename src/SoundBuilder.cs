/*
 * Edit-mode builder that creates tagged, configured sound children from clips assigned to its
 * public fields. Initialize pairs each clip field with a DoWhenNotNull watcher and sets up tag
 * lookups for existing Ambiance, Music, English and Russian objects. Once Initialize has run,
 * Update copies those lookups into the exists flags and runs the watchers. Each Build method
 * consumes its field by setting it to null, so one assignment yields one object.
 */
using UnityEngine;
using edit;


public class SoundBuilder : BaseInEditor
{
	TaggedGeoAccessor<AudioSource> geoAmbiance;
	TaggedGeoAccessor<AudioSource> geoMusic;
	TaggedGeoAccessor<AudioSource> geoEnglish;
	TaggedGeoAccessor<AudioSource> geoRussian;
	
	public AudioClip ambiance, music, sfx, englishNar, rusNar;
	DoWhenNotNull<AudioClip> watchAmbiance, watchMusic, watchSFX, watchEnglishNar, watchRusNar;
	
	public bool ambianceExists, musicExists, englishExists, russianExists; // editor access

	public override void Awake() {
		base.Awake();
		//don't refresh every frame
		enabled = false;
	}

	public override void Initialize() {
		base.Initialize();
		
		watchAmbiance = new DoWhenNotNull<AudioClip>(() => { return ambiance; }, BuildAmbiance);
		watchMusic = new DoWhenNotNull<AudioClip>(() => { return music; }, BuildMusic);
		watchSFX = new DoWhenNotNull<AudioClip>(() => { return sfx; }, BuildSFX);
		watchEnglishNar = new DoWhenNotNull<AudioClip>(() => { return englishNar; }, BuildNar);
		watchRusNar = new DoWhenNotNull<AudioClip>(() => { return rusNar; }, BuildNar);

		geoAmbiance = new TaggedGeoAccessor<AudioSource>("Ambiance");
		geoMusic = new TaggedGeoAccessor<AudioSource>("Music");
		geoEnglish = new TaggedGeoAccessor<AudioSource>("English");
		geoRussian = new TaggedGeoAccessor<AudioSource>("Russian");
	}

	public override void Update () {

		base.Update();
		// geoAmbiance stays null until Initialize has run, and the watchers and the other
		// accessors are created alongside it.
		if (geoAmbiance == null)
			return;

		ambianceExists = geoAmbiance.exists;
		musicExists = geoMusic.exists;
		englishExists = geoEnglish.exists;
		russianExists = geoRussian.exists;
		
		watchAmbiance.Check ();
		watchMusic.Check ();
		watchEnglishNar.Check ();
		watchSFX.Check ();
		watchEnglishNar.Check ();
		watchRusNar.Check ();
	}

	void BuildAmbiance() {
		if (ambiance == null)
			return;
		
		BuildSound ("Ambiance",  true, ambiance, SoundType.SFX, "_BG", true);
		ambiance = null;
	}


	void BuildSFX() {
		if (sfx == null)
			return;
		
		BuildSound ("SFX",  false, sfx, SoundType.SFX, string.Empty, false);
		sfx = null;
	}

	void BuildNar() {
		if (englishNar != null) {
			GameObject go = new GameObject("Narration");
			go.transform.SetParent(transform);
			
			// Here tag is this builder's own tag, so the narration object shares it. In
			// BuildSound, the parameter of the same name is used instead.
			go.tag = tag;
			
			AudioSource source = go.AddComponent<AudioSource> ();
			source.playOnAwake = false;
			source.loop = false;
			source.volume = 1;
			
			PlaySoundOnPageStart psop = go.AddComponent<PlaySoundOnPageStart>();
			psop.EnglishClip = englishNar;
			// Both languages go onto one object, so a Russian clip is kept only if English is set
			// in the same call; otherwise the Russian field is cleared without building anything.
			psop.RussianClip = rusNar;
			psop.soundType = SoundType.Narration;

			DetectAudioLenght dal = go.AddComponent<DetectAudioLenght>();
		}
		
		englishNar = null;
		rusNar = null;
	}
	
	
	void BuildMusic() {
		if (music == null)
			return;
		
		BuildSound ("Music",  true, music, SoundType.Music, "_Music", true);
		music = null;
	}
	
	void BuildSound(string tag, bool loop, AudioClip clip, SoundType type, string nameSuffix, bool playAtStart) {
		
		// The object name is the clip name plus the suffix: clip "Wind" with "_BG" gives
		// "Wind_BG".
		GameObject go = new GameObject(clip.name+nameSuffix);
		go.transform.SetParent(transform);
		
		// Unity throws if the tag is not defined in the project's tag list, so Ambiance, Music and
		// SFX must exist there.
		go.tag = tag;
		
		AudioSource source = go.AddComponent<AudioSource> ();
		source.clip = clip;
		source.playOnAwake = false;
		source.loop = loop;
		source.volume = 1;
		
		SoundElement soundElement = go.AddComponent<SoundElement>();
		soundElement.soundType = type;
		
		if (type != SoundType.Narration)
			soundElement.lowerVolumeDuringNarration = true;

		
		if (playAtStart)
			go.AddComponent<PlayElementOnPageStart>();
	}
}
