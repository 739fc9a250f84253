// Stand-in for the iTween tweening add-on: only the members this game calls. Each tween is an
// iTween component added to its object, so it runs on the engine clock in that object's Update
// (Time.deltaTime) and ends with it. A value tween hands each value to its object by SendMessage
// with the "onupdate" name; at the end "oncomplete", if given, is sent the same way; then the
// component removes itself. Argument names are read without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float time;
	float passed;
	Action<float> apply;
	string onComplete;

	/// <summary>Pairs the arguments into a table: name, value, name, value...</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Tweens from "from" to "to" (numbers, colours or vectors) over "time" seconds.</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		object from = args["from"], to = args["to"];
		string onUpdate = (string)args["onupdate"];
		Func<float, object> value;
		if (from is Color)
		{
			Color a = (Color)from, b = (Color)to;
			value = r => Color.Lerp(a, b, r);
		}
		else if (from is Vector3)
		{
			Vector3 a = (Vector3)from, b = (Vector3)to;
			value = r => Vector3.Lerp(a, b, r);
		}
		else
		{
			float a = Convert.ToSingle(from), b = Convert.ToSingle(to);
			value = r => a + (b - a) * r;
		}
		Launch(target, args, r => {
			if (onUpdate != null)
				target.SendMessage(onUpdate, value(r));
		});
	}

	/// <summary>Moves to "position" over "time" seconds; local position when "isLocal" is true.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 to = (Vector3)args["position"];
		bool isLocal = args["islocal"] is bool && (bool)args["islocal"];
		Vector3 from = isLocal ? t.localPosition : t.position;
		Launch(target, args, r => {
			if (isLocal)
				t.localPosition = Vector3.Lerp(from, to, r);
			else
				t.position = Vector3.Lerp(from, to, r);
		});
	}

	/// <summary>Moves the world position to the given place over the given seconds.</summary>
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		MoveTo(target, Hash("position", position, "time", time));
	}

	static void Launch(GameObject target, Hashtable args, Action<float> apply)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.time = args["time"] != null ? Convert.ToSingle(args["time"]) : 1f;
		tween.onComplete = (string)args["oncomplete"];
		tween.apply = apply;
	}

	void Update()
	{
		passed += Time.deltaTime;
		float r = time > 0f ? Mathf.Clamp01(passed / time) : 1f;
		apply(r);
		if (r < 1f)
			return;
		Destroy(this);
		if (onComplete != null)
			gameObject.SendMessage(onComplete);
	}
}
