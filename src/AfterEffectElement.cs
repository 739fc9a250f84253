/*
 * Drives an AfterEffectAnimation as a playable Element. Play takes control of the animation,
 * stopping whichever element held it before, optionally rewinds, and starts it. LateUpdate watches
 * the current frame each frame to stop or wrap inside a section, or to stop after a wrap-around
 * when not looping. Stop either pauses the animation or parks it on a start or end frame, then
 * releases control and fires onStopEvent. The animation is forced to loop, so every end of play is
 * decided here. Each instance subscribes a name-filtered Stop to a shared static event.
 */
using UnityEngine;

public class AfterEffectElement : Element {

	public AfterEffectAnimation afterAffectAnim;
	bool passedFrameOne = false;
	public bool playOnlySection;
	public int sectionStartFrame;
	public int sectionEndFrame;
	public bool clampOnEnd;
	public bool loop;
	public bool pauseOnStop;
	public bool restartOnPlay = true;
	public bool restartOnEnable;

	public bool setAnimOpacityFullOnPlay = false;
	
	public OnStopEventHandler onStopEvent;
	
	/// <summary>
	/// Frame seen at the previous LateUpdate, Play or Stop; a current frame below it means the
	/// looping animation wrapped.
	/// </summary>
	int frameFromLastUpdate = 0;
	
	private delegate void UsurpPlay(string geoName);
	private static event UsurpPlay ITakeAnim;
	void Awake()
	{
		if (!afterAffectAnim)
			afterAffectAnim = GetComponent<AfterEffectAnimation>();
		if (!afterAffectAnim)
			return;	// CreateNew gives the animation after AddComponent, then runs Awake again
			
		afterAffectAnim.Loop = true;  // this ensures the AfterEffectAnimation never stop itself, without this, we'd have to be careful of when it's stopping itself.
		afterAffectAnim.PlayOnStart = false; 
		// Reached only once an animation is known, so an object built by CreateNew subscribes on
		// the second, explicit Awake.
		ITakeAnim += Stop;
	}
	void Start()
	{
		
	}

	void OnDestroy()
	{
		ITakeAnim -= Stop;
	}

	public override void Hide()
    {
		Stop ();
		afterAffectAnim.gameObject.SetActive (false);
	}
	
	void InvokeOnStopEvent()
	{
		if (onStopEvent!=null)
			onStopEvent();
	}
	
	
	void LateUpdate()
	{
		if (isPlaying)
		{
			if (playOnlySection)
			{
				// Example: with section 10..20, frame 21 either jumps back to 10 (when either loop
				// flag is set) or stops.
				if (afterAffectAnim.currentFrame > sectionEndFrame
				||  afterAffectAnim.currentFrame < sectionStartFrame)
				{
					if (!(loop || mouseHeldDownLoop))
						Stop ();
					else
						afterAffectAnim.currentFrame = sectionStartFrame;
				}
			}
			// Example: last frame 58 and current frame 2 means the animation wrapped, so it stops
			// unless one of the loop flags is set.
			if (isPlaying && !loop && !mouseHeldDownLoop && afterAffectAnim.currentFrame < frameFromLastUpdate)  //  We're brute-forcing looping here.
				Stop ();
			
			frameFromLastUpdate = afterAffectAnim.currentFrame;
		}
	}

	void Stop(string geoName)
	{
		if(geoName == afterAffectAnim.gameObject.name)
			Stop();
	}

	public override void Stop()
	{
		// Rebases the wrap check so that TestIfOnOrPassedFrame compares against the frame where
		// play stopped.
		frameFromLastUpdate = afterAffectAnim.currentFrame;
		
		if (pauseOnStop)
		{
			afterAffectAnim.Stop();
		}
		else
		{
			if (playOnlySection)
			{
				if (clampOnEnd)
					afterAffectAnim.GoToAndStop(sectionEndFrame);
				else
					afterAffectAnim.GoToAndStop(sectionStartFrame);
			}
			else
			{

				if (clampOnEnd)
					afterAffectAnim.GoToAndStop(afterAffectAnim.lastFrame);
				else
					afterAffectAnim.GoToAndStop(0);
			}
		}
        
        
		
		isPlaying = false;
		// Clears control only if this element still holds it, so a newer controller is not
		// released.
		if (afterAffectAnim.elementCurrentlyControlling == this)
			afterAffectAnim.elementCurrentlyControlling = null;
		
		InvokeOnStopEvent();
	}
	
	public override void Play()
	{
		// The previous controller's Stop runs in full, parking its frame and firing its event,
		// before this element rewinds.
		if (afterAffectAnim.elementCurrentlyControlling)
			afterAffectAnim.elementCurrentlyControlling.Stop();
		
		if(restartOnPlay)
			GoToBeginning();
		
		afterAffectAnim.Play();
		// Rebased after the rewind so that the first LateUpdate doesn't read the jump back as a
		// wrap.
		frameFromLastUpdate = afterAffectAnim.currentFrame;
		isPlaying = true;
		
		afterAffectAnim.elementCurrentlyControlling = this;
		
		if (setAnimOpacityFullOnPlay)
		{
			afterAffectAnim.opacity = 1.0f;
			// Forces a redraw so that the new opacity shows without waiting for a frame change.
			afterAffectAnim.GoToCurrentFrameForced();
		}
	}
	
	/// <summary>
	/// Example: last frame 8, current frame 12, frame 10 gives true. After a wrap from 55 to 3,
	/// frame 58 gives true if it lies inside the section (when section play is on).
	/// </summary>
	public bool TestIfOnOrPassedFrame(int frame)
	{
		// normal case, the animation is progressing / we just pased the frame or are right on it
		if (afterAffectAnim.currentFrame >= frame && frameFromLastUpdate <= frame)
			return true;
			
		// edge case catch, when element is looping, and the frame number has dropped below since we last checked, also check the overlap frame range.  If we have passed that frame ...true. andso on
		if (afterAffectAnim.currentFrame < frameFromLastUpdate && frameFromLastUpdate < frame)
		{
			if (playOnlySection)
			{
				if (frame <= sectionEndFrame && frame >= sectionStartFrame)
					return true;
				else
					return false;
			}
			return true;
		}
			
		return false;
	}
	
	public void OnEnable()
	{
		if (restartOnEnable)
			GoToBeginning();
	}
	
	public void SetToPlayOnlySectionAndClampOnEnd()
	{
		playOnlySection = true;
		clampOnEnd = true;
	}

	/// <summary>
	/// Setting currentFrame alone doesn't redraw; GoToCurrentFrame applies it.
	/// </summary>
	void GoToBeginning()
	{
		if (playOnlySection)
			afterAffectAnim.currentFrame = sectionStartFrame;
		else
			afterAffectAnim.currentFrame = 0;
        afterAffectAnim.GoToCurrentFrame();
	}

    void GoToFirstFrame()
    { 
    }
	
	public int GetDuration()
	{
		int ret;

		if (playOnlySection)
		{
			// Example: section 10..20 gives 10.
			ret = sectionEndFrame - sectionStartFrame;
		}
		else if (afterAffectAnim != null)
				ret = afterAffectAnim.totalFrames;
			else
				ret = GetComponent<AfterEffectAnimation>().totalFrames;

        return ret;
	}
	
	public static AfterEffectElement CreateNew(string name)
	{
		AfterEffectElement tAffect;

		// AddComponent runs Awake at once; with no animation yet, it returns early.
		tAffect = new GameObject(name).AddComponent<AfterEffectElement>();
		tAffect.playOnlySection = true;
		tAffect.clampOnEnd = true;

		return tAffect;
	}

	public static AfterEffectElement CreateNew(string name, AfterEffectAnimation anim, int startFrame, int endFrame)
	{
		AfterEffectElement retAffect = CreateNew(name);

		retAffect.afterAffectAnim = anim;
		retAffect.sectionStartFrame = startFrame;
		retAffect.sectionEndFrame = endFrame;
		// Explicit second Awake applies the loop and PlayOnStart settings and subscribes now that
		// the animation is set.
		retAffect.Awake();
		
		return retAffect;
	}
}
