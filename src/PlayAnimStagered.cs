/*
 * Plays the animations in list order, emptying the list, with a random 1 to 2 second gap between
 * them.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayAnimStagered : MonoBehaviour
{
	public List<AfterEffectAnimation> animList;
	// Use this for initialization
	void Start ()
	{
		Next();
	}
	void Next()
	{
		if (animList.Count == 0)
			return;
		animList[0].Play();
		animList.RemoveAt(0);
		Invoke("Next",UnityEngine.Random.Range(1f,2f));
	}
}
