using UnityEngine;

[ExecuteInEditMode]
public class SetLocalZero : MonoBehaviour {

	public bool set;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Runs in edit mode too; ticking set snaps to the parent origin once.
		if (!set)
			return;
			transform.localPosition = Vector3.zero;
		set = false;
	}
}
