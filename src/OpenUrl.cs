/*
 * Opens the store link for the running platform: iPhone players get iosURL, Android players get
 * androidURL, and every other platform falls back to iosURL.
 */
using UnityEngine;

public class OpenUrl : MonoBehaviour
{
	public string iosURL = string.Empty;
	public string androidURL = string.Empty;
	public string amazonURL = string.Empty;

	public void Open()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL(iosURL);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL(androidURL);
		}
		else
		{
			Application.OpenURL(iosURL);
		}
	}

}
