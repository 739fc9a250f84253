/*
 * Tests the main book scene as a reader uses it. Open registers page prefabs, skipping "NULL",
 * builds the scene with MainSceneObjects.Build, counts pageStart events in starts and runs three
 * simulated seconds so the first page loads. Tests then tap buttons through SendMessage or onClick
 * and advance PlayerLoop. Shown tells which page clones exist, and PlayerPrefs carries the
 * last-seen page across a PlayerLoop.Reset.
 */
using System.Linq;
using boots;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs a reader of the book does, on the main scene the example builds: turning pages, menus,
// language, sound, the full-version gate and the page turn.
public class ShellTests
{
	/// <summary>
	/// Tile order matters: tiles[1] is Meadow and tiles[3] is Castle. "NULL" has a tile but no page
	/// prefab.
	/// </summary>
	static readonly string[] Pages = { "Title", "Meadow", "NULL", "Castle" };
	/// <summary>
	/// Counted per test, since xUnit makes a new instance for each test.
	/// </summary>
	int starts;

	MainSceneObjects Open(params string[] paid)
	{
		Scene.Fresh();
		foreach (var page in Pages.Where(p => p != "NULL")) MainSceneObjects.Page(page);
		var scene = MainSceneObjects.Build(Pages, paid);
		// Subscribing before the first Run lets the Title page's own start be counted.
		PageEvents.instance.pageStart.Subscribe(_ => starts++);
		PlayerLoop.Run(3f);
		return scene;
	}

	/// <summary>
	/// Joins the page names that have a live clone, for example "Castle" when only that page is
	/// loaded.
	/// </summary>
	static string Shown() => string.Join(",", Pages.Where(p => GameObject.Find(p + "(Clone)") != null));

	/// <summary>A part of a page prefab: made inside the inactive prefab, so nothing in it wakes.</summary>
	static GameObject Part(GameObject page, string name, params System.Type[] components)
	{
		var part = new GameObject(name);
		part.transform.SetParent(page.transform);
		foreach (var c in components) part.AddComponent(c);
		return part;
	}

	static void Tap(Component button, float seconds = 3.5f)
	{
		// MenuButtonView reacts to mouse up and the other buttons to mouse down. The default 3.5 s
		// covers a two-second page turn plus the next page's load.
		button.SendMessage(button is MenuButtonView ? "OnMouseUp" : "OnMouseDown");
		PlayerLoop.Run(seconds);
	}

	[Fact]
	public void ForwardBackAndTilesStepThroughThePagesAndTheNextStartResumes()
	{
		var scene = Open();
		Assert.Equal("Title", Shown());
		Assert.Equal(1, starts);

		Tap(scene.forward);
		Assert.Equal("Meadow", Shown());
		Tap(scene.forward);	// the "NULL" tile is no page
		Assert.Equal("Castle", Shown());
		Assert.Equal("Castle", PlayerPrefs.GetString("SceneSelect-LastSeen"));
		// Forward wraps from Castle to Title, and back wraps from Title to Castle.
		Tap(scene.forward);
		Assert.Equal("Title", Shown());
		Tap(scene.back);
		Assert.Equal("Castle", Shown());
		scene.tiles[1].GetComponent<Button>().onClick.Invoke();
		PlayerLoop.Run(3f);
		Assert.Equal("Meadow", Shown());
		// Title, Meadow, Castle, Title, Castle, Meadow gives 6 starts.
		Assert.Equal(6, starts);

		// Simulates a restart; the rebuilt scene resumes at Meadow, the last page shown, saved in
		// PlayerPrefs.
		PlayerLoop.Reset();
		foreach (var page in Pages.Where(p => p != "NULL")) MainSceneObjects.Page(page);
		MainSceneObjects.Build(Pages);
		PlayerLoop.Run(3f);
		Assert.Equal("Meadow", Shown());
	}

	[Fact]
	public void TheMenuButtonOpensTheSceneSelectMenuAndAPageStartClosesIt()
	{
		var scene = Open();
		var ui = scene.uiRoot.UIRoot;
		var blocker = new GameObject("Blocker", typeof(BoxCollider2D), typeof(MenuBlockerView)).GetComponent<BoxCollider2D>();
		var pageBlocker = new GameObject("PageBlocker", typeof(BoxCollider2D), typeof(MenuBlocker)).GetComponent<BoxCollider2D>();
		var during = new GameObject("During", typeof(RectTransform), typeof(CanvasGroup), typeof(Animator), typeof(ShowDuringMenuView)).GetComponent<CanvasGroup>();
		var arrow = new GameObject("Arrow", typeof(RectTransform));
		var tab = new GameObject("Tab", typeof(RectTransform));
		tab.transform.position = new Vector3(100, 0, 0);
		((RectTransform)tab.transform).sizeDelta = new Vector2(50, 10);
		var shift = new GameObject("Tabs").AddComponent<ShiftPage>();
		shift.arrow = arrow;
		// The arrow should take the tab's x of 100 and width of 50 when the scene-select screen
		// shows.
		shift.pageToObjectList.Add(new ShiftPage.Set { name = "SceneSelectScreen", target = tab });
		PlayerLoop.Run(0.1f);
		CanvasGroup Canvas(string screen) => GameObject.Find(screen).GetComponent<CanvasGroup>();

		Tap(scene.menu, 1.5f);
		Assert.True(ui.MenuOpen);
		Assert.True(blocker.enabled && pageBlocker.enabled);
		Assert.Equal(1f, during.alpha);
		// Opening the menu shows the scene-select screen and the main buttons and hides the
		// others.
		Assert.Equal(new[] { 0f, 1f, 1f, 0f }, new[] { "TryAgainScreen", "SceneSelectScreen", "MainButtons", "SoundScreen" }.Select(n => Canvas(n).alpha));
		Assert.Equal(100f, arrow.transform.position.x, 3);
		Assert.Equal(50f, ((RectTransform)arrow.transform).GetWidth(), 3);

		Tap(scene.forward);	// the next page's start closes the menu
		Assert.False(ui.MenuOpen);
		Assert.False(blocker.enabled || pageBlocker.enabled);
		Assert.Equal(0f, during.alpha);
		Assert.Equal(0f, Canvas("SceneSelectScreen").alpha);
		Tap(scene.menu, 0.1f);
		Assert.True(ui.MenuOpen);

		string done = null;
		// The try-again button hands "TryAgain" to the callback sent with the screen name and
		// message.
		MenuEvents.instance.showMenuWithMessage.OnNext(System.Tuple.Create("TryAgainScreen", "You Win!", (System.Action<string>)(a => done = a)));
		Assert.Equal(1f, Canvas("TryAgainScreen").alpha);
		Assert.Equal("You Win!", scene.tryAgain.MenuScreen.LatestCallback.message);
		scene.tryAgainButton.onClick.Invoke();
		Assert.Equal("TryAgain", done);

		MenuEvents.instance.showMenu.OnNext("NoSuchScreen");	// no screen: the menu counts as closed
		Assert.False(ui.MenuOpen);
		Assert.Equal(0f, Canvas("TryAgainScreen").alpha);
	}

	[Fact]
	public void AChosenLanguageReachesEveryLanguagePartAlsoThoseMadeLater()
	{
		Scene.Fresh();
		// The page has both an ObjectLanguageSwitch and an EnableOnLangView label over the same
		// pair of objects.
		var page = MainSceneObjects.Page("Meadow");
		var sign = page.AddComponent<ObjectLanguageSwitch>();
		var label = Part(page, "Label", typeof(EnableOnLangView)).GetComponent<EnableOnLangView>();
		sign.englishObject = label.eng = Part(page, "Hello");
		sign.russianObject = label.rus = Part(page, "Privet");
		MainSceneObjects.Page("Title");
		var scene = MainSceneObjects.Build(new[] { "Title", "Meadow" });
		// Only Title gets a Russian thumbnail, so Meadow's tile keeps its own sprite in both
		// languages.
		var russianThumb = scene.tiles[0].russianThumb = new Sprite { name = "TitleRu" };	// none for Meadow
		PlayerLoop.Run(3f);
		Image Thumb(int i) => scene.tiles[i].GetComponent<Image>();
		bool On(string sign) => GameObject.Find("Meadow(Clone)").transform.Find(sign).gameObject.activeSelf;

		// Round one makes a fresh Meadow after Russian was chosen, then goes forward to Title.
		// Round two repeats this on a new Meadow clone.
		for (int round = 0; round < 2; round++)
		{
			scene.russian.onClick.Invoke();
			Tap(scene.forward);	// the Meadow page is made after the choice
			Assert.True(On("Privet") && !On("Hello"));
			// Two views have switched, the page's label among them.
			Assert.Equal(2, GameObject.FindObjectsOfType<EnableOnLangView>().Count(v => v.rus.activeSelf && !v.eng.activeSelf));
			Assert.Equal(Lang.Russian, scene.language.LanguageScreen.Language);
			Assert.Same(russianThumb, Thumb(0).sprite);
			Assert.Equal("Meadow", Thumb(1).sprite.name);

			scene.english.onClick.Invoke();
			Assert.True(On("Hello") && !On("Privet"));
			Assert.True(scene.flag.eng.activeSelf && !scene.flag.rus.activeSelf);
			Assert.Equal("Title", Thumb(0).sprite.name);
			Tap(scene.forward);
		}
	}

	[Fact]
	public void APageStartsItsNarrationAndSoundsAtTheVolumesSetAndAutoplayTurnsAfterTheNarration()
	{
		Scene.Fresh();
		var page = MainSceneObjects.Page("Meadow");
		var narration = Part(page, "Narration", typeof(AudioSource), typeof(PlaySoundOnPageStart), typeof(DetectAudioLenght)).GetComponent<PlaySoundOnPageStart>();
		narration.EnglishClip = AudioClip.Create("hello", 5);
		narration.RussianClip = AudioClip.Create("privet", 6);
		var rain = Part(page, "RainMusic", typeof(AudioSource), typeof(SoundElement), typeof(PlayElementOnPageStart));
		rain.GetComponent<AudioSource>().clip = AudioClip.Create("rain", 30);
		rain.GetComponent<AudioSource>().volume = 0.5f;
		rain.GetComponent<SoundElement>().soundType = SoundType.Music;
		foreach (var p in new[] { "Title", "Castle" }) MainSceneObjects.Page(p);
		var scene = MainSceneObjects.Build(new[] { "Title", "Meadow", "Castle" });
		PlayerLoop.Run(3f);
		AudioSource Source(string name) => GameObject.Find("Meadow(Clone)/" + name).GetComponent<AudioSource>();

		scene.sound.music.value = 0.5f;	// on a page with no sounds: the next page's sounds take it
		scene.sceneSelect.ToggleAutoPlayOn(true);
		Tap(scene.forward);
		Assert.True(Source("Narration").isPlaying && Source("RainMusic").isPlaying);
		Assert.Equal("hello", Source("Narration").clip.name);
		// Source volume 0.5 times music setting 0.5 gives 0.25.
		Assert.Equal(0.25f, Source("RainMusic").volume, 3);
		scene.sound.narration.value = 0.4f;
		Assert.Equal(0.4f, Source("Narration").volume, 3);

		PlayerLoop.Run(6f);	// the narration lasts 5 s; the page turns 3 s after it
		Assert.Equal("Meadow", scene.sceneSelect.SceneSelectScreen.ViewingPage);
		PlayerLoop.Run(1.2f);
		Assert.Equal("Castle", scene.sceneSelect.SceneSelectScreen.ViewingPage);

		PlayerLoop.Run(3f);
		scene.sceneSelect.ToggleAutoPlayOn(false);
		scene.russian.onClick.Invoke();
		// Back to Meadow with autoplay off: the Russian clip plays and the narration volume of 0.4
		// set earlier holds.
		Tap(scene.back);
		Assert.Equal("privet", Source("Narration").clip.name);
		Assert.True(Source("Narration").isPlaying);
		Assert.Equal(0.4f, Source("Narration").volume, 3);
	}

	[Fact]
	public void UnpaidAPaidPageOffersThePurchaseAndTheGrantedFullVersionUnlocksIt()
	{
		var scene = Open("Castle");
		var castle = scene.tiles[3];
		var popUp = scene.popUps.purchasePopUp;
		string Overlay(TransitionTilesView tile) => tile.transform.Find("grayPanel").GetComponent<Image>().sprite.name;
		// Free tiles show the "frame" overlay and paid ones show "filter".
		Assert.Equal(new[] { "frame", "filter" }, new[] { Overlay(scene.tiles[1]), Overlay(castle) });

		Tap(scene.forward);
		// Castle's clone appears, but the purchase pop-up only fades in over the next two seconds.
		Tap(scene.forward, 2.2f);
		Assert.Equal("Castle", Shown());
		Assert.Equal(0f, popUp.alpha);
		PlayerLoop.Run(2f);
		Assert.Equal(1f, popUp.alpha);
		Assert.Equal(2, starts);	// the paid page never started
		// Title and Meadow started and Castle never did, so last-seen stays Meadow.
		Assert.Equal("Meadow", PlayerPrefs.GetString("SceneSelect-LastSeen"));
		scene.noThanks.onClick.Invoke();	// no menu open: to the title page
		PlayerLoop.Run(3f);
		Assert.Equal(0f, popUp.alpha);
		Assert.Equal("Title", Shown());

		Tap(scene.menu, 0.1f);
		// With the menu open, a paid tile opens the pop-up at once.
		castle.GetComponent<Button>().onClick.Invoke();
		Assert.Equal(1f, popUp.alpha);
		scene.noThanks.onClick.Invoke();	// a menu is open: the page stays
		PlayerLoop.Run(3f);
		Assert.Equal(0f, popUp.alpha);
		Assert.Equal(3, starts);

		// Once the full version is granted and announced, the paid tile loses its filter and the
		// buy button hides.
		InAppPurchaseHandler.instance.TestSetFullVersion(true);
		Events.instance.Raise(new FullVersionPurchasedEvent());
		Assert.Equal("frame", Overlay(castle));
		Assert.False(scene.buy.gameObject.activeSelf);
	}

	[Fact]
	public void ForwardTurnsTheRenderedPageOverTwoSecondsBeforeTheNextLoadsBackAndTilesDoNot()
	{
		var scene = Open();
		int turned = 0;
		Events.instance.AddListener<PageTurnedEvent>(e => turned++);
		var turn = scene.pageTurn;

		for (int round = 1; round <= 2; round++)
		{
			scene.forward.SendMessage("OnMouseDown");
			PlayerLoop.Run(1f);
			// The renders count stays at round, so this second tap starts no new turn.
			scene.forward.SendMessage("OnMouseDown");	// a tap during the turn is let go
			Assert.Equal(round, scene.pageTurn.renderCamera.renders);
			Assert.True(turn.IsRotating() && turn.GetComponent<MeshMorpher>().enabled && turn.GetComponent<MeshRenderer>().enabled);
			Assert.NotEqual(Quaternion.identity, turn.transform.rotation);
			// PageTurnedEvent fires only when the turn ends, about two seconds after the tap.
			Assert.Equal(round - 1, turned);
			PlayerLoop.Run(1.2f);
			Assert.False(turn.IsRotating() || turn.GetComponent<MeshRenderer>().enabled);
			Assert.Equal(Quaternion.identity, turn.transform.rotation);
			Assert.Equal(round, turned);
			Assert.Equal(round == 1 ? "Meadow" : "Castle", Shown());
			PlayerLoop.Run(1.5f);
		}
		Tap(scene.back);
		scene.tiles[0].GetComponent<Button>().onClick.Invoke();
		PlayerLoop.Run(3f);
		Assert.Equal("Title", Shown());
		// Back and tile taps load pages without a turn, so turned stays 2.
		Assert.Equal(2, turned);
	}

	[Fact]
	public void ALateRenderComesAFewFramesAfterEachRequestThenItsCallback()
	{
		var turn = Open().pageTurn;
		turn.gameObject.SetActive(true);
		int renders = turn.renderCamera.renders, done = 0;
		for (int i = 1; i <= 5; i++)
		{
			turn.RenderLate(() => done++);
			PlayerLoop.Step(0.1f);
			// One step after the request, no render has happened yet. Within a second it renders
			// once and runs the callback.
			Assert.Equal(renders + i - 1, turn.renderCamera.renders);
			PlayerLoop.Run(1f);
			Assert.Equal(renders + i, turn.renderCamera.renders);
			Assert.Equal(i, done);
		}
	}

	[Fact]
	public void WithGamesOffForwardAndBackSkipOneGamePage()
	{
		var scene = Open();
		scene.sceneSelect.SceneSelectScreen.GamesDisabled = true;
		// Forward from Title skips Meadow to Castle. Back from Castle skips Meadow to Title, and a
		// second back wraps to Castle.
		scene.tiles[1].TransitionTiles.IsGame = true;	// Meadow
		Tap(scene.forward);
		Assert.Equal("Castle", Shown());
		Tap(scene.back);
		Tap(scene.back);
		Assert.Equal("Castle", Shown());
	}
}
