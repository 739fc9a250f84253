using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays its elements one after another: the next starts once the one before has stopped
/// (an element that does not keep playing counts as done at once). Loops back to the first when loop is set.
/// </summary>
public class Sequence : Element {

	public List<Element> elements = new List<Element>();
	public bool loop;

	int current = -1;

	public bool IsPlaying
	{
		get { return isPlaying; }
	}

	public override void Play()
	{
		Stop ();
		isPlaying = true;
		PlayNext ();
	}

	public override void Stop()
	{
		if (current >= 0 && current < elements.Count && elements[current].isPlaying)
			elements[current].Stop();
		current = -1;
		isPlaying = false;
	}

	void Update()
	{
		if (isPlaying && !elements[current].isPlaying)
			PlayNext ();
	}

	void PlayNext()
	{
		current++;
		if (current >= elements.Count)
		{
			if (!loop || elements.Count == 0)
			{
				current = -1;
				isPlaying = false;
				return;
			}
			current = 0;
		}
		elements[current].Play();
	}
}
