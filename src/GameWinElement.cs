/*
 * When played, reports a game win for pageName through AnalyticsEvents.
 */
using UnityEngine;

public class GameWinElement : Element {
	public string pageName;

	public override void Play () {
		AnalyticsEvents.GameWin (pageName);
	}
	
}
