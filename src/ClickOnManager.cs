/*
 * Holds a single static currentItem GameObject that any script can read or set.
 */
using UnityEngine;

public class ClickOnManager : MonoBehaviour {
	
	public static GameObject currentItem;
	
}
