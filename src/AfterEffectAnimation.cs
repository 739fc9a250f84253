using UnityEngine;

/// <summary>
/// An After Effects clip: totalFrames frames at frameRate, advanced on the engine clock while
/// playing. Past the last frame it wraps to frame 0 when Loop is set, else it stops there.
/// GoToCurrentFrame shows the current frame's planes; one AfterEffectElement at a time controls it.
/// </summary>
public class AfterEffectAnimation : MonoBehaviour {

	public int totalFrames = 1;
	public float frameRate = 25.0f;
	public bool loop;
	public bool playOnStart = true;

	[System.NonSerialized]
	public AfterEffectElement elementCurrentlyControlling;

	int frame;
	int shownFrame = -1;
	float timeInFrame;
	bool playing;

	public bool Loop
	{
		get { return loop; }
		set { loop = value; }
	}

	public bool PlayOnStart
	{
		get { return playOnStart; }
		set { playOnStart = value; }
	}

	public int currentFrame
	{
		get { return frame; }
		set { frame = value; GoToCurrentFrame(); }
	}

	public int lastFrame
	{
		get { return totalFrames - 1; }
	}

	public bool isPlaying
	{
		get { return playing; }
	}

	/// <summary>
	/// The frame whose planes are on screen.
	/// </summary>
	public int frameShown
	{
		get { return shownFrame; }
	}

	public float opacity = 1.0f;

	void Start()
	{
		GoToCurrentFrameForced();
		if (playOnStart)
			Play();
	}

	void Update()
	{
		if (!playing)
			return;

		timeInFrame += Time.deltaTime * frameRate;
		while (playing && timeInFrame >= 1.0f)
		{
			timeInFrame -= 1.0f;
			frame++;
			if (frame > lastFrame)
			{
				if (loop)
					frame = 0;
				else
				{
					frame = lastFrame;
					playing = false;
				}
			}
		}
		GoToCurrentFrame();
	}

	public void Play()
	{
		playing = true;
	}

	public void Stop()
	{
		playing = false;
	}

	public void GoToAndStop(int frameNumber)
	{
		playing = false;
		frame = frameNumber;
		timeInFrame = 0.0f;
		GoToCurrentFrame();
	}

	public void GoToCurrentFrame()
	{
		if (shownFrame != frame)
			GoToCurrentFrameForced();
	}

	public void GoToCurrentFrameForced()
	{
		shownFrame = frame;
	}
}
