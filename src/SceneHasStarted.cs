/*
 * An empty MonoBehaviour that adds only its component type.
 */
using UnityEngine;

public class SceneHasStarted : MonoBehaviour {
	
}
