using UnityEngine;

/// <summary>
/// A tap on this object raises a GenericGameEvent, e.g. the reset button of a mini-game.
/// </summary>
public class GenericGameEventButton : MonoBehaviour {

	void OnMouseDown () {
		Events.instance.Raise(new GenericGameEvent());
	}
}
