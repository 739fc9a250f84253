/*
 * On Awake, additively loads the scene named by page, at most once per instance.
 */
using UnityEngine;

public class LoadPageAdditive : MonoBehaviour {

	public string page;
	public bool isCalled = false;

	void Awake()
	{
		if (isCalled) // For some reason this function get's called twice
			return;
		isCalled = true;
		print (timeSince);
		print (Time.frameCount);
		print (Time.frameCount - timeSince);
		// Skips when any instance loaded under 2 frames ago; stamps of 2 or less never block.
		if (Time.frameCount-timeSince < 2 && timeSince > 2)
			return;
		timeSince = Time.frameCount;
		Application.LoadLevelAdditive (page);
	}

	public static int timeSince;

}
