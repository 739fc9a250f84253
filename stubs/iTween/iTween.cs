// Stand-in for the iTween tweening add-on: only the members this game calls. Each tween is an
// iTween component added to its object, so it runs on the engine clock in that object's Update
// (Time.deltaTime) and ends with it: at the end the component removes itself. A value tween hands
// each value to its object by SendMessage with the "onupdate" name. Argument names are read
// without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float time;
	float passed;
	Action<float> apply;

	/// <summary>Pairs the arguments into a table: name, value, name, value...</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Tweens from colour "from" to colour "to" over "time" seconds (the game tweens colours).</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Color from = (Color)args["from"], to = (Color)args["to"];
		string onUpdate = (string)args["onupdate"];
		Launch(target, args, r => target.SendMessage(onUpdate, Color.Lerp(from, to, r)));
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
		tween.time = Convert.ToSingle(args["time"]);
		tween.apply = apply;
	}

	void Update()
	{
		passed += Time.deltaTime;
		float r = time > 0f ? Mathf.Clamp01(passed / time) : 1f;
		apply(r);
		if (r >= 1f)
			Destroy(this);
	}
}
