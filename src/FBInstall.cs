using UnityEngine;

public class FBInstall : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Initializes once, then reports an app activation to Facebook, also when another
		// script initialized it first.
		if(!FB.IsInitialized) FB.Init(FBInited);
		else FBInited();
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
