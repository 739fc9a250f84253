/*
 * Also runs in edit mode: ticking clearPlayerPrefs wipes all PlayerPrefs once, then unticks
 * itself.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ClearPlayerPrefs : MonoBehaviour {
	
	public bool clearPlayerPrefs;
	
	void Update () {
		if(clearPlayerPrefs){
			PlayerPrefs.DeleteAll();
			clearPlayerPrefs = false;
			print("PlayerPrefs have been Cleared");
		}
	}
}
