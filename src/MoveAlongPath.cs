/*
 * Moves this object's parent through the waypoints in order while fading the attached Light toward
 * the next colour in colorList over the same time. Animate starts a move tween and a 0-to-1 value
 * tween; when the value tween completes, both indices advance and Animate runs again. The first
 * leg waits offset seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class MoveAlongPath : MonoBehaviour {

	public List <Transform> waypoints = new List<Transform>();
	public List<Color> colorList = new List<Color>();
	Color current;

	int idx = 0;
	public float time;
	public float offset;

	int idxCol=0;
	/// <summary>
	/// Wraps the index, e.g. idxCol 5 with 3 colours gives 2.
	/// </summary>
	int targetColorIdx{get{return (int)Mathf.Repeat(idxCol,colorList.Count);}}

	Light light;

	// Use this for initialization
	void Start () {
		light = GetComponent<Light>();
		Invoke("Animate",offset);
	}


	void Animate()
	{

		// Wraps the same way over the waypoints, so the path repeats.
		int wpIdx = (int)Mathf.Repeat(idx,waypoints.Count);
		LeanTween.move(gameObject.transform.parent.gameObject,waypoints[wpIdx].position, time).setEase(LeanTweenType.easeInOutQuad);
		LeanTween.value(gameObject,0,1,time).setOnUpdate(AnimColor).setOnComplete(AnimateDone).setEase(LeanTweenType.easeInOutSine);
		// The start colour of the leg. AnimColor lerps each channel from it; the three-argument
		// Color sets alpha to 1.
		current = light.color;
	}

	void AnimateDone()
	{
		idx++;
		idxCol++;
		// Each completed leg (its colour fade) starts the next, so the loop never ends.
		Animate();
	}

	void AnimColor(float t)
	{
		float r = LerpColR(t, colorList[targetColorIdx]);
		float g = LerpColG(t, colorList[targetColorIdx]);
		float b = LerpColB(t, colorList[targetColorIdx]);
		light.color = new Color(r,g,b);
	}

	float LerpColR(float t, Color clor)
	{
		float end = clor.r;
		float start = current.r;
		return Mathf.Lerp(start,end,t);
	}

	float LerpColG(float t, Color clor)
	{
		float end = clor.g;
		float start = current.g;
		return Mathf.Lerp(start,end,t);
	}

	float LerpColB(float t, Color clor)
	{
		float end = clor.b;
		float start = current.b;
		return Mathf.Lerp(start,end,t);
	}
}
