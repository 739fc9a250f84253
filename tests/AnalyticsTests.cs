/*
 * Runs scripted reading sessions against the game's analytics and Facebook components and checks
 * what reaches each service. Each test starts with Scene.Fresh, builds only the components it
 * needs, drives the shared event streams (page, language, menu), and advances simulated time with
 * PlayerLoop.Step and Run before asserting on what the analytics, Google Analytics and Facebook
 * objects recorded. The first test checks the design event stream, the second the hits sent to
 * Google Analytics, the third Facebook sharing, install tracking and buying, the fourth button
 * reports.
 */
using System.Collections.Generic;
using System.Linq;
using boots;
using UnityEngine;
using Xunit;

// Analytics and Facebook: what the reader does on two pages in two languages reaches the analytics
// services as the game's reports, and sharing and install tracking reach Facebook.
public class AnalyticsTests
{
	/// <summary>
	/// Flattens each recorded design event into "name", or "name=value" when it carries a value, so
	/// a whole session can be compared as one list of strings.
	/// </summary>
	static List<string> Design() =>
		GA.API.Design.Events.Select(e => e.Value == null ? e.EventName : e.EventName + "=" + e.Value).ToList();

	[Fact]
	public void EachPageLeftIsReportedWithItsLanguageTimeTypeTriggersAndNarration()
	{
		Scene.Fresh();
		var analytics = new GameObject("Analytics");
		analytics.AddComponent<GAnalyticsController>();
		// Lists Barrels as a game page, so it is expected as pageType game while Title is expected
		// as story.
		analytics.AddComponent<analytics.PageWatcher>().gameList.Add("Barrels");
		LanguageEvents.instance.usingLang.OnNext(Lang.Russian);
		PlayerLoop.Step(0.5f);
		// Title becomes current here, so its time counts from this point: the 0.5 step below plus
		// Run(5f) gives the expected 5.5.
		PageEvents.instance.currentPage.OnNext("Title");
		var title = new GameObject("TitlePage");
		title.SetActive(false);
		// Four triggers are registered, and tree, door and cat are the three distinct ones hit,
		// which is the 75% the expected 071-080 bucket covers.
		title.AddComponent<InteractRegister>().numberOfTriggers = 4;
		var voice = Scene.Add<AudioSource>("Narration", title.transform);
		voice.clip = AudioClip.Create("title", 4f);
		voice.gameObject.AddComponent<DetectAudioLenght>();
		title.SetActive(true);
		PlayerLoop.Step(0.5f);
		foreach (var trigger in new[] { "tree", "tree", "door" }) InteractRegister.Hit(trigger);
		// Splits the hits: the three before this call are counted as before narration, the two cat
		// hits as after.
		AnalyticsEvents.NarrationStopped();
		InteractRegister.Hit("cat");
		InteractRegister.Hit("cat");
		PlayerLoop.Run(5f, 0.5f);

		// Switching pages reports Title and starts timing Barrels, whose 2 seconds come from
		// Run(2f) before Title is set again.
		PageEvents.instance.currentPage.OnNext("Barrels");
		Object.Destroy(title);
		var win = Scene.Add<GameWinElement>("Win");
		win.pageName = "Barrels";
		PlayerLoop.Run(2f, 0.5f);
		win.Play();
		LanguageEvents.instance.usingLang.OnNext(Lang.English);
		PageEvents.instance.currentPage.OnNext("Title");
		PlayerLoop.Run(1f, 0.5f);
		// Losing focus is expected to end the session with the exit event for the page being read.
		analytics.SendMessage("OnApplicationFocus", false);

		Assert.Equal(new[] {
			"language:Russian", "gameVersion:free:Title", "page:timeOnPage:Title=5.5", "pageType:story:finished:Title",
			"triggers:completeness:071-080:Title", "triggers:hit:Title:tree=2", "triggers:hit:Title:door=1", "triggers:hit:Title:cat=2",
			"narration:interraction:before:Title=3", "narration:interraction:after:Title=2",
			"language:English", "gameVersion:free:Barrels", "page:timeOnPage:Barrels=2", "pageType:game:finished:Barrels",
			"triggers:completeness:000-010:Barrels", "narration:interraction:before:Barrels=0", "narration:interraction:after:Barrels=0",
			"exit:Title:story=1" }, Design());
	}
	[Fact]
	public void EachPageAndMenuPageIsAnAppViewAndEachLanguageAnEvent()
	{
		Scene.Fresh();
		// The language is set before the tracker exists, yet it is still expected as the first hit
		// sent.
		LanguageEvents.instance.usingLang.OnNext(Lang.Russian);
		Scene.Add<GlobalTracking>("Tracking");
		PlayerLoop.Step(0.1f);
		PageEvents.instance.currentPage.OnNext("Title");
		MenuEvents.instance.viewingMenuPage.OnNext("SceneSelectScreen");
		// Closing the menu is expected to send Title again as an app view while the current page
		// stays Title.
		MenuEvents.instance.menuOpenState.OnNext(false);
		Assert.Equal("Title", GlobalTracking.currentPage);
		PageEvents.instance.currentPage.OnNext("Barrels");
		LanguageEvents.instance.usingLang.OnNext(Lang.English);
		Assert.Equal(new[] { "EVENT Language/Using Language/Russian", "APPVIEW Title", "APPVIEW SceneSelectScreen",
			"APPVIEW Title", "APPVIEW Barrels", "EVENT Language/Using Language/English" },
			GoogleAnalytics.Client.SentHits.Select(h => h.HitType + " " + (h.ScreenName ?? h.EventCategory + "/" + h.EventAction + "/" + h.EventLabel)));
	}
	[Fact]
	public void ShareLogsInFirstThenPostsInTheReadersLanguageAndInstallAndBuyReachTheirServices()
	{
		Scene.Fresh();
		LanguageEvents.instance.usingLang.OnNext(Lang.Russian);
		var shareButton = Scene.Add<UnityEngine.UI.Button>("Share");
		var share = shareButton.gameObject.AddComponent<FBShare>();
		share.FeedLink = "http://127.0.0.1/book"; share.FeedPicture = "http://127.0.0.1/book.png";
		shareButton.onClick.AddListener(share.ShareIt);
		Scene.Add<FBInstall>("Install");
		var buyButton = Scene.Add<UnityEngine.UI.Button>("Buy");
		buyButton.onClick.AddListener(buyButton.gameObject.AddComponent<FBBuy>().Buy);
		// Counts the external calls made so far, so the check at the end sees only those made by
		// the buy button.
		int shares = 0, calls = Application.externalCalls.Count;
		AnalyticsEvents.instance.fbShare.Subscribe(_ => shares++);
		PlayerLoop.Step(0.1f);
		Assert.True(shareButton.interactable);
		Assert.Equal(1, FB.AppActivations);

		// The reader is not logged in yet, so no feed is expected from this tap.
		shareButton.onClick.Invoke();
		Assert.Empty(FB.Feeds);
		FB.TestAcceptLogin();
		shareButton.onClick.Invoke();
		// The second post after login uses the English texts, the first the Russian ones (the
		// r-prefixed fields).
		LanguageEvents.instance.usingLang.OnNext(Lang.English);
		shareButton.onClick.Invoke();
		Assert.Equal(new[] { share.rFeedLinkName, share.FeedLinkName }, FB.Feeds.Select(f => f.LinkName));
		Assert.Equal(new[] { share.rFeedLinkDescription, share.FeedLinkDescription }, FB.Feeds.Select(f => f.LinkDescription));
		Assert.All(FB.Feeds, f => Assert.Equal("http://127.0.0.1/book", f.Link));
		Assert.Equal(new[] { "public_profile,email,user_friends", "public_profile,email,user_friends" }, FB.LoginScopes);
		Assert.Equal(2, shares);

		buyButton.onClick.Invoke();
		Assert.Equal(new[] { "purchaseApp" }, Application.externalCalls.Skip(calls));
	}
	[Fact]
	public void AButtonTapIsReportedByItsLabelKeyOrNameWithTheMenuPageShown()
	{
		Scene.Fresh();
		var reports = new List<string>();
		AnalyticsEvents.instance.buttonHit.Subscribe(d => reports.Add(d["button name"] + "@" + d["menu page"]));
		var play = Scene.Add<UnityEngine.UI.Button>("PlayButton");
		Scene.Add<LangTextUI>("Label", play.transform).key = "menu_play";
		play.gameObject.AddComponent<ButtonListener>();
		var close = Scene.Add<UnityEngine.UI.Button>("Close");
		close.gameObject.AddComponent<ButtonListener>();
		PlayerLoop.Step(0.1f);
		MenuEvents.instance.viewingMenuPage.OnNext("SceneSelectScreen");
		play.onClick.Invoke();
		MenuEvents.instance.viewingMenuPage.OnNext("LanguageScreen");
		// Close has no label, so its GameObject name is expected in the report, and a mouse down
		// counts as a tap just like a click.
		close.SendMessage("OnMouseDown");
		Assert.Equal(new[] { "menu_play@SceneSelectScreen", "Close@LanguageScreen" }, reports);
	}
}
