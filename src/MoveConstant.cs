/*
 * Moves this object at a constant velocity every frame, paused while inert is set or while an
 * assigned moveWithBackground isn't playing.
 */
using UnityEngine;

public class MoveConstant : MonoBehaviour {
	[System.NonSerialized]
	public Transform myTransform;
	public Vector3 moveVector = new Vector3(-4.0f, 0, 0);
	public bool inert = false;
	public NativeAnimElement moveWithBackground;
	void Awake() {
		myTransform = this.transform;
	}

	void Update () {
		if(moveWithBackground && !moveWithBackground.isPlaying)
		{
			return;
		}
		if(!inert) {
			// Scaling by deltaTime makes moveVector units per second, so the default moves 4 units
			// left per second.
			myTransform.position += moveVector * Time.deltaTime;
		}
	}
}
