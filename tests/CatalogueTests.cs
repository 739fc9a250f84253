/*
 * Checks the kingdom catalogue from end to end: the tale list read from a saved or downloaded JSON
 * string, tale images from a local cache or from an image folder reached by file URI, the value
 * and kingdom queries in two languages, and the screens that show them. Before each test, the
 * constructor empties the image folder, deletes the cached tale images and points the image source
 * at that folder. Both the constructor and Dispose renew the static InfoDisplay and SnapPosition
 * streams. Catalogue saves a JSON list to PlayerPrefs and adds a CrossDataControll, which reads
 * it, and KingScene wires a full set of screens around one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BaseResourceManager;
using boots;
using CatlikeCoding.TextBox;
using king;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The kingdom catalogue: tales from the saved or downloaded JSON list (files the tests write), their
// images from the cache or the image server, the queries by value and kingdom, and the screens.
public class CatalogueTests : IDisposable
{
	// Two kingdoms; one entry with a field the game does not know, one not in use.
	const string Tales = @"[
{""_id"":""1"",""title"":""Robin"",""ruTitle"":""Робин"",""desc"":""A brave bird"",""ruDesc"":""Смелая птица"",""sys_name"":""robin_hood"",""urlItunes"":""http://127.0.0.1/store/robin-ios"",""urlGplay"":""http://127.0.0.1/store/robin-android"",""tags"":""courage,friendship"",""kingdom"":""GreatFeats"",""imgVer"":2,""use"":true},
{""_id"":""2"",""title"":""Kind Cat"",""ruTitle"":""Добрый кот"",""desc"":""A kind cat"",""sys_name"":""kind_cat"",""tags"":""kindness,friendship"",""kingdom"":""Heart"",""imgVer"":1,""use"":true,""stars"":5},
{""_id"":""3"",""title"":""Old Tale"",""sys_name"":""old_tale"",""tags"":""patience"",""kingdom"":""Heart"",""imgVer"":1,""use"":false}]";

	/// <summary>
	/// All files the tests write live under the system temp folder, and Img is the folder the image
	/// source URI points at.
	/// </summary>
	static readonly string Dir = Path.Combine(Path.GetTempPath(), "catalogue-tests");
	static readonly string Img = Path.Combine(Dir, "img");

	public CatalogueTests()
	{
		Scene.Fresh();
		InfoDisplay.evt = new InfoDisplay.Evts();
		SnapPosition.indexSelected = new Subject<int>();
		Directory.CreateDirectory(Img);
		// Each test starts with no server images and no cached copies of the four tales, so any
		// cache hit comes from what that test wrote itself.
		foreach (var f in Directory.GetFiles(Img)) File.Delete(f);
		foreach (var sys in new[] { "robin_hood", "kind_cat", "old_tale", "star_fox" })
			File.Delete(Path.Combine(Application.persistentDataPath, sys));
		// The trailing slash keeps Img in the URI's path, so a tale name appended to it resolves
		// to a file inside Img.
		JsonPersistance._promoImgs = new Uri(Img + "/").AbsoluteUri;
	}

	// Leaves no tile or panel of these tests listening on the game's static streams.
	public void Dispose()
	{
		InfoDisplay.evt = new InfoDisplay.Evts();
		SnapPosition.indexSelected = new Subject<int>();
	}

	static CrossDataControll Catalogue(string json)
	{
		// Saved before the component is added, under the key the catalogue reads its list from.
		PlayerPrefs.SetString("rawJsonFromServer", json);
		return Scene.Add<CrossDataControll>("Catalogue");
	}

	/// <summary>
	/// Writes a PNG whose width marks where it came from, e.g. 3 for the server copy and 4 for
	/// Robin's stale cache.
	/// </summary>
	static void Png(string path, int width) => File.WriteAllBytes(path, new Texture2D(width, 2).EncodeToPNG());

	[Fact]
	public void SavedListBuildsTheTalesWithImagesFromTheCacheOrTheServer()
	{
		// Robin's list entry has imgVer 2 while its cached image is saved as version 1, so the
		// server copy (width 3) must win. Kind Cat's cache matches its version 1, so its cached
		// image (width 5) is used.
		Png(Path.Combine(Img, "robin_hood"), 3);
		Png(Path.Combine(Application.persistentDataPath, "robin_hood"), 4);
		PlayerPrefs.SetInt("Image Version Savedrobin_hood", 1);
		Png(Path.Combine(Application.persistentDataPath, "kind_cat"), 5);
		PlayerPrefs.SetInt("Image Version Savedkind_cat", 1);

		var catalogue = Catalogue(Tales);
		PlayerLoop.Run(0.5f);

		var tales = catalogue.RequestUnFiltered();
		// Old Tale is left out because its use flag is false.
		Assert.Equal(new[] { "robin_hood", "kind_cat" }, tales.Select(t => t.tale.sys_name));
		Assert.Equal(3, tales[0].image.texture.width);
		Assert.Equal(5, tales[1].image.texture.width);
		// The download raises Robin's saved version to 2 and replaces the cached file with the
		// server copy.
		Assert.Equal(2, PlayerPrefs.GetInt("Image Version Savedrobin_hood"));
		Assert.Equal(3, ImagePersitance.LoadImg("robin_hood").texture.width);
		// -1 is returned for a tale with no saved image version.
		Assert.Equal(-1, ImagePersitance.SavedVer("old_tale"));
	}

	[Fact]
	public void ANewListIsDownloadedCachedAndRebuilt()
	{
		var catalogue = Catalogue(Tales);
		var list = Path.Combine(Dir, "list.json");
		// Adds a fourth tale in a kingdom no other tale has, with courage as its only tag.
		var newer = Tales.Replace("]", @",{""title"":""Star Fox"",""sys_name"":""star_fox"",""tags"":""courage"",""kingdom"":""Commitment"",""use"":true}]");
		File.WriteAllText(list, newer);
		JsonPersistance._promoList = new Uri(list).AbsoluteUri;

		Scene.Add<JsonInitial>("Json");
		// JsonInitial downloads and saves the new list, but the catalogue already built keeps its
		// old list until PullUpdatedData.
		PlayerLoop.Run(0.3f);
		Assert.Equal(newer, PlayerPrefs.GetString("rawJsonFromServer"));
		Assert.Empty(catalogue.RequestKingDataList(TaleData.Kingdom.Commitment));

		catalogue.PullUpdatedData();
		PlayerLoop.Run(0.3f);
		Assert.Equal("Star Fox", catalogue.RequestKingDataList(TaleData.Kingdom.Commitment).Single().tale.title);
		// Robin and Star Fox both carry courage.
		Assert.Equal(2, catalogue.RequestDataList("courage").Count);

		// A reply that is not the list (a proxy's error page) leaves the list and the saved copy as they were.
		File.WriteAllText(list, "<html>502 Bad Gateway</html>");
		catalogue.PullUpdatedData();
		PlayerLoop.Run(0.3f);
		Assert.Equal(newer, PlayerPrefs.GetString("rawJsonFromServer"));
		Assert.Equal(2, catalogue.RequestDataList("courage").Count);
	}

	[Fact]
	public void TalesAreFoundByValueAndKingdomInEnglishAndRussian()
	{
		var catalogue = Catalogue(Tales);
		// Only friendship gets a Russian value, so the other tags keep their English text.
		catalogue.translatedValues.Add(new TransValues { engValue = "friendship", rusValue = "дружба" });

		// Tags come out sorted and without duplicates. Patience comes only from Old Tale, so tales
		// whose use flag is false still add their tags.
		Assert.Equal(new[] { "courage", "friendship", "kindness", "patience" }, catalogue.GenerateTagList());
		Assert.Equal(2, catalogue.RequestDataList("friendship").Count);
		Assert.Equal("kind_cat", catalogue.RequestKingDataList(TaleData.Kingdom.Heart).Single().tale.sys_name);
		Assert.Equal("friendship", catalogue.TranslateString("friendship"));
		Assert.Equal("Heart", catalogue.GetKingdomText(TaleData.Kingdom.Heart));

		// Switching the language on the static stream changes the translations and what the value
		// queries accept: the Russian value finds tales, and the English courage finds none.
		LanguageEvents.instance.usingLang.OnNext(Lang.Russian);
		Assert.Equal("дружба", catalogue.TranslateString("friendship"));
		Assert.Equal(2, catalogue.RequestDataList("дружба").Count);
		Assert.Empty(catalogue.RequestDataList("courage"));
		Assert.Equal("Доброты", catalogue.GetKingdomText(TaleData.Kingdom.Heart));
		Assert.Equal("Побед", catalogue.GetKingdomText(TaleData.Kingdom.GreatFeats));
	}

	[Fact]
	public void NothingSavedGivesAnEmptyCatalogue()
	{
		var catalogue = Scene.Add<CrossDataControll>("Catalogue");
		Assert.Empty(catalogue.RequestUnFiltered());
		Assert.Empty(catalogue.GenerateTagList());
	}

	// The king screens as a scene holds them: the front with the kingdom buttons, the tale list with its
	// snapping row and the info panel, the value list, and the info page.
	class KingScene
	{
		public ScreenChange change;
		public InfoKingdom kingdoms;
		public SpawnTaleTiles tiles;
		public SpawnValues values;
		public InfoDisplay info;
		public InfoPageSet about;
		public ParticleSystem sparkles;

		/// <summary>
		/// Builds the screens under an inactive canvas and activates it only once every reference
		/// is set. One frame then runs their start-up.
		/// </summary>
		public KingScene()
		{
			Png(Path.Combine(Img, "robin_hood"), 3);
			var crossData = Catalogue(Tales);
			var canvas = new GameObject("Canvas");
			canvas.SetActive(false);
			change = Scene.Add<ScreenChange>("Screens", canvas.transform);
			change.particlePlayer = Scene.Add<ParticlePlayer>("Sparkles", canvas.transform);
			sparkles = Scene.Add<ParticleSystem>("Burst", change.particlePlayer.transform);
			var roots = new Dictionary<string, Transform>();
			foreach (var name in new[] { "KingFront", "TileList", "ValueList", "Info" })
			{
				roots[name] = Scene.Add<CanvasGroup>(name, canvas.transform).transform;
				// Only KingFront starts active and is marked firstShown.
				roots[name].gameObject.SetActive(name == "KingFront");
				change.dataList.Add(new ScreenChange.ScreenData { screenRoot = roots[name].gameObject, name = name, firstShown = name == "KingFront" });
			}
			var click = Scene.Add<Element>("Click", canvas.transform);

			kingdoms = roots["KingFront"].gameObject.AddComponent<InfoKingdom>();
			kingdoms.change = change;
			kingdoms.canvasGroup = kingdoms.GetComponent<CanvasGroup>();
			kingdoms.textTitle = Scene.Add<TextMeshProUGUI>("KingdomTitle", kingdoms.transform);

			// Inactive tile template, registered as TaleTile and cloned into the row once for each
			// tale listed.
			var tile = new GameObject("TaleTile");
			tile.SetActive(false);
			var promo = tile.AddComponent<PromoTile>();
			promo.image = tile.AddComponent<Image>();
			promo.title = Scene.Add<TextMeshProUGUI>("Title", tile.transform);
			Resources.Register("TaleTile", tile);
			tiles = roots["TileList"].gameObject.AddComponent<SpawnTaleTiles>();
			tiles.canvasGroup = tiles.GetComponent<CanvasGroup>();
			tiles.prefabToSapwn = tile;
			tiles.crossData = crossData;
			tiles.screenChange = change;
			change.spawnTales = tiles;
			var row = Scene.Add<SnapPosition>("Row", tiles.transform);
			row.space = 300;
			row.sound = click;
			tiles.spawnContainer = row.gameObject;

			info = Scene.Add<InfoDisplay>("InfoPanel", tiles.transform);
			info.textBox = Scene.Add<TextMeshProUGUI>("Desc", info.transform);
			info.titleBox = Scene.Add<TextMeshProUGUI>("TaleTitle", info.transform);
			info.kingdomTitle = Scene.Add<TextMeshProUGUI>("TaleKingdom", info.transform);
			info.installBtn = new GameObject("Install");
			info.openBtn = new GameObject("Open");
			info.textboxContainer = info.transform;

			var valueTile = new GameObject("ValueTile");
			valueTile.SetActive(false);
			var vt = valueTile.AddComponent<ValueTile>();
			// One default text style serves both the value tiles and the about body.
			vt.mainCol = ScriptableObject.CreateInstance<TextStyleCollection>();
			vt.mainCol.styles = new[] { new TextStyle() };
			// Selected value tiles draw at scale 1 in white, and the others at 0.5 in gray.
			vt.textScale = 1f;
			vt.unselectedScale = 0.5f;
			vt.textColor = Color.white;
			vt.textIdleColor = Color.gray;
			Resources.Register("ValueTile", valueTile);
			values = roots["ValueList"].gameObject.AddComponent<SpawnValues>();
			values.spawnContainer = new GameObject("Values");
			values.spawnContainer.transform.SetParent(values.transform);
			values.prefabToSapwn = valueTile;
			values.title = Scene.Add<TextMeshProUGUI>("ValuesTitle", values.transform);
			values.crossData = crossData;
			values.screenChange = change;
			values.sound = click;
			change.spawnValues = values;

			about = roots["Info"].gameObject.AddComponent<InfoPageSet>();
			about.engTitle = "About"; about.rusTitle = "О книге";
			about.engInfo = "Tales of kingdoms"; about.rusInfo = "Сказки королевств";
			about.title = Scene.Add<TextMeshProUGUI>("AboutTitle", about.transform);
			var body = Scene.Add<TextBox>("AboutBody", about.transform);
			body.styleCollection = vt.mainCol;
			about.textBody = body.gameObject.AddComponent<TextBoxController>();

			canvas.SetActive(true);
			PlayerLoop.Step(0.1f);
		}

		/// <summary>
		/// Comma-joined names of the active screens, so a single name means exactly one screen is
		/// showing.
		/// </summary>
		public string Showing => string.Join(",", change.dataList.Where(d => d.screenRoot.activeSelf).Select(d => d.name));
		public string[] Tiles => tiles.spawnContainer.GetComponentsInChildren<PromoTile>().Select(t => t.title.text).ToArray();
		public ValueTile[] ValueTiles => values.spawnContainer.GetComponentsInChildren<ValueTile>();
	}

	[Fact]
	public void ScreensBrowseAllTalesOrAKingdomsAndSelectTheFirst()
	{
		var s = new KingScene();
		Assert.Equal("KingFront", s.Showing);

		s.change.TransToBrowse();
		PlayerLoop.Run(0.2f);
		Assert.Equal("TileList", s.Showing);
		// Entering the tale list plays the sparkle burst.
		Assert.True(s.sparkles.isPlaying);
		Assert.Equal(new[] { "Robin", "Kind Cat" }, s.Tiles);
		// Robin's tile uses the server image, width 3.
		Assert.Equal(3, s.tiles.spawnContainer.transform.GetChild(0).GetComponent<Image>().sprite.texture.width);
		// The info panel shows the first tale, Robin, with its kingdom as two words.
		Assert.Equal(new[] { "Robin", "Great Feats", "A brave bird" }, new[] { s.info.titleBox.text, s.info.kingdomTitle.text, s.info.textBox.text });
		Assert.True(s.info.installBtn.activeSelf);

		s.change.TransBack();
		Assert.Equal("KingFront", s.Showing);
		// TransHeart lists only Heart's tales that are in use, which leaves just Kind Cat.
		s.kingdoms.TransHeart();
		PlayerLoop.Step(0.1f);
		Assert.Equal(new[] { "Kind Cat" }, s.Tiles);
		Assert.Equal("Kind Cat", s.info.titleBox.text);

		s.change.TransToInfo();
		Assert.Equal("Info", s.Showing);
		s.change.TransBack();
		Assert.Equal("KingFront", s.Showing);
	}

	[Fact]
	public void AValueTileListsItsTalesAndBackHighlightsIt()
	{
		var s = new KingScene();
		s.change.TransToValues();
		PlayerLoop.Step(0.1f);
		Assert.Equal("ValueList", s.Showing);
		Assert.Equal(new[] { "courage", "friendship", "kindness", "patience" }, s.ValueTiles.Select(v => v.textBox.RenderedText));

		// Tapping friendship lists the two tales that carry it.
		s.ValueTiles[1].ExecuteTransition();
		PlayerLoop.Step(0.1f);
		Assert.Equal("TileList", s.Showing);
		Assert.Equal(new[] { "Robin", "Kind Cat" }, s.Tiles);

		s.change.TransBack();
		PlayerLoop.Run(0.2f);
		Assert.Equal("ValueList", s.Showing);
		// Back highlights the tile that was chosen, index 1, at scale 1 and in white, while the
		// rest draw at 0.5 and in gray.
		Assert.Equal(new[] { 0.5f, 1f, 0.5f, 0.5f }, s.ValueTiles.Select(v => v.textBox.RenderedScale));
		Assert.Equal(new[] { Color.gray, Color.white, Color.gray, Color.gray }, s.ValueTiles.Select(v => v.textBox.RenderedColor));
		// Scrolled, each tile draws again in its own colour.
		s.values.spawnContainer.transform.position += Vector3.right;
		PlayerLoop.Step(0.1f);
		Assert.Equal(new[] { Color.gray, Color.white, Color.gray, Color.gray }, s.ValueTiles.Select(v => v.textBox.RenderedColor));

		s.change.TransBack();
		Assert.Equal("KingFront", s.Showing);
	}

	[Fact]
	public void TextsFollowTheLanguageAndPanelsFadeOnTheEngineClock()
	{
		var s = new KingScene();
		s.change.TransToValues();
		PlayerLoop.Step(0.1f);
		Assert.Equal("Values", s.values.title.text);
		s.change.TransToInfo();
		PlayerLoop.Step(0.1f);
		Assert.Equal("About", s.about.title.text);
		Assert.Equal("Tales of kingdoms", s.about.textBody.content);
		s.kingdoms.SetText(TaleData.Kingdom.Commitment);
		Assert.Equal("Commitment", s.kingdoms.textTitle.text);

		// Texts already on screen switch to Russian on the language stream alone. The kingdom
		// title is set again before its check.
		LanguageEvents.instance.usingLang.OnNext(Lang.Russian);
		Assert.Equal("О книге", s.about.title.text);
		Assert.Equal("Сказки королевств", s.about.textBody.content);
		Assert.Equal("Ценности", s.values.title.text);
		s.kingdoms.SetText(TaleData.Kingdom.Commitment);
		Assert.Equal("Ответственности", s.kingdoms.textTitle.text);

		s.change.TransBack();
		// Fades KingFront from 1 to 0 in 0.1-second frames: it is part-way after 0.3 s, and fully
		// faded and deactivated by 0.6 s.
		s.kingdoms.Animate(1f, 0f);
		PlayerLoop.Run(0.3f, 0.1f);
		Assert.InRange(s.kingdoms.canvasGroup.alpha, 0.3f, 0.7f);
		PlayerLoop.Run(0.3f, 0.1f);
		Assert.Equal(0f, s.kingdoms.canvasGroup.alpha);
		Assert.False(s.kingdoms.gameObject.activeSelf);

		s.change.TransToBrowse();
		// The reverse fade leaves the tile list fully visible and active.
		s.tiles.Animate(0f, 1f);
		PlayerLoop.Run(0.6f, 0.1f);
		Assert.Equal(1f, s.tiles.canvasGroup.alpha);
		Assert.True(s.tiles.gameObject.activeSelf);
	}
}
