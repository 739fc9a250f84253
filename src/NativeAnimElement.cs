using UnityEngine;

/// <summary>
/// An element over a native Unity Animator: Play runs it, Pause holds it on its current frame.
/// </summary>
public class NativeAnimElement : Element {

	Animator anim;

	void Awake()
	{
		anim = GetComponent<Animator>();
	}

	public override void Play()
	{
		anim.speed = 1.0f;
		isPlaying = true;
	}

	public void Pause()
	{
		anim.speed = 0.0f;
		isPlaying = false;
	}

	public override void Stop()
	{
		Pause ();
	}
}
