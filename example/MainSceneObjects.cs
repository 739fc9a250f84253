/*
 * Builds the main scene in code: each object is made under one inactive root, given its
 * components, inspector fields and button listeners, and the root is switched on at the end so
 * every component wakes together, as in a loaded scene. Page registers each page prefab under
 * PageFolder, the same folder the scene-select screen is given to load pages from; Program calls
 * it for every page before Build. The public fields keep the built parts reachable for driving and
 * inspecting the scene afterwards.
 */
using System.Collections.Generic;
using boots;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects the main scene holds, built in code with their inspector values and identifiers: the
/// scene manager, the UI root with its menu screens (the try-again screen with its message and button),
/// the scene-select screen with one container of page tiles, the Forward/Back/Menu buttons, the page
/// turn and the pop-ups. They are built under an inactive root and woken together, as a loaded scene is.
/// </summary>
public class MainSceneObjects
{
	public const string PageFolder = "Pages/";
	public MainScene mainScene;
	public UIRootView uiRoot;
	public TryAgainScreenAView tryAgain;
	public Button tryAgainButton;
	public SceneSelectScreenView sceneSelect;
	public ForwardButtonView forward;
	public BackButtonView back;
	public MenuButtonView menu;
	public readonly List<TransitionTilesView> tiles = new List<TransitionTilesView>();
	public LanguageScreenView language;
	public Button english, russian;
	public EnableOnLangView flag;
	public SoundScreenView sound;
	public RotatePage pageTurn;
	public PopUpManager popUps;
	public Button noThanks, buy;

	/// <summary>A page prefab: built inactive, registered where the scene-select screen loads pages from.</summary>
	public static GameObject Page(string name)
	{
		var page = new GameObject(name);
		// Deactivated before registering, so the prefab's own components do not run as a live
		// scene object.
		page.SetActive(false);
		Resources.Register(PageFolder + name, page);
		return page;
	}

	/// <summary>The main scene with one tile per page, in order; tiles named in paid are for purchase.</summary>
	public static MainSceneObjects Build(string[] pages, params string[] paid)
	{
		var s = new MainSceneObjects();
		var root = new GameObject("Main");
		// Keeps every component asleep until all fields and listeners below are set; only the
		// root.SetActive(true) at the end wakes them.
		root.SetActive(false);
		s.mainScene = Add<MainScene>("MainScene", root.transform);

		s.uiRoot = Add<UIRootView>("UIRoot", root.transform);
		s.uiRoot._ScreensSceneFirst = true;
		// Every screen made below is a child of this same transform.
		s.uiRoot._ScreensContainer = s.uiRoot.transform;
		s.tryAgain = Screen<TryAgainScreenAView>("TryAgainScreen", s.uiRoot.transform);
		s.tryAgain.messageText = Add<Text>("Message", s.tryAgain.transform);
		s.tryAgainButton = Add<Button>("TryAgain", s.tryAgain.transform);
		// The lambda reads s.tryAgain when clicked, not when added.
		s.tryAgainButton.onClick.AddListener(() => s.tryAgain.ExecuteDoAction("TryAgain"));
		s.sceneSelect = Screen<SceneSelectScreenView>("SceneSelectScreen", s.uiRoot.transform);
		// Matches the Identifier that Button<T> gives Forward, Back and Menu.
		s.sceneSelect.Identifier = "SceneSelectScreen";
		s.sceneSelect._PrefabFolderName = PageFolder;
		s.sceneSelect._SceneContainersSceneFirst = true;
		s.sceneSelect._SceneContainersContainer = s.sceneSelect.transform;
		var container = Add<SelectContainerView>("Stories", s.sceneSelect.transform);
		container._TransitionTilesSceneFirst = true;
		container._TransitionTilesContainer = container.transform;
		foreach (var page in pages)
		{
			var tile = Add<TransitionTilesView>(page + "Tile", container.transform);
			tile.gameObject.AddComponent<RectTransform>();
			tile.gameObject.AddComponent<Image>().sprite = new Sprite { name = page };
			tile.gameObject.AddComponent<Button>();
			// IndexOf gives -1 when the page is absent. Program calls Build(names) with no paid
			// names, so paid is empty and all three tiles are free; Build(names, "Castle") would
			// mark only the Castle tile.
			tile._IsForPurchase = System.Array.IndexOf(paid, page) >= 0;
			tile._NonVisiblePage = "NULL";	// no other page: the sprite name is the page
			s.tiles.Add(tile);
		}
		// Not kept in a field; the object exists only as a child of the UI root.
		Screen<InGameScreenView>("MainButtons", s.uiRoot.transform);
		s.language = Screen<LanguageScreenView>("LanguageScreen", s.uiRoot.transform);
		s.english = Add<Button>("English", s.language.transform);
		s.english.onClick.AddListener(s.language.IsEnglish);
		s.russian = Add<Button>("Russian", s.language.transform);
		// The handler name is spelled as the view declares it.
		s.russian.onClick.AddListener(s.language.IsRussain);
		s.flag = Add<EnableOnLangView>("Flag", s.language.transform);
		s.flag.eng = new GameObject("English flag");
		s.flag.rus = new GameObject("Russian flag");
		s.flag.eng.transform.SetParent(s.flag.transform, false);
		s.flag.rus.transform.SetParent(s.flag.transform, false);
		s.sound = Screen<SoundScreenView>("SoundScreen", s.uiRoot.transform);
		s.sound.sfx = Add<Slider>("SFX", s.sound.transform);
		s.sound.sfx.onValueChanged.AddListener(s.sound.ChangeSFX);
		s.sound.narration = Add<Slider>("Narration", s.sound.transform);
		s.sound.narration.onValueChanged.AddListener(s.sound.ChangeNarration);
		s.sound.music = Add<Slider>("Music", s.sound.transform);
		s.sound.music.onValueChanged.AddListener(s.sound.ChangeMusic);

		// A plain transform, not a screen, so it gets no CanvasGroup or Animator.
		var buttons = new GameObject("PageButtons").transform;
		buttons.SetParent(root.transform, false);
		// Each has a BoxCollider2D, so the OnMouseDown sent by Program reaches the view.
		s.forward = Button<ForwardButtonView>("Forward", buttons);
		s.back = Button<BackButtonView>("Back", buttons);
		s.menu = Button<MenuButtonView>("Menu", buttons);

		s.pageTurn = Add<RotatePage>("PageTurn", root.transform);
		s.pageTurn.gameObject.AddComponent<MeshMorpher>();
		s.pageTurn.gameObject.AddComponent<MeshRenderer>();
		// The camera is a child of the root, beside the page turn rather than under it.
		s.pageTurn.renderCamera = Add<Camera>("PageCamera", root.transform);
		// The scene-select screen plays the page-turn animation through this reference.
		s.sceneSelect.pageTurnAnim = s.pageTurn;

		s.popUps = Add<PopUpManager>("PopUps", root.transform);
		s.popUps.purchasePopUp = PopUp("PurchasePopUp", s.popUps.transform);
		s.popUps.successfulPurchasePopUp = PopUp("SuccessfulPurchasePopUp", s.popUps.transform);
		s.popUps.transparencyPopUp = PopUp("TransparencyPopUp", s.popUps.transform);
		s.popUps.popUpMenuBlocker = new GameObject("PopUpMenuBlocker");
		s.popUps.popUpMenuBlocker.transform.SetParent(s.popUps.transform, false);
		s.buy = Add<Button>("Buy", s.popUps.purchasePopUp.transform);
		// Added to the Buy button's own object, next to its Button.
		s.buy.gameObject.AddComponent<DisableButtonOnFullVersion>();
		s.noThanks = Add<Button>("NoThanks", s.popUps.purchasePopUp.transform);
		var noThanks = s.noThanks.gameObject.AddComponent<NoThanksButton>();
		noThanks.sceneSelect = s.sceneSelect;
		noThanks.popUpToClose = s.popUps.purchasePopUp;
		s.noThanks.onClick.AddListener(noThanks.OnButtonPress);

		root.SetActive(true);
		return s;
	}

	static T Add<T>(string name, Transform parent) where T : Component
	{
		// With worldPositionStays false the new object keeps its default local position, rotation
		// and scale, so it sits at its parent's origin.
		var go = new GameObject(name);
		go.transform.SetParent(parent, false);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The base every menu screen gets: Add&lt;T&gt; plus a RectTransform, a CanvasGroup and an
	/// Animator.
	/// </summary>
	static T Screen<T>(string name, Transform parent) where T : Component
	{
		var view = Add<T>(name, parent);
		view.gameObject.AddComponent<RectTransform>();
		view.gameObject.AddComponent<CanvasGroup>();
		view.gameObject.AddComponent<Animator>();
		return view;
	}

	/// <summary>
	/// The constraint lets Identifier be set on all three page buttons through one method.
	/// </summary>
	static T Button<T>(string name, Transform parent) where T : SceneSelectScreenViewBase
	{
		var button = Add<T>(name, parent);
		button.gameObject.AddComponent<BoxCollider2D>();
		button.Identifier = "SceneSelectScreen";
		return button;
	}

	static CanvasGroup PopUp(string name, Transform parent)
	{
		// The pop-up is just the CanvasGroup object; its contents are added by the caller.
		var popUp = Add<CanvasGroup>(name, parent);
		popUp.gameObject.AddComponent<RectTransform>();
		return popUp;
	}
}
