using System.Linq;
using boots;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs a reader of the book does, on the main scene the example builds: turning pages, menus,
// language, sound, the full-version gate and the page turn.
public class ShellTests
{
	static readonly string[] Pages = { "Title", "Meadow", "NULL", "Castle" };
	int starts;

	MainSceneObjects Open(params string[] paid)
	{
		Scene.Fresh();
		foreach (var page in Pages.Where(p => p != "NULL")) MainSceneObjects.Page(page);
		var scene = MainSceneObjects.Build(Pages, paid);
		PageEvents.instance.pageStart.Subscribe(_ => starts++);
		PlayerLoop.Run(3f);
		return scene;
	}

	static string Shown() => string.Join(",", Pages.Where(p => GameObject.Find(p + "(Clone)") != null));

	static void Tap(Component button, float seconds = 3.5f)
	{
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
		Tap(scene.forward);
		Assert.Equal("Title", Shown());
		Tap(scene.back);
		Assert.Equal("Castle", Shown());
		scene.tiles[1].GetComponent<Button>().onClick.Invoke();
		PlayerLoop.Run(3f);
		Assert.Equal("Meadow", Shown());
		Assert.Equal(6, starts);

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
		var arrow = new GameObject("Arrow", typeof(RectTransform));
		var tab = new GameObject("Tab", typeof(RectTransform));
		tab.transform.position = new Vector3(100, 0, 0);
		((RectTransform)tab.transform).sizeDelta = new Vector2(50, 10);
		var shift = new GameObject("Tabs").AddComponent<ShiftPage>();
		shift.arrow = arrow;
		shift.pageToObjectList.Add(new ShiftPage.Set { name = "SceneSelectScreen", target = tab });
		PlayerLoop.Run(0.1f);
		CanvasGroup Canvas(string screen) => GameObject.Find(screen).GetComponent<CanvasGroup>();

		Tap(scene.menu, 1.5f);
		Assert.True(ui.MenuOpen);
		Assert.True(blocker.enabled);
		Assert.Equal(new[] { 0f, 1f, 1f, 0f }, new[] { "TryAgainScreen", "SceneSelectScreen", "MainButtons", "SoundScreen" }.Select(n => Canvas(n).alpha));
		Assert.Equal(100f, arrow.transform.position.x, 3);
		Assert.Equal(50f, ((RectTransform)arrow.transform).GetWidth(), 3);

		Tap(scene.forward);	// the next page's start closes the menu
		Assert.False(ui.MenuOpen);
		Assert.False(blocker.enabled);
		Assert.Equal(0f, Canvas("SceneSelectScreen").alpha);
		Tap(scene.menu, 0.1f);
		Assert.True(ui.MenuOpen);

		string done = null;
		MenuEvents.instance.showMenuWithMessage.OnNext(System.Tuple.Create("TryAgainScreen", "You Win!", (System.Action<string>)(a => done = a)));
		var tryAgain = GameObject.Find("TryAgainScreen").GetComponent<TryAgainScreenAView>();
		Assert.Equal(1f, Canvas("TryAgainScreen").alpha);
		Assert.Equal("You Win!", tryAgain.MenuScreen.LatestCallback.message);
		tryAgain.ExecuteDoAction("again");
		Assert.Equal("again", done);

		MenuEvents.instance.showMenu.OnNext("NoSuchScreen");	// no screen: the menu counts as closed
		Assert.False(ui.MenuOpen);
		Assert.Equal(0f, Canvas("TryAgainScreen").alpha);
	}

	[Fact]
	public void AChosenLanguageReachesEveryLanguagePartAlsoThoseMadeLater()
	{
		Scene.Fresh();
		var page = MainSceneObjects.Page("Meadow");
		var sign = page.AddComponent<ObjectLanguageSwitch>();
		var label = new GameObject("Label").AddComponent<EnableOnLangView>();
		label.transform.SetParent(page.transform);
		foreach (var o in new[] { "Hello", "Privet" }) new GameObject(o).transform.SetParent(page.transform);
		sign.englishObject = label.eng = page.transform.Find("Hello").gameObject;
		sign.russianObject = label.rus = page.transform.Find("Privet").gameObject;
		MainSceneObjects.Page("Title");
		var scene = MainSceneObjects.Build(new[] { "Title", "Meadow" });
		var russianThumb = scene.tiles[0].russianThumb = new Sprite { name = "TitleRu" };	// none for Meadow
		PlayerLoop.Run(3f);
		Image Thumb(int i) => scene.tiles[i].GetComponent<Image>();
		bool On(string sign) => GameObject.Find("Meadow(Clone)").transform.Find(sign).gameObject.activeSelf;

		for (int round = 0; round < 2; round++)
		{
			scene.russian.onClick.Invoke();
			Tap(scene.forward);	// the Meadow page is made after the choice
			Assert.True(On("Privet") && !On("Hello"));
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
}
