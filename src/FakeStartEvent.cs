/*
 * On Start, raises a page-start signal through both Events and PageEvents.
 */
using UnityEngine;
using UniRx;

public class FakeStartEvent : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Events.instance.Raise(new PageStartEvent());

		PageEvents.instance.pageStart.OnNext(new UniRx.Unit());
	}
}
