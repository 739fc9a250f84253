/*
 * Applies a fixed aspect ratio to the Camera on the same GameObject, at Start or on demand through
 * SetAspect. It can also read the editor Game view size by reflection.
 */
using UnityEngine;
using System.Reflection;

public class CameraAspect : MonoBehaviour {
	
	private Camera myCam;
	public float aspectRatio = 1.33f;
	
	// Use this for initialization
	void Start () {
		myCam = GetComponent<Camera>();
		myCam.aspect = aspectRatio;
	}
	
	public void SetAspect(float aspectRatio)
	{
		this.aspectRatio = aspectRatio;
		// The camera is fetched again here, so SetAspect works even when it is called before Start
		// has cached it.
		myCam = GetComponent<Camera>();
		myCam.aspect = aspectRatio;
	}
	
	public static Vector2 GetMainGameViewSize()
	{
		// Looks up the editor's GameView type by name, calls its non-public static
		// GetSizeOfMainGameView, and unboxes the result as a Vector2.
		System.Type T = System.Type.GetType("UnityEditor.GameView,UnityEditor");
		System.Reflection.MethodInfo GetSizeOfMainGameView = T.GetMethod("GetSizeOfMainGameView",System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
		System.Object Res = GetSizeOfMainGameView.Invoke(null,null);
		return (Vector2)Res;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
