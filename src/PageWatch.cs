using UnityEngine;

/// <summary>
/// An empty behaviour with no effect.
/// </summary>
public class PageWatch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
}
