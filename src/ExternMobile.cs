using UnityEngine;

/// <summary>
/// The game's bridge to the phone.
/// </summary>
public class ExternMobile
{
	/// <summary>
	/// Whether an installed app answers this URL (the phone's "can open URL" check), which tells
	/// whether that app is installed.
	/// </summary>
	public static bool CheckUrl(string url)
	{
		return Application.installedUrlSchemes.Exists(s => url.StartsWith(s));
	}
}
