/*
 * Runs page navigation for the scene-select screen. A go-to-page command blocks further turns. It
 * then either plays the page-turn animation (forward) or schedules Load after one second while
 * hiding the menu. Load swaps the shown page prefab for one loaded from Resources by folder plus
 * page name. Timed callbacks after the load hide the uploading indicator, raise page-start events
 * or flag a paid page, and re-enable turning. An auto-play countdown in Update fires the forward
 * command. Bind restores the last seen page from PlayerPrefs and saves each non-paid page as it
 * changes.
 */
using System;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace boots {
	public class SceneSelectScreenView : SceneSelectScreenViewViewBase
    {
	    /// <summary>
	    /// Fired in Load right after the old page prefab is destroyed, so subscribers can drop
	    /// things tied to that page.
	    /// </summary>
	    public static Subject<Unit> destroyWithScene = new Subject<Unit>();

	    private GameObject shownPrefab;

	    private Action init;
	    public RotatePage pageTurnAnim;
	    /// <summary>
	    /// Seconds until auto-play turns the page; Mathf.Infinity pauses the countdown, as while a
	    /// turn is under way.
	    /// </summary>
	    private float autoPageTurnTimer;

		public override void AutoPlayOnChanged(bool value)
	    {
		    base.AutoPlayOnChanged(value);
		    if (value) {
			    // Turning auto play on gives 12 seconds before Update calls ExecuteForward.
			    autoPageTurnTimer = 12;
		    }
	    }

		public override void GoToPageExecuted() {
		    base.GoToPageExecuted();
		    TurnStart();
		    PageEvents.instance.uploadingShow.OnNext(new Unit());
	    }

	    public override void OnEnable() {
		    base.OnEnable();
	    }

	    public override void Awake() {
		    base.Awake();
		    pageTurnAnim.gameObject.SetActive(false);
		    // Load also runs on every pageTurn event, apart from the delayed Invoke in TurnStart.
		    PageEvents.instance.pageTurn.Subscribe(_ => { Load(); }).DisposeWith(gameObject);
	    }

	    public override void Start() {
		    base.Start();
			// Runs once from the first Update: it goes to the stored ViewingPage, then replaces
			// itself with an empty action so later frames do nothing.
			init = () => {
	            ExecuteGoToPage(SceneSelectScreen.ViewingPage);
		        this.init = () => { };
		 	};
		    // Each narration length resets the countdown to that length plus 3 seconds.
		    LanguageEvents.instance.narrationLength.Subscribe(val => SetTimerForAutoPlay(val)).DisposeWith(gameObject);
	    }

	    private void TurnStart() {
		    // Infinity stops the countdown during the turn; CanTurnPages stays false until
		    // FinishedFadingOut runs 1.2 s after a successful Load.
		    autoPageTurnTimer = Mathf.Infinity;
			SceneSelectScreen.CanTurnPages = false;
		    if (SceneSelectScreen.ForwardSelected) {
				pageTurnAnim.gameObject.SetActive(true);
		        pageTurnAnim.Render();
		        pageTurnAnim.Play(true);
		    }
		    else {
			    // Invoke goes by method name, so the string must match Load.
			    Invoke("Load", 1);
			    MenuEvents.instance.hideMenu.OnNext(new Unit());
		    }
	    }

	    void Load() {

	        pageTurnAnim.gameObject.SetActive(false);
	        Destroy(shownPrefab);
	        destroyWithScene.OnNext(new Unit());
			print (SceneSelectScreen.PrefabFolderName + SceneSelectScreen.ViewingPage);
			// Collecting and unloading after the Destroy frees the old page's assets before the
			// next prefab is loaded.
			GC.Collect ();
			Resources.UnloadUnusedAssets();
			// With no page name the old page is removed but nothing loads, and neither CleanUp nor
			// FinishedFadingOut is scheduled here.
			if (SceneSelectScreen.ViewingPage == String.Empty) {
			    Debug.LogWarning("PageBlank");
				return;
			}
			Debug.Log("viewpage "+SceneSelectScreen.ViewingPage);
		    // The path is the folder name with the page name appended, e.g. "Pages/" and "Title"
		    // give "Pages/Title"; the instance keeps the prefab's position but not its rotation.
		    GameObject prefab = Resources.Load(SceneSelectScreen.PrefabFolderName + SceneSelectScreen.ViewingPage) as GameObject;
		    shownPrefab = Instantiate(prefab, prefab.transform.position, Quaternion.identity) as GameObject;
		    // CleanUp runs after 0.1 s, and turning is allowed again after 1.2 s.
		    Invoke("CleanUp", 0.1f);
		    Invoke("FinishedFadingOut", 1.2f);

	    }

	    private bool CurrentPageIsPaid() {
		    return SceneSelectScreen.PaidPageList.Contains(SceneSelectScreen.ViewingPage) && InAppPurchaseHandler.instance.HaveFullVersion != true;
	    }

	    private void CleanUp() {
		    PageEvents.instance.hideUploading.OnNext(new Unit());
			if (CurrentPageIsPaid()) {
			    PageEvents.instance.viewingPaidPage.OnNext(new Unit());
				return;
			}
			// Page start is raised only while the transparency popup is fully hidden.
			if (PopUpManager.instance.transparencyPopUp.alpha == 0) {
                Events.instance.Raise(new PageStartEvent());
			    PageEvents.instance.pageStart.OnNext(new Unit());
			}
			// A countdown still at Infinity from TurnStart drops to 12; a narration-set value such
			// as 20 is kept. Paid pages return earlier, so auto-play stays paused there.
			if (autoPageTurnTimer > 65) {
				autoPageTurnTimer = 12;
			}
	    }

	    public void ToggleAutoPlayOn(bool value) {
	        SceneSelectScreen.AutoPlayOn = value;
	    }

	    private void FinishedFadingOut()
		{
			SceneSelectScreen.CanTurnPages = true;
		}

	    public override void Update() {
		    base.Update();
		    init();

		    autoPageTurnTimer -= Time.deltaTime;
		    if (SceneSelectScreen.AutoPlayOn && autoPageTurnTimer < 0) {
			    // Pausing before ExecuteForward makes each countdown fire only once.
			    autoPageTurnTimer = Mathf.Infinity;
			    ExecuteForward();
		    }

	    }

	    public override void Bind() {
		    base.Bind();
	        // Falls back to "Title" when no page was saved.
	        SceneSelectScreen.ViewingPage = PlayerPrefs.GetString("SceneSelect-LastSeen", "Title");
	        Debug.Log(SceneSelectScreen.ViewingPage);
		    SceneSelectScreen.ViewingPageProperty.Subscribe(s => {
		        // Paid pages are not saved, so a restart does not reopen a locked page.
		        if (CurrentPageIsPaid() != true) {
		            PlayerPrefs.SetString("SceneSelect-LastSeen", s);
		            PlayerPrefs.Save();
		        } 
		    }).DisposeWith(gameObject);
		     
	    }

	    void SetTimerForAutoPlay(float value) {
		    // For example, 9 seconds of narration gives a 12-second countdown.
		    autoPageTurnTimer = value+3;
	    }

		public override ViewBase CreateSceneContainersView(SelectContainerViewModel item)
		{
			return base.CreateSceneContainersView(item);
		}

		public override void SceneContainersAdded(ViewBase item)
		{
			base.SceneContainersAdded(item);
		}

		public override void SceneContainersRemoved(ViewBase item)
		{
			base.SceneContainersRemoved(item);
		}
	}
}
