using UnityEngine;

public class FBInstall : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Initializes once, then reports an app activation to Facebook.
		if(!FB.IsInitialized) FB.Init(FBInited);
	}
	
	void FBInited()
	{
		FB.ActivateApp();
	}

	// Update is called once per frame
	void Update () 
	{
	}

}
