/*
 * Sends screen views and a language event to GoogleAnalytics from page, menu and language streams,
 * and keeps the static lastPage and currentPage in step. A page change sets both fields. A menu
 * page view changes only currentPage, so closing the menu re-sends lastPage as the screen and
 * restores it as current.
 */
using UnityEngine;
using UniRx;

public class GlobalTracking : MonoBehaviour {
	public static string lastPage = string.Empty;
	public static string currentPage = string.Empty;
	// Use this for initialization
	void Start () {
		var pageEvent = PageEvents.instance.currentPage;

		pageEvent.Subscribe((p)=>{
			var tracker = GoogleAnalytics.Client;
			tracker.CreateHit(GoogleAnalyticsHitType.APPVIEW);
			tracker.SetScreenName(p);
            lastPage = p;
            currentPage = p;
			tracker.Send();

		});

		var menuEvents = MenuEvents.instance;
		// Only closings (false) pass the filter.
		menuEvents.menuOpenState.Where((b)=>  !b).Subscribe((_)=>{
			var tracker = GoogleAnalytics.Client;
			tracker.CreateHit(GoogleAnalyticsHitType.APPVIEW);
			tracker.SetScreenName(lastPage);
			tracker.Send();
			currentPage = lastPage;
		});

		menuEvents.viewingMenuPage.Subscribe((p)=>{
			var tracker = GoogleAnalytics.Client;
			tracker.CreateHit(GoogleAnalyticsHitType.APPVIEW);
			tracker.SetScreenName(p);
			tracker.Send();
            currentPage = p;
		});


		var langEvents = LanguageEvents.instance;
		langEvents.usingLang.Subscribe(lan=>{

			var tracker = GoogleAnalytics.Client;
			tracker.CreateHit(GoogleAnalyticsHitType.EVENT);
			tracker.SetEventCategory("Language");
			tracker.SetEventAction("Using Language");
			// The label is the name of the Lang enum member; GetName returns null for a value with
			// no named member.
			tracker.SetEventLabel(System.Enum.GetName(typeof(boots.Lang), lan));
			tracker.Send();
		});
		
	}
	

}
