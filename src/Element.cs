using UnityEngine;
using System;
using UniRx;

/// <summary>
/// Something on a page that plays, stops and hides: an animation, a sound, a sequence of these.
/// Subclasses override Play/Stop/Hide and set isPlaying; whenever isPlaying goes from true to
/// false, OnStoppedPlaying fires, so a stop reaches the listeners whichever subclass made it.
/// </summary>
public class Element : MonoBehaviour {

	bool playing;
	Subject<Unit> stoppedPlaying = new Subject<Unit>();

	// While set, elements keep looping instead of stopping at their end.
	protected bool mouseHeldDownLoop;

	public bool isPlaying
	{
		get { return playing; }
		set
		{
			bool stopped = playing && !value;
			playing = value;
			if (value)
				gameObject.SetActive(true);	// an element hidden by Hide shows when it plays
			if (stopped)
				stoppedPlaying.OnNext(Unit.Default);
		}
	}

	public IObservable<Unit> OnStoppedPlaying
	{
		get { return stoppedPlaying; }
	}

	public virtual void Play()
	{
		isPlaying = true;
	}

	public virtual void Stop()
	{
		isPlaying = false;
	}

	public virtual void Hide()
	{
		Stop ();
		gameObject.SetActive (false);
	}
}
