/*
 * Covers the remaining game parts one test at a time: lensed and observed values, the object pool,
 * decorative motion on the engine clock, swipe rows and page icons, the loading screen and
 * additive pages, screenshots, objects removed on page signals, and the edit-mode tools. Each test
 * starts from Scene.Fresh and drives the engine with PlayerLoop steps and simulated input.
 * CountingTool and Receiver are small helpers that count Init calls and record messages.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The remaining parts: values seen through lenses, the object pool, scene loading, screenshots,
// swipe rows, decorative motion, self-destroy on signals and the editor tools.
public class PartsTests
{
	[Fact]
	public void LensesApplyByPriorityAndTheTokenTakesOneOff()
	{
		Scene.Fresh();
		var speed = new LensedValue<int>(10);
		var seen = new List<int>();
		// The first entry, 10, arrives before any lens is added; each later one is the result
		// after the lens set changes.
		speed.lenseChanged.Subscribe(seen.Add);
		var doubled = speed.AddLens(new Lens<int>(2, v => v * 2));
		speed.AddLens(new Lens<int>(1, v => v + 1));
		// Lower priority runs first: (10 + 1) × 2 = 22; the other order would give 21.
		Assert.Equal(22, speed.GetValue());
		doubled.Dispose();
		// 10 on subscribe, 20 with the doubling, 22 with both, 11 once the doubling token is
		// disposed.
		Assert.Equal(new[] { 10, 20, 22, 11 }, seen);
		var pair = new LensedValue<int[]>(new[] { 1, 1 });	// cloneable: each read copies it before the lenses
		// This lens changes the array in place.
		var doubleFirst = pair.AddLens(new Lens<int[]>(0, a => { a[0] *= 2; return a; }));
		Assert.Equal(new[] { 2, 1 }, pair.GetValue());
		// A second read is still {2, 1}; the doubling does not pile up on the stored base.
		Assert.Equal(new[] { 2, 1 }, pair.GetValue());
		doubleFirst.Dispose();
		Assert.Equal(new[] { 1, 1 }, pair.GetValue());

		int polled = 0, changes = 0;
		// Polls the lambda, so the change only has to be seen in the captured variable.
		var watch = new ObserveValue<int>(() => polled);
		watch.OnChange.Subscribe(_ => changes++);
		watch.EveryFrame();
		PlayerLoop.Step(0.1f);
		polled = 3;
		PlayerLoop.Step(0.1f);
		// The value stays 3 for two frames, yet it counts as one change.
		PlayerLoop.Step(0.1f);
		watch.Dispose();
		polled = 4;
		// Polling ended with Dispose, so the change to 4 goes unseen.
		PlayerLoop.Step(0.1f);
		Assert.Equal(1, changes);
	}

	[Fact]
	public void PoolSpawnsFreeInstancesAndACollisionKillTakesOneBack()
	{
		Scene.Fresh();
		var prefab = new GameObject("Rock");
		// poolManaged and destroyOnHit together send a hit instance back to the pool instead of
		// destroying it.
		prefab.AddComponent<MsgOnCollide>().poolManaged = true;
		prefab.GetComponent<MsgOnCollide>().destroyOnHit = true;
		PoolManager.imParent = Scene.Add<PoolManager>("Pools").transform;
		// Two instances are prepared for this prefab.
		PoolManager.AddList(new List<Transform> { prefab.transform }, 2);
		var a = PoolManager.Spawn(prefab.transform);
		var b = PoolManager.Spawn(prefab.transform);
		var c = PoolManager.Spawn(prefab.transform);
		// A third spawn past the two prepared grows RockPool to three children.
		Assert.Equal(3, PoolManager.imParent.Find("RockPool").childCount);
		Assert.True(a.gameObject.activeSelf && b != a && c != b);

		var goat = Scene.Add<Receiver>("Goat");
		// The collision reaches Receiver.OnHit and the trigger reaches Receiver.OnTrig, both
		// carrying the string OnHit, as the expected list shows.
		a.SendMessage("OnCollisionEnter2D", new Collision2D(goat.gameObject.AddComponent<BoxCollider2D>()));
		a.SendMessage("OnTriggerEnter2D", goat.GetComponent<BoxCollider2D>());
		Assert.Equal(new[] { "hit OnHit", "trig OnHit" }, goat.heard);
		Assert.False(a.gameObject.activeSelf);
		// The instance taken back is the one handed out next.
		Assert.Same(a, PoolManager.Spawn(prefab.transform));
	}

	[Fact]
	public void DecorationsMoveFadeAndReparentOnTheEngineClock()
	{
		Scene.Fresh();
		var sparkle = Scene.Add<UnityEngine.UI.Image>("Sparkle");
		var show = sparkle.gameObject.AddComponent<ParticleShow>();
		// rotFactor 90 per second over the 12 frames of 0.125 s before the checks, i.e. 1.5 s,
		// gives the 135° z angle asserted below.
		show.shift = 1f; show.rotFactor = 90f; show.offset = 0.5f;
		var dancer = Scene.Add<RandomPos>("Dancer");
		dancer.anim = dancer.gameObject.AddComponent<Animator>();
		// One animation length equals one step.
		dancer.animLen = 0.125f;
		dancer.transform.localPosition = new Vector3(100, 5, 0);
		var strip = Scene.Add<UVTranslate>("Strip");
		// One unit per frame with the end at x = 3; the row only ever shows 0, 1 and 2.
		strip.ammount = 1f;
		strip.end = new GameObject("End").transform;
		strip.end.localPosition = new Vector3(3, 0, 0);
		var shelf = new GameObject("Shelf").transform;
		var moved = Scene.Add<ChangeParentOnStart>("Moved");
		// After the first frame, the object sits under the shelf and is switched off.
		moved.parentToChangeTo = shelf; moved.alsoDisable = true;
		var zero = Scene.Add<SetLocalZero>("Zero");
		zero.transform.localPosition = Vector3.one;
		zero.set = true;

		var cart = new GameObject("Cart").transform;
		var lamp = Scene.Add<Light>("Lamp", cart);
		var path = lamp.gameObject.AddComponent<MoveAlongPath>();
		path.time = 1.375f;	// the first leg ends on the frame the colour is read
		// A single waypoint at x = 10; the expected end is the cart, the lamp's parent, at (10, 0,
		// 0), with the colour still red.
		path.waypoints.Add(new GameObject("A").transform); path.waypoints[0].position = new Vector3(10, 0, 0);
		path.colorList.Add(Color.red);
		path.colorList.Add(new Color(0, 0, 1));
		var runner = Scene.Add<StagerAnim>("Runner");
		runner.range = 0f; runner.time = 1f;
		runner.xGeo = new GameObject("Goal"); runner.xGeo.transform.position = new Vector3(8, 0, 0);
		var logo = Scene.Add<TMPro.TextMeshPro>("Logo");
		logo.fontSharedMaterial = new Material();
		// 0.5 per frame over the 12 frames before the check gives the face texture offset of 6.
		logo.gameObject.AddComponent<TMProUV>().ammount = 0.5f;
		logo.GetComponent<TMProUV>().m_textMeshPro = logo;
		var cloud = Scene.Add<MoveConstant>("Cloud");
		Scene.Add<Camera>("Camera").orthographicSize = 4.5f;
		var bell = Scene.Add<Element>("Bell");
		bell.gameObject.AddComponent<RegisterElement>();
		// The mouse at (1024, 384) on a 1024×768 screen is right edge, mid height; through the
		// orthographic camera of size 4.5 that is world x = 4.5 × 1024/768 = 6, y = 0, where the
		// goat ends, and the click plays the element registered as Bell.
		var goat = Scene.Add<MoveWithClick>("Goat");
		goat.elementToPlay = "Bell";

		PlayerLoop.Step(0.125f);
		Assert.Equal(AnimatorRecorderMode.Playback, dancer.anim.recorderMode);
		Assert.True(moved.transform.parent == shelf && !moved.gameObject.activeSelf);
		Assert.Equal(Vector3.zero, zero.transform.localPosition);
		Screen.width = 1024; Screen.height = 768;
		// Screen size and mouse are set after the first frame, so every later frame sees the held
		// click.
		Input.mousePosition = new Vector3(1024, 384, 0);
		Input.SetMouseButton(0, true);
		var stripX = new HashSet<float>();
		for (int i = 0; i < 11; i++) { PlayerLoop.Step(0.125f); stripX.Add(strip.transform.localPosition.x); }
		Assert.Equal(new Vector3(3, 0, 0), runner.transform.position);
		Assert.Equal(new Vector3(10, 0, 0), cart.position);
		Assert.True(lamp.color.r == 1f && lamp.color.g < 0.05f && lamp.color.b < 0.05f);
		Assert.Equal(6f, logo.fontSharedMaterial.GetTextureOffset("_FaceTex").x, 3);
		Assert.Equal(-4f * 1.5f, cloud.transform.position.x, 3);
		Assert.Equal(new Vector3(6, 0, 0), goat.transform.position);
		Assert.True(bell.isPlaying);
		Assert.Equal(0f, sparkle.canvasRenderer.GetAlpha(), 2);
		Assert.Equal(135f, sparkle.transform.eulerAngles.z, 1);
		PlayerLoop.Run(1f, 0.125f);
		Assert.Equal(1f, sparkle.canvasRenderer.GetAlpha(), 2);
		// The dancer records in Playback after the first frame and has switched to Offline a
		// second later.
		Assert.Equal(AnimatorRecorderMode.Offline, dancer.anim.recorderMode);
		Assert.InRange(dancer.transform.localPosition.x, -150f, 350f);
		Assert.NotEqual(100f, dancer.transform.localPosition.x);
		Assert.Equal(5f, dancer.transform.localPosition.y);
		Assert.Equal(new HashSet<float> { 0, 1, 2 }, stripX);
	}

	[Fact]
	public void ADraggedRowSnapsToTheNearestIndexAndAToggleScrollsTheIcons()
	{
		Scene.Fresh();
		var snap = Scene.Add<SnapPosition>("Row");
		for (int i = 0; i < 4; i++) new GameObject("Tile" + i).transform.SetParent(snap.transform);
		// Tiles 200 apart; the row's x is a negative multiple of 200 per index.
		snap.space = 200f; snap.isPosPositive = true;
		snap.sound = Scene.Add<Element>("Click");
		snap.gameObject.AddComponent<MenuSwipeRedux>();
		var picked = new List<int>();
		// The using disposes the subscription when the test ends.
		using var _ = SnapPosition.indexSelected.Subscribe(picked.Add);
		PlayerLoop.Step(0.1f);
		Input.mousePosition = new Vector3(500, 0, 0);
		Input.SetMouseButton(0, true);
		// Pressing at 500 and dragging to 50 moves the row by −450; −450/200 = 2.25, so it snaps
		// to index 2 at −400.
		foreach (var x in new[] { 500, 300, 50 }) { Input.mousePosition = new Vector3(x, 0, 0); PlayerLoop.Step(0.1f); }
		Input.SetMouseButton(0, false);
		PlayerLoop.Step(0.1f);
		Input.mousePosition = Vector3.zero;
		PlayerLoop.Run(0.3f);
		Assert.Equal(-400f, snap.transform.localPosition.x, 2);
		// The row passes index 1 on its way to 2, so each index is published.
		Assert.Equal(new[] { 0, 1, 2 }, picked.Distinct());
		Assert.True(snap.sound.isPlaying);
		var row = snap.transform;
		Input.mousePosition = new Vector3(80, 0, 0);	// released: moving the pointer leaves the row
		PlayerLoop.Step(0.1f);
		Assert.Equal(-400f, row.localPosition.x, 2);
		// Once the row is destroyed, a new press and drag leave the old transform where it was.
		Object.Destroy(snap.gameObject);
		PlayerLoop.Step(0.1f);
		Input.SetMouseButton(0, true);
		foreach (var x in new[] { 80, 300 }) { Input.mousePosition = new Vector3(x, 0, 0); PlayerLoop.Step(0.1f); }
		Input.SetMouseButton(0, false);
		Assert.Equal(-400f, row.localPosition.x, 2);

		var icons = Scene.Add<ScrollPageIcons>("Icons");
		icons.space = 100f;
		var toggle = Scene.Add<UnityEngine.UI.Toggle>("Page3");
		var pageToggle = toggle.gameObject.AddComponent<PageToggle>();
		pageToggle.scrollPageIcons = icons; pageToggle.index = 3;
		// Turning on page 3 scrolls the icons to 3 × −100.
		toggle.isOn = true;
		PlayerLoop.Run(0.3f);
		Assert.Equal(-300f, icons.transform.localPosition.x, 2);
		var first = Scene.Add<UnityEngine.UI.Toggle>("Page1").gameObject.AddComponent<PageToggle>();
		first.scrollPageIcons = icons; first.index = 1;
		// TurnOn on page 1 scrolls back to −100.
		first.TurnOn();
		PlayerLoop.Run(0.3f);
		Assert.Equal(-100f, icons.transform.localPosition.x, 2);
	}

	[Fact]
	public void TheLoadingBarLetsTheMenuInWhenItsTweenEndsAndPagesLoadOnce()
	{
		Scene.Fresh();
		Application.RegisterLevel("MainMenu", () => new GameObject("Menu"));
		Application.RegisterLevel("Page2", () => new GameObject("Page2Root"));
		// Only loads made after this count are checked.
		int loadedBefore = Application.loadedLevels.Count;
		var screen = new GameObject("Loading");
		// Kept inactive until every part is added, then switched on together.
		screen.SetActive(false);
		var load = screen.AddComponent<GameLoad>();
		load.img = new GameObject("Bar").transform;
		load.start = new GameObject("Start").transform;
		load.end = new GameObject("End").transform;
		// The bar runs from Start to End at x = 100; after 0.4 s it is partway.
		load.end.localPosition = new Vector3(100, 0, 0);
		screen.AddComponent<TextMeshBuild>();
		screen.AddComponent<FakeStartEvent>();
		var rain = new GameObject("Rain", typeof(AudioSource), typeof(SoundElement), typeof(PlayElementOnPageStart)).GetComponent<AudioSource>();	// starts after FakeStartEvent
		rain.clip = AudioClip.Create("rain", 30);
		int starts = 0;
		PageEvents.instance.pageStart.Subscribe(_ => starts++);
		Events.instance.AddListener<PageStartEvent>(_ => starts++);
		screen.SetActive(true);
		var pageLoader = new GameObject("PageLoader");
		pageLoader.SetActive(false);
		pageLoader.AddComponent<LoadPageAdditive>().page = "Page2";
		pageLoader.SetActive(true);
		Object.Instantiate(pageLoader);

		PlayerLoop.Run(0.4f, 0.1f);
		Assert.InRange(load.img.localPosition.x, 1f, 89f);
		Assert.True(rain.isPlaying);
		Assert.Null(GameObject.Find("Menu"));
		// By 0.8 s the bar's tween has ended, the menu is loaded and the loading screen is gone.
		PlayerLoop.Run(0.4f, 0.1f);
		Assert.NotNull(GameObject.Find("Menu"));
		Assert.Null(GameObject.Find("Loading"));
		Assert.Equal(new[] { "Page2", "MainMenu" }, Application.loadedLevels.Skip(loadedBefore).Where(l => l == "Page2" || l == "MainMenu"));
		// Three loads in all, of which Page2 and MainMenu are two, in that order.
		Assert.Equal(3, Application.loadedLevels.Count - loadedBefore);
		// Each of the two subscribers ran once, so one page start was raised.
		Assert.Equal(2, starts);
	}

	[Fact]
	public void TickingTakeShotWritesTheCurrentPageAndLanguageScreenshotAndThePagePhotoClearsStickers()
	{
		Scene.Fresh();
		// The sticker is a child of the Title page, which the checks find as Title(Clone).
		Scene.Add<DestroyOnPostPhoto>("Sticker", MainSceneObjects.Page("Title").transform);
		MainSceneObjects.Page("Barrels");
		var scene = MainSceneObjects.Build(new[] { "Title", "Barrels" });
		var shot = Scene.Add<TakeScreenshot>("Camera");
		// Platform prefix ipad and a size scale of 2 shape the file name and image size checked
		// below.
		shot.forPlatform = "ipad"; shot.sizeScale = 2;
		// Three seconds let the first page load.
		PlayerLoop.Run(3f);
		Assert.NotNull(GameObject.Find("Title(Clone)/Sticker"));
		scene.forward.SendMessage("OnMouseDown");	// the page turn takes the page's photo
		PlayerLoop.Step(0.1f);
		Assert.NotNull(GameObject.Find("Title(Clone)"));
		Assert.Null(GameObject.Find("Title(Clone)/Sticker"));

		PlayerLoop.Run(3f);
		// With Russian chosen, the file name ends in Russian.
		scene.russian.onClick.Invoke();
		shot.takeShot = true;
		PlayerLoop.Step(0.1f);
		var png = new Texture2D(2, 2);
		// The name joins platform, page and language: ipad, Barrels, Russian.
		Assert.True(png.LoadImage(System.IO.File.ReadAllBytes("ipadBarrelsRussian.png")));
		System.IO.File.Delete("ipadBarrelsRussian.png");
		Assert.Equal((Screen.width * 2, Screen.height * 2), (png.width, png.height));
		// takeShot turns itself off after one shot.
		Assert.False(shot.takeShot);
	}

	[Fact]
	public void ObjectsGoOnAForwardOrBackPressAndWhenTheUploadScreenShows()
	{
		Scene.Fresh();
		Scene.Add<DestroyOnUplaoding>("Spinner", MainSceneObjects.Page("Title").transform);
		MainSceneObjects.Page("Meadow");
		var scene = MainSceneObjects.Build(new[] { "Title", "Meadow" });
		var hint = Scene.Add<DestroyOnPageTurn>("SwipeHint");
		PlayerLoop.Run(3f);
		scene.tiles[1].GetComponent<UnityEngine.UI.Button>().onClick.Invoke();	// the next page uploads; no Forward or Back press
		PlayerLoop.Step(0.1f);
		Assert.NotNull(GameObject.Find("Title(Clone)"));
		Assert.Null(GameObject.Find("Title(Clone)/Spinner"));
		// Unity's object truth test: the hint has not been destroyed.
		Assert.True(hint.gameObject);
		PlayerLoop.Run(3f);
		scene.back.SendMessage("OnMouseDown");
		PlayerLoop.Step(0.1f);
		// The Back press destroys the page-turn hint.
		Assert.False(hint.gameObject);
	}

	[Fact]
	public void EditorToolsBuildSoundObjectsFromDroppedClipsClearSettingsAndInitialiseOnce()
	{
		Scene.Fresh();
		// The tools run in edit mode; finally restores play mode even if an assertion fails.
		Application.isPlaying = false;
		try
		{
			var adder = Scene.Add<SoundAdder>("Page1");
			adder.addEnglishNarration = AudioClip.Create("p1en", 3f);
			adder.addRussianNarration = AudioClip.Create("p1ru", 4f);
			adder.addBackgroundSound = AudioClip.Create("RainLoop", 10f);
			adder.addBackgroundMusic = AudioClip.Create("Theme", 60f);
			adder.addNormalSound = AudioClip.Create("Thunderstorm", 2f);
			var builderObject = new GameObject("Page2");
			builderObject.SetActive(false);
			// Built inactive so the clips are set before the object turns on with initOnAwake.
			var builder = builderObject.AddComponent<SoundBuilder>();
			builder.initOnAwake = true;
			builder.ambiance = AudioClip.Create("Wind", 10f);
			builder.englishNar = AudioClip.Create("p2en", 5f);
			builder.rusNar = AudioClip.Create("p2ru", 6f);
			builderObject.SetActive(true);
			var tool = Scene.Add<CountingTool>("Tool");
			var button = Scene.Add<UnityEngine.UI.Button>("Play");
			Scene.Add<AttachButtonListeners>("Attach").attach = true;
			// A saved preference that the clearing tool must remove.
			PlayerPrefs.SetInt("SceneSelect-LastSeen", 3);
			Scene.Add<ClearPlayerPrefs>("Prefs").clearPlayerPrefs = true;
			PlayerLoop.Step(0.1f);
			PlayerLoop.Step(0.1f);
			// Two more direct Update calls; the assertions below still expect the clips emptied
			// and a Narration child found.
			builder.Update();
			builder.Update();

			var narration = adder.transform.Find("Narration").GetComponent<PlaySoundOnPageStart>();
			Assert.Equal(("p1en", "p1ru", SoundType.Narration), (narration.EnglishClip.name, narration.RussianClip.name, narration.soundType));
			Assert.NotNull(narration.GetComponent<DetectAudioLenght>());
			var rain = adder.transform.Find("RainBackgroundSound");
			// Background sound is looped at volume 0.57 as SFX.
			Assert.Equal((true, 0.57f, SoundType.SFX), (rain.GetComponent<AudioSource>().loop, rain.GetComponent<AudioSource>().volume, rain.GetComponent<SoundElement>().soundType));
			Assert.NotNull(rain.GetComponent<PlayElementOnPageStart>());
			Assert.Equal(SoundType.Music, adder.transform.Find("ThemMusic").GetComponent<SoundElement>().soundType);
			Assert.Equal("Thunderstorm", adder.transform.Find("ThundeSound").GetComponent<AudioSource>().clip.name);
			// Each dropped clip is cleared once its object is built.
			Assert.Null(adder.addEnglishNarration ?? adder.addBackgroundSound ?? adder.addNormalSound);

			var wind = builder.transform.Find("Wind_BG");
			Assert.Equal(("Ambiance", true), (wind.tag, wind.GetComponent<SoundElement>().lowerVolumeDuringNarration));
			Assert.True(builder.ambianceExists);
			var told = builder.transform.Find("Narration").GetComponent<PlaySoundOnPageStart>();
			Assert.Equal(("p2en", "p2ru"), (told.EnglishClip.name, told.RussianClip.name));
			Assert.Null(builder.englishNar ?? builder.rusNar ?? builder.ambiance);

			Assert.False(PlayerPrefs.HasKey("SceneSelect-LastSeen"));
			Assert.Equal(1, tool.inits);
			// Attach was ticked and two frames ran, yet the button has exactly one listener.
			Assert.Single(button.GetComponents<ButtonListener>());
		}
		finally { Application.isPlaying = true; }
	}

	/// <summary>
	/// Counts Init calls, then runs the base Init.
	/// </summary>
	class CountingTool : EditModeBase
	{
		public int inits;
		public override void Init() { inits++; base.Init(); }
	}

	/// <summary>
	/// Records every OnHit and OnTrig message with its data, in order.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public List<string> heard = new List<string>();
		void OnHit(string data) => heard.Add("hit " + data);
		void OnTrig(string data) => heard.Add("trig " + data);
	}
}
