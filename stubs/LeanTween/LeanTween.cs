// Stand-in for the LeanTween tweening add-on (LeanTween, LTDescr, LeanTweenType): only the members
// this game calls. Tweens run on the engine clock: once a frame (PlayerLoop.Updated) every tween
// advances by Time.deltaTime, sets its object or calls its update action, and when its time is up
// calls its complete action. A tween made during a frame starts counting on the next frame; a tween
// whose object was destroyed stops. PlayerLoop.Reset drops every tween.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeOutQuad, easeInOutQuad, easeInOutSine }

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static bool hooked;

	static LeanTween()
	{
		PlayerLoop.OnReset += () => { tweens.Clear(); hooked = false; };
	}

	/// <summary>Tweens a number from one value to another, handing each value to setOnUpdate's action.</summary>
	public static LTDescr value(GameObject gameObject, float from, float to, float time)
	{
		LTDescr d = null;
		d = new LTDescr(gameObject, time, null, r => { if (d.onUpdate != null) d.onUpdate(from + (to - from) * r); });
		return Add(d);
	}

	/// <summary>Moves the object's world position to the given place.</summary>
	public static LTDescr move(GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		Vector3 from = Vector3.zero;
		return Add(new LTDescr(gameObject, time, () => from = t.position, r => t.position = from + (to - from) * r));
	}

	/// <summary>Moves the object's world x to the given value, keeping y and z.</summary>
	public static LTDescr moveX(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		float from = 0f;
		return Add(new LTDescr(gameObject, time, () => from = t.position.x,
			r => { Vector3 p = t.position; t.position = new Vector3(from + (to - from) * r, p.y, p.z); }));
	}

	/// <summary>Moves the object's local position to the given place.</summary>
	public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		Vector3 from = Vector3.zero;
		return Add(new LTDescr(gameObject, time, () => from = t.localPosition, r => t.localPosition = from + (to - from) * r));
	}

	/// <summary>Turns the object by the given degrees about the given axis.</summary>
	public static LTDescr rotateAround(GameObject gameObject, Vector3 axis, float add, float time)
	{
		Transform t = gameObject.transform;
		Quaternion from = Quaternion.identity;
		return Add(new LTDescr(gameObject, time, () => from = t.rotation, r => t.rotation = from * Quaternion.AngleAxis(add * r, axis)));
	}

	static LTDescr Add(LTDescr d)
	{
		if (!hooked)
		{
			hooked = true;
			PlayerLoop.Updated += Update;
		}
		tweens.Add(d);
		return d;
	}

	static void Update()
	{
		foreach (LTDescr d in tweens.ToArray())
		{
			if (!d.Step())
				tweens.Remove(d);
		}
	}
}

/// <summary>One running tween; its setters return it so calls chain.</summary>
public class LTDescr
{
	readonly GameObject gameObject;
	readonly float time;
	readonly Action begin;
	readonly Action<float> apply;
	readonly int madeInFrame;
	internal Action<float> onUpdate;
	Action onComplete;
	LeanTweenType? ease;
	float delay;
	int repeat = 1;
	float passed;
	bool started, cancelled;

	internal LTDescr(GameObject gameObject, float time, Action begin, Action<float> apply)
	{
		this.gameObject = gameObject;
		this.time = time;
		this.begin = begin;
		this.apply = apply;
		madeInFrame = Time.frameCount;
	}

	public LTDescr setOnUpdate(Action<float> onUpdate)
	{
		this.onUpdate = onUpdate;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	/// <summary>Waits this many seconds before starting; the start value is read then.</summary>
	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	/// <summary>Runs this many passes from the start value, or without end for a negative count.</summary>
	public LTDescr setRepeat(int repeat)
	{
		this.repeat = repeat;
		return this;
	}

	/// <summary>Stops the tween where it is, without calling its complete action.</summary>
	public void cancel()
	{
		cancelled = true;
	}

	/// <summary>Advances one frame; false once the tween has ended.</summary>
	internal bool Step()
	{
		if (cancelled || !gameObject)
			return false;
		if (madeInFrame == Time.frameCount)
			return true;
		float dt = Time.deltaTime;
		if (delay > 0f)
		{
			delay -= dt;
			if (delay > 0f)
				return true;
			dt = -delay;
		}
		if (!started)
		{
			started = true;
			if (begin != null)
				begin();
		}
		passed += dt;
		float r = time > 0f ? Mathf.Clamp01(passed / time) : 1f;
		apply(Ease(r));
		if (r < 1f)
			return true;
		if (repeat < 0 || --repeat > 0)
		{
			passed = 0f;
			return true;
		}
		if (onComplete != null)
			onComplete();
		return false;
	}

	float Ease(float r)
	{
		switch (ease)
		{
			case LeanTweenType.easeOutQuad:
				return r * (2f - r);
			case LeanTweenType.easeInOutQuad:
				return r < 0.5f ? 2f * r * r : 1f - 2f * (1f - r) * (1f - r);
			case LeanTweenType.easeInOutSine:
				return 0.5f - 0.5f * (float)Math.Cos(Math.PI * r);
			default:
				return r;
		}
	}
}
