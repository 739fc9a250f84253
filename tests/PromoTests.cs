/*
 * Tests the cross-promotion code against local files. The constructor resets the scene, the
 * info-panel event hub and the list of opened URLs. It writes the promotion JSON to a temp folder
 * and points CrossConnect's static list and image addresses at file URIs, so every fetch reads
 * from disk. Each test then writes the PNGs it needs, builds components, advances simulated time
 * with PlayerLoop and checks the result. Images must be written before Connect or a loader wakes,
 * because the tests expect the fetch to run during that first simulated time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using boots;
using king;
using TMPro;
using UnityEngine;
using Xunit;

// Other apps: the promotion list and images (files the tests write), the carousel, the info panel with
// its install tap, and the links that open the stores.
public class PromoTests : IDisposable
{
	/// <summary>
	/// Prefix of every store link in Promos, used to build the expected URLs.
	/// </summary>
	const string Store = "http://127.0.0.1/store/";
	// "robin" is this app; the mole's image is not on the server; the owl is not in use.
	const string Promos = @"[
{""_id"":""a"",""title"":""Robin"",""sys_name"":""robin"",""use"":true},
{""_id"":""b"",""title"":""Star Fox"",""desc"":""A fox in space"",""ruTitle"":""Звёздный лис"",""ruDesc"":""Лис в космосе"",""sys_name"":""star_fox"",""urlItunes"":""http://127.0.0.1/store/fox-ios"",""urlGplay"":""http://127.0.0.1/store/fox-android"",""use"":true},
{""_id"":""c"",""title"":""Mole"",""desc"":""A mole digs"",""sys_name"":""mole"",""urlItunes"":""http://127.0.0.1/store/mole-ios"",""use"":true},
{""_id"":""d"",""title"":""Owl"",""sys_name"":""owl"",""use"":false}]";

	/// <summary>
	/// Shared by all tests; images sit in Img, each file named exactly by its sys_name with no
	/// extension.
	/// </summary>
	static readonly string Dir = Path.Combine(Path.GetTempPath(), "promo-tests");
	static readonly string Img = Path.Combine(Dir, "img");

	/// <summary>
	/// xUnit makes a new instance for each test, so this reset runs before every test.
	/// </summary>
	public PromoTests()
	{
		Scene.Fresh();
		InfoDisplay.evt = new InfoDisplay.Evts();
		Application.openedUrls.Clear();
		Directory.CreateDirectory(Img);
		// A mole image left by the tile test would otherwise make the first test's mole sprite
		// non-null.
		foreach (var f in Directory.GetFiles(Img)) File.Delete(f);
		// Removes files saved under persistentDataPath by earlier tests, keyed by sys_name, so no
		// earlier test's saved state reaches the next one.
		foreach (var sys in new[] { "star_fox", "mole" })
			File.Delete(Path.Combine(Application.persistentDataPath, sys));
		File.WriteAllText(Path.Combine(Dir, "list.json"), Promos);
		// AbsoluteUri of a local path is a file URI, so the list is read from the file written
		// just above.
		CrossConnect._promoList = new Uri(Path.Combine(Dir, "list.json")).AbsoluteUri;
		CrossConnect._promoImgs = new Uri(Img + "/").AbsoluteUri;
	}

	/// <summary>
	/// Replaces the hub so subscriptions a test made, which write into its locals, are not kept
	/// past the test.
	/// </summary>
	public void Dispose() => InfoDisplay.evt = new InfoDisplay.Evts();

	/// <summary>
	/// The image is 2 pixels high and its width marks which file was loaded: 3 for star_fox and 4
	/// for mole in these tests.
	/// </summary>
	static void Png(string sys, int width) => File.WriteAllBytes(Path.Combine(Img, sys), new Texture2D(width, 2).EncodeToPNG());

	static CrossConnect Connect()
	{
		var go = new GameObject("CrossConnect");
		// Adding the component while inactive lets loadImagesFromNet be set before Unity wakes it
		// on SetActive(true).
		go.SetActive(false);
		var cc = go.AddComponent<CrossConnect>();
		cc.loadImagesFromNet = true;
		go.SetActive(true);
		return cc;
	}

	/// <summary>
	/// Of the four entries, avail keeps star_fox and mole. The owl is not in use and robin is
	/// excluded as this app, so GetPromo finds no robin. The mole has no image, so imgAvail stays
	/// false.
	/// </summary>
	[Fact]
	public void TheListKeepsTheOtherAppsInUseAndFetchesTheirImages()
	{
		Png("star_fox", 3);
		var cc = Connect();
		Scene.Add<DynamicDataManager>("Key").systemKey = "star_fox";
		PlayerLoop.Run(0.5f);

		Assert.Equal(Promos, PlayerPrefs.GetString(CrossConnect._rawJson));
		Assert.Empty(Scene.Add<CrossDataControll>("Catalogue").RequestUnFiltered());	// the catalogue saved no list of its own
		Assert.Equal(4, cc.pData.Count);
		Assert.Equal(new[] { "star_fox", "mole" }, cc.avail.Select(p => p.sys_name));
		var fox = cc.GetPromo("star_fox");
		Assert.Equal(new[] { "A fox in space", "Звёздный лис", Store + "fox-android" }, new[] { fox.desc, fox.ruTitle, fox.urlGplay });
		Assert.Same(fox, DynamicDataManager.GetData());
		Assert.Equal(3, fox.spriteImg.texture.width);
		Assert.Null(cc.GetPromo("mole").spriteImg);
		Assert.False(cc.imgAvail);
		Assert.Throws<InvalidOperationException>(() => cc.GetPromo("robin"));
	}

	/// <summary>
	/// Reads the private isNew field by reflection, since the test has no public way to see it.
	/// </summary>
	static bool IsNew(PromoData p) => (bool)typeof(PromoData).GetField("isNew", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p);

	/// <summary>
	/// Prefs on a promotion with texts not seen before marks it new. A second one with the same
	/// texts is not new, and changing title and desc makes it new again.
	/// </summary>
	[Fact]
	public void APromotionIsNewUntilItsImageIsSavedThenWhenItsTextsChange()
	{
		Png("star_fox", 3);
		var entry = new Dictionary<string, object> { { "title", "Star Fox" }, { "desc", "A fox" }, { "sys_name", "star_fox" }, { "use", true } };
		var first = new PromoData(entry);
		first.Prefs();
		PlayerLoop.Run(0.3f);
		Assert.True(IsNew(first));
		Assert.Equal(3, first.spriteImg.texture.width);

		var same = new PromoData(entry);
		same.Prefs();
		Assert.False(IsNew(same));
		entry["title"] = "Star Fox 2";
		entry["desc"] = "Two foxes";
		var changed = new PromoData(entry);
		changed.Prefs();
		Assert.True(IsNew(changed));
	}

	[Fact]
	public void ATappedTileCentresItselfDimsTheOthersAndBecomesCurrent()
	{
		Png("star_fox", 3);
		Png("mole", 4);
		Connect();
		var tile = new GameObject("PromoTile");
		tile.SetActive(false);
		tile.AddComponent<SpriteRenderer>();
		var center = tile.AddComponent<CenterItem>();
		center.dullColor = Color.gray;
		center.defaultCol = Color.white;
		// The tile prefab stays inactive and is registered under the name "PromoTile".
		Resources.Register("PromoTile", tile);
		var go = new GameObject("Promos");
		go.SetActive(false);
		var loader = go.AddComponent<PromoPageLoader>();
		loader.prefab = tile;
		loader.container = new GameObject("Row").transform;
		// With tiles 10 apart, the second tile sits at x = 10, so centring it moves the container
		// to x = -10.
		loader.space = 10f;
		loader.appStore = Scene.Add<OpenAppStore>("StoreButton");
		var current = new List<string>();
		loader.currentActive.Subscribe(p => current.Add(p.sys_name));
		var desc = "";
		InfoDisplay.evt.textUpdate.Subscribe(t => desc = t);
		go.SetActive(true);
		PlayerLoop.Run(0.5f);

		var tiles = loader.container.GetComponentsInChildren<SpriteRenderer>();
		Assert.Equal(new[] { 3, 4 }, tiles.Select(t => t.sprite.texture.width));
		// The centred tile takes defaultCol and every other tile takes dullColor.
		Assert.Equal(new[] { Color.white, Color.gray }, tiles.Select(t => t.color));
		Assert.Equal("A fox in space", desc);

		var tap = Scene.Add<tk2dUIItem>("Tap");
		// A tap on the mole tile centres it, makes it current and sends its description to the
		// info panel.
		tiles[1].SendMessage("Clicked", tap);
		PlayerLoop.Run(0.6f);
		Assert.Equal(-10f, loader.container.localPosition.x, 3);
		Assert.Equal(new[] { Color.gray, Color.white }, tiles.Select(t => t.color));
		Assert.Equal(new[] { "star_fox", "mole" }, current);
		Assert.Equal("A mole digs", desc);

		// The mole has only an iTunes link, and that is the URL expected.
		loader.appStore.SendMessage("OpenStore", tap);
		Assert.Equal(new[] { Store + "mole-ios" }, Application.openedUrls);

		// The page again, the images at hand: its info panel starts after its loader.
		var again = Scene.Add<PromoPageLoader>("PromosAgain");
		again.prefab = tile;
		again.container = new GameObject("RowAgain").transform;
		again.appStore = loader.appStore;
		var info = Scene.Add<InfoDisplay>("Info");
		info.textBox = Scene.Add<TextMeshProUGUI>("Desc", info.transform);
		info.textboxContainer = info.transform;
		info.installBtn = new GameObject("Install");
		info.openBtn = new GameObject("Open");
		// The panel subscribes after its loader, yet after one step it shows the current
		// description.
		PlayerLoop.Step(0.1f);
		Assert.Equal("A fox in space", info.textBox.text);

		// The first row is gone: a tap on the new row leaves its tiles alone.
		var gone = tiles[1].gameObject;
		UnityEngine.Object.Destroy(loader.container.gameObject);
		PlayerLoop.Step(0.1f);
		again.container.GetChild(0).SendMessage("Clicked", tap);
		// The destroyed row's tile gets no iTween, so a tap on the new row touches only that row's
		// tiles.
		Assert.Null(gone.GetComponent<iTween>());
	}

	/// <summary>
	/// The panel fills its boxes from the hub's text, data, URL and sys streams. It shows Install
	/// until a URL scheme for the sys name is installed, then it shows Open.
	/// </summary>
	[Fact]
	public void TheInfoPanelShowsWhatItIsSentAndATapInstallsOrOpens()
	{
		Scene.Add<CrossDataControll>("Catalogue");
		var info = Scene.Add<InfoDisplay>("Info");
		info.textBox = Scene.Add<TextMeshProUGUI>("Desc", info.transform);
		info.titleBox = Scene.Add<TextMeshProUGUI>("Title", info.transform);
		info.kingdomTitle = Scene.Add<TextMeshProUGUI>("Kingdom", info.transform);
		info.textboxContainer = info.transform;
		var install = Scene.Add<MouseDownInstall>("Install", info.transform);
		info.installBtn = install.gameObject;
		info.openBtn = new GameObject("Open");
		PlayerLoop.Step(0.1f);

		var fox = new TaleData { title = "Star Fox", ruTitle = "Звёздный лис", kingdom = TaleData.Kingdom.Heart };
		InfoDisplay.evt.textUpdate.OnNext("A fox in space");
		InfoDisplay.evt.dataUpdate.OnNext(new CompleteTale(fox, null));
		InfoDisplay.evt.urlUpdate.OnNext(Store + "fox-ios");
		InfoDisplay.evt.sysUpdate.OnNext("star_fox");
		Assert.Equal(new[] { "A fox in space", "Star Fox", "Heart" }, new[] { info.textBox.text, info.titleBox.text, info.kingdomTitle.text });
		Assert.True(install.gameObject.activeSelf);
		Assert.False(info.openBtn.activeSelf);

		// Two presses: one released 30 px from where it went down and one released 270 px away.
		// Between them they open the store link exactly once.
		Input.mousePosition = new Vector3(100, 100);
		install.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(130, 100);
		install.SendMessage("OnMouseUp");
		install.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(400, 100);
		install.SendMessage("OnMouseUp");
		Assert.Equal(new[] { Store + "fox-ios" }, Application.openedUrls);

		// Registering "starfox" as installed makes "star_fox" show Open, and Open launches that
		// scheme.
		Application.installedUrlSchemes.Add("starfox");
		InfoDisplay.evt.sysUpdate.OnNext("star_fox");
		Assert.False(install.gameObject.activeSelf);
		Assert.True(info.openBtn.activeSelf);
		info.Open();
		Assert.StartsWith("starfox", Application.openedUrls.Last());

		// After switching to Russian, the title comes from ruTitle and the kingdom name changes
		// language.
		LanguageEvents.instance.usingLang.OnNext(Lang.Russian);
		InfoDisplay.evt.dataUpdate.OnNext(new CompleteTale(fox, null));
		Assert.Equal(new[] { "Звёздный лис", "Доброты" }, new[] { info.titleBox.text, info.kingdomTitle.text });
	}

	[Fact]
	public void LinksOpenTheStoreOfThePlatformOrTheirPage()
	{
		var rate = Scene.Add<OpenUrl>("Rate");
		rate.iosURL = Store + "ios";
		rate.androidURL = Store + "android";
		// The expected list shows that any platform other than Android, Linux here, gets the iOS
		// link.
		foreach (var platform in new[] { RuntimePlatform.IPhonePlayer, RuntimePlatform.Android, RuntimePlatform.LinuxPlayer })
		{
			Application.platform = platform;
			rate.Open();
		}
		var site = Scene.Add<OpenWebPage>("Site");
		site.url = "http://127.0.0.1/site";
		// OpenWebPage opens its url on mouse down.
		site.SendMessage("OnMouseDown");
		Assert.Equal(new[] { Store + "ios", Store + "android", Store + "ios", "http://127.0.0.1/site" }, Application.openedUrls);
	}
}
