/*
 * Controllers for the boots view models, built on base classes that hold the command plumbing.
 * Most game logic sits in a few of them. The jump-cat root tracks score and lives and restarts or
 * ends a round when the player dies, and the master cat ends its game once every cat has played.
 * The scene-select screen walks a wrapped list of page names gathered from select containers.
 * Menus flow through UIRootController.ShowMenu, which shows the named screen and stores a
 * MenuCallback that MenuScreenController.DoAction later calls. Several controllers copy values
 * from singleton event streams (language, page, menu) into their view models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Invert.MVVM;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
namespace boots {
public class CatchableSpawnPointController : CatchableSpawnPointControllerBase
{
    public CatchableSpawnPointController()
    {
    }

    public override void InitializeCatchableSpawnPoint(CatchableSpawnPointViewModel catchableSpawnPoint)
    {
        
    }
    
    /// <summary>
    /// Runs the base spawn first, then places the caught object at this spawn point's Position and
    /// points it along SendDirection.
    /// </summary>
    public override void Spawn(CatchableSpawnPointViewModel catchableSpawnPoint, CatchableViewModel arg)
    {
        base.Spawn(catchableSpawnPoint, arg);
        arg.position = catchableSpawnPoint.Position;
        arg.Direction = catchableSpawnPoint.SendDirection;
    }
}

public class ClothingActivationPairController : ClothingActivationPairControllerBase
{
    public ClothingActivationPairController()
    {
    }

    public override void InitializeClothingActivationPair(ClothingActivationPairViewModel clothingActivationPair)
    {
        
    }
    
    public override void Toggle(ClothingActivationPairViewModel clothingActivationPair)
    {
        base.Toggle(clothingActivationPair);
    }
}

public class ClothingMenuControlController : ClothingMenuControlControllerBase
{
    public ClothingMenuControlController()
    {
    }

    public override void InitializeClothingMenuControl(ClothingMenuControlViewModel clothingMenuControl)
    {
        
        
    }
}

public class ContinueFromLastScreenController : ContinueFromLastScreenControllerBase
{
    public ContinueFromLastScreenController()
    {
    }

    public override void InitializeContinueFromLastScreen(ContinueFromLastScreenViewModel continueFromLastScreen)
    {
        
    }
}
public class DisplayLangController: DisplayLangControllerBase{
    public DisplayLangController(){

    }

    public override void InitializeDisplayLang(DisplayLangViewModel displayLang){
        // Copies every language pushed on usingLang into selectedLang for as long as the
        // subscription lives.
        LanguageEvents.instance.usingLang.Subscribe((lang)=>{
            displayLang.selectedLang = lang;    
        });
    }
}

public class GatherableController : GatherableControllerBase
{
    /// <summary>
    /// Root view model, cached on the first Collect after being resolved from the container under
    /// the name GCRoot.
    /// </summary>
    private JumpCatRootViewModel root;
    public GatherableController()
    {
    }

    public override void InitializeGatherable(GatherableViewModel gatherable)
    {
        
    }
    
    public override void Collect(GatherableViewModel gatherable)
    {
        base.Collect(gatherable);
        if(root == null){
            root = Container.Resolve<JumpCatRootViewModel>("GCRoot");
        }
        // Adds the item's scoreValue to the root score and records the item through AddCollected;
        // FullRestart later resets each entry of the root's collected list.
        root.Score += gatherable.scoreValue;
        root.AddCollected(gatherable);        
    }
}

public class InGameScreenController : InGameScreenControllerBase
{
    public InGameScreenController()
    {
    }

    public override void InitializeInGameScreen(InGameScreenViewModel inGameScreen)
    {
        
    }
    
}

public class JumpCatController : JumpCatControllerBase
{
    public JumpCatController()
    {
    }

    public override void InitializeJumpCat(JumpCatViewModel jumpCat)
    {
        
    }
    
}

public class JumpCatRootController : JumpCatRootControllerBase
{
    public JumpCatRootController()
    {
    }

    public override void InitializeJumpCatRoot(JumpCatRootViewModel jumpCatRoot)
    {
        // Snapshot of the starting lives, restored by FullRestart.
        jumpCatRoot.startLives = jumpCatRoot.Lives;
        // Each time a page starts, the Player view model is resolved again and assigned; the
        // PlayerProperty pipeline below then binds it.
        UIRoot.PageStartedProperty.Where(p=>p == true).Subscribe(_=>{
            var player = Container.Resolve<JumpCatViewModel>("Player");
            jumpCatRoot.Player = player;
        }).DisposeWith(jumpCatRoot);
        // The same player set again (cat, null, cat) keeps its one death handler.
        jumpCatRoot.PlayerProperty.Where(p=>p!=null).DistinctUntilChanged().Subscribe(p=>{
            BindPlayer(jumpCatRoot,p);
        }).DisposeWith(jumpCatRoot);        
    }

    /// <summary>
    /// Shows TryAgainScreen with the final score; the callback stored with it runs FullRestart.
    /// </summary>
    private void GameEnd(JumpCatRootViewModel jumpCatRoot){
        MenuCallback callback = new MenuCallback();
        callback.message = ("Better Luck next Time! Score: " + jumpCatRoot.Score);
        callback.Name = "TryAgainScreen";
        callback.callBack = (_)=>{
            ExecuteCommand(jumpCatRoot.FullRestart);
        };
        UIRoot.ShowMenu.Execute(callback);
    }

    /// <summary>
    /// Hides any open menu, then resets the player resolved from the container under Player rather
    /// than jumpCatRoot.Player.
    /// </summary>
    public override void Restart(JumpCatRootViewModel jumpCatRoot)
    {
        base.Restart(jumpCatRoot);
        ExecuteCommand(UIRoot.HideMenu);
        ExecuteCommand(Container.Resolve<JumpCatViewModel>("Player").Reset);
    }
    
    /// <summary>
    /// Shows the same "TryAgainScreen" as GameEnd, with a win message; its callback runs a full
    /// restart.
    /// </summary>
    public override void GameWin(JumpCatRootViewModel jumpCatRoot)
    {
        base.GameWin(jumpCatRoot);
        MenuCallback callback = new MenuCallback();
        callback.message = ("You Win! Score: " + jumpCatRoot.Score);
        callback.Name = "TryAgainScreen";
        callback.callBack = (_)=>{
            ExecuteCommand(jumpCatRoot.FullRestart);
        };
        UIRoot.ShowMenu.Execute(callback);
    }
    
    /// <summary>
    /// Order matters: gatherables are reset and lives and score restored before Restart hides the
    /// menu and resets the player. Example: with startLives 3 and Lives 0 at game end, the new
    /// round begins with 3 lives and score 0.
    /// </summary>
    public override void FullRestart(JumpCatRootViewModel jumpCatRoot)
    {
        base.FullRestart(jumpCatRoot);
        foreach(var g in jumpCatRoot.collected){
            ExecuteCommand(g.Reset);
        }
        jumpCatRoot.Lives = jumpCatRoot.startLives;
        jumpCatRoot.Score = 0;
        ExecuteCommand(jumpCatRoot.Restart);
    }
 
    /// <summary>
    /// Subscriptions are disposed with the root, not the player, so a binding lasts as long as
    /// jumpCatRoot.
    /// </summary>
    private void BindPlayer(JumpCatRootViewModel jumpCatRoot, JumpCatViewModel player){

        player.ActionStateProperty.Where(s=>s is Dead).Subscribe(_=>{
            PlayerDied(jumpCatRoot);
        }).DisposeWith(jumpCatRoot);
        Debug.Log("BindPlayer");
    }

    /// <summary>
    /// Lives drop at once, but GameOver is only checked when the two-second timer fires, which then
    /// either shows the end screen or restarts the round.
    /// </summary>
    private void PlayerDied(JumpCatRootViewModel jumpCatRoot){
        jumpCatRoot.Lives--;
        Observable.Timer(TimeSpan.FromSeconds(2)).Subscribe(_=>{
            if(jumpCatRoot.GameOver){
                GameEnd(jumpCatRoot);
            }else{
                ExecuteCommand(jumpCatRoot.Restart);
            }            
        });
    }
}

public class LanguageScreenController : LanguageScreenControllerBase
{
    public LanguageScreenController()
    {
    }

    public override void InitializeLanguageScreen(LanguageScreenViewModel languageScreen)
    {
        // Mirrors every language from usingLang into the screen's Language.
        LanguageEvents.instance.usingLang.Subscribe((lang)=>{
            languageScreen.Language = lang;
        });        
    }
}

public class MasterCatController : MasterCatControllerBase
{
    public MasterCatController()
    {
    }

    public override void InitializeMasterCat(MasterCatViewModel masterCat)
    {
        // For each cat in the Cat collection, watches played and rechecks all cats whenever it
        // turns true; the removal handler does nothing.
        masterCat.BindCollection(masterCat.Cat,cat=>{
            cat.playedProperty.Subscribe((play)=>{
                if(play){
                    CatFoundCheck(masterCat);
                }
            });
        },_ =>
        {
        });
        // Keeps MenuOpen and PageStarted in step with the UI root.
        UIRoot.MenuOpenProperty.Subscribe(open =>{
            masterCat.MenuOpen = open;
        });
        UIRoot.PageStartedProperty.Subscribe(start=>{
            masterCat.PageStarted = start;
        });
    }

    /// <summary>
    /// Resets every cat, then hides any open menu.
    /// </summary>
    public override void ResetGame(MasterCatViewModel masterCat)
    {
        base.ResetGame(masterCat);
        foreach(var cat in masterCat.Cat){
            cat.Reset.Execute(null);
        }
        UIRoot.HideMenu.Execute(null);
    }

    public override void CatSing(MasterCatViewModel masterCat)
    {
        base.CatSing(masterCat);
        // The interval is disposed inside its own first tick, so WinGame and the TryAgainScreen
        // run once, two seconds after CatSing.
        var cbd = new CompositeDisposable();
        Observable.Interval(System.TimeSpan.FromSeconds(2)).Subscribe(_=>{
            ExecuteCommand(masterCat.WinGame);
            MenuCallback callback = new MenuCallback();
            callback.Name = "TryAgainScreen";
            callback.callBack = (target)=>{
                ExecuteCommand(masterCat.ResetGame);
            };
            UIRoot.ShowMenu.Execute(callback);
            cbd.Dispose();
        }).AddTo(cbd);
        // AllCatsFound is set on all cats straight away, before the delayed win.
        foreach(var cat in masterCat.Cat){
            cat.AllCatsFound = true;
        }
    }

    private void CatFoundCheck(MasterCatViewModel masterCat){
        Debug.Log("CheckCats");
        // Compares played cats with all cats: 3 of 3 played triggers CatSing, while 2 of 3 does
        // nothing.
        var playedCats = masterCat.Cat.Where(cat=>cat.played);
        if(playedCats.Count() == masterCat.Cat.Count){
            CatSing(masterCat);
        }
    }
}

public class MenuScreenController : MenuScreenControllerBase
{
    public MenuScreenController()
    {
    }

    public override void InitializeMenuScreen(MenuScreenViewModel menuScreen)
    {
        
    }
    
    public override void DoAction(MenuScreenViewModel menuScreen, string arg)
    {
        base.DoAction(menuScreen, arg);
        // Passes the clicked action string to whatever callback the last ShowMenu stored on this
        // screen.
        menuScreen.LatestCallback.callBack(arg);
    }
    
}

public class PurchaseScreenController : PurchaseScreenControllerBase
{
    public PurchaseScreenController()
    {
    }

    public override void InitializePurchaseScreen(PurchaseScreenViewModel purchaseScreen)
    {
        
    }
    
}

public class SceneSelectScreenController : SceneSelectScreenControllerBase
{
    public SceneSelectScreenController()
    {
    }

    public override void InitializeSceneSelectScreen(SceneSelectScreenViewModel sceneSelectScreen)
    {
        // Any page turn clears ForwardSelected, which Forward sets just before navigating.
        PageEvents.instance.pageTurn.Subscribe(_=>{
            sceneSelectScreen.ForwardSelected = false;
        }
        );
    }

    public override void GoToPage(SceneSelectScreenViewModel sceneSelectScreen, string arg)
    {
        base.GoToPage(sceneSelectScreen, arg);
        // Records the page and publishes it on currentPage for listeners outside the view model.
        sceneSelectScreen.ViewingPage = arg;
        PageEvents.instance.currentPage.OnNext(arg);
    }
    
    public override void Back(SceneSelectScreenViewModel sceneSelectScreen)
    {
        base.Back(sceneSelectScreen);
        // A page not in the list gives -1 here, which becomes -2 and wraps to the last page in
        // GetPage.
        int pos = GetPos(sceneSelectScreen, sceneSelectScreen.ViewingPage);
        pos--;
        ExecuteCommand(sceneSelectScreen.GoToPage, GetPage(sceneSelectScreen, pos, false));
    }
    
    public override void Forward(SceneSelectScreenViewModel sceneSelectScreen)
    {
        Debug.Log("viewingPage" + sceneSelectScreen.ViewingPage);
        base.Forward(sceneSelectScreen);
        // An unknown page gives -1, so Forward lands on index 0.
        int pos = GetPos(sceneSelectScreen, sceneSelectScreen.ViewingPage);
        pos++;
        sceneSelectScreen.ForwardSelected = true;
        ExecuteCommand(sceneSelectScreen.GoToPage, GetPage(sceneSelectScreen, pos, true));
        Debug.Log("pos" + pos);
    }
    
    /// <summary>
    /// Builds the name list on first use; IndexOf returns -1 when arg is absent.
    /// </summary>
    private int GetPos(SceneSelectScreenViewModel sceneSelectScreen, string arg) {
        if (!sceneSelectScreen.Initialized){
            InitFullNameList(sceneSelectScreen);
        }
        return sceneSelectScreen.FullTransitionList.IndexOf(arg);
    }

    /// <summary>
    /// True when the page at pos is in PaidPageList; pos must be a valid index into
    /// FullTransitionList.
    /// </summary>
    private bool IsPagePaid(SceneSelectScreenViewModel sceneSelectScreen, int pos){
        if(sceneSelectScreen.PaidPageList.Contains(sceneSelectScreen.FullTransitionList[pos])){
            return true;
        }
        return false;
    }

    private string GetPage(SceneSelectScreenViewModel sceneSelectScreen, int pos, bool forward) {
        // Back and Forward call GetPos first, so the list is normally built by the time this runs.
        if ((sceneSelectScreen.GamesDisabled && !sceneSelectScreen.Initialized)){
            InitFullNameList(sceneSelectScreen);
        }
        // Wraps at both ends: with 5 pages, -1 becomes 4 and 5 becomes 0.
        if(pos < 0){
            pos = sceneSelectScreen.FullTransitionList.Count - 1;
        }
        if(pos > sceneSelectScreen.FullTransitionList.Count - 1){
            pos = 0;            
        }

        // With games disabled, a game page is stepped over by one more entry in the travel
        // direction, using the same wrap.
        if(sceneSelectScreen.GamesDisabled && sceneSelectScreen.GamesPageList.Contains(sceneSelectScreen.FullTransitionList[pos])){
            if(forward){
                pos++;
                if(pos > sceneSelectScreen.FullTransitionList.Count - 1){
                    pos = 0;
                }
            }else{
                pos--;
                if(pos < 0){
                    pos = sceneSelectScreen.FullTransitionList.Count - 1;
                }
            }
        }

        return sceneSelectScreen.FullTransitionList[pos];
    }

    private void InitFullNameList(SceneSelectScreenViewModel sceneSelectScreen) {
        // Set first so later GetPos and GetPage calls skip rebuilding.
        sceneSelectScreen.Initialized = true;
        var nameList = PrefabOverride._prefabList;

        foreach(var container in sceneSelectScreen.SceneContainers){
            // CheckList must run before the AddRange calls, since it fills the container's
            // TransitionNames, PaidTransitions and GameTransitions.
            ExecuteCommand(container.CheckList);
            // Pages end up in container order, then tile order within each container.
            sceneSelectScreen.FullTransitionList.AddRange(container.TransitionNames);    
            sceneSelectScreen.PaidPageList.AddRange(container.PaidTransitions);
            sceneSelectScreen.GamesPageList.AddRange(container.GameTransitions);
        }
        foreach(var entry in sceneSelectScreen.FullTransitionList){
            Debug.Log(entry);
        }
    }

}

public class SelectContainerController : SelectContainerControllerBase
{
    public SelectContainerController()
    {
    }

    public override void InitializeSelectContainer(SelectContainerViewModel selectContainer)
    {
        
    }
    
    public override void CheckList(SelectContainerViewModel selectContainer)
    {
        base.CheckList(selectContainer);
        foreach(var tile in selectContainer.TransitionTiles){
            string nameToAdd = string.Empty;
            nameToAdd = tile.TransitionName;
            Debug.Log("s " + nameToAdd);
            // NonVisiblePage replaces TransitionName unless it is empty or the string "NULL"; a
            // null NonVisiblePage passes this test and makes nameToAdd null.
            if(tile.NonVisiblePage != string.Empty && tile.NonVisiblePage != "NULL"){
                nameToAdd = tile.NonVisiblePage;
            }
            // Only usable names join TransitionNames, but the paid and game lists below take
            // nameToAdd without that check.
            if(nameToAdd != string.Empty && nameToAdd != "NULL" && nameToAdd != null){
                selectContainer.TransitionNames.Add(nameToAdd);
            }
            if(tile.IsForPurchase){
                selectContainer.PaidTransitions.Add(nameToAdd);
            }
            if(tile.IsGame){
                selectContainer.GameTransitions.Add(nameToAdd);
            }
        }
        Debug.Log(selectContainer.TransitionNames.Count);
    }    
}

public class ShowDuringMenuController : ShowDuringMenuControllerBase
{
    public ShowDuringMenuController()
    {
    }

    public override void InitializeShowDuringMenu(ShowDuringMenuViewModel showDuringMenu)
    {
        Debug.LogWarning("This si INIt");
        // Shown follows MenuOpen, so this element is visible only while a menu is open.
        UIRoot.MenuOpenProperty.Subscribe(b=>{
            showDuringMenu.Shown = b;
        });            
    }
    
}

public class SoundScreenController : SoundScreenControllerBase
{
    public SoundScreenController()
    {
    }

    public override void InitializeSoundScreen(SoundScreenViewModel soundScreen)
    {
        var temp = SoundEvents.instance;
    }
    
}

public class TransitionTilesController : TransitionTilesControllerBase
{
    public TransitionTilesController()
    {
    }

    public override void InitializeTransitionTiles(TransitionTilesViewModel transitionTiles)
    {
        
    }
    
    
    public override void DoTransition(TransitionTilesViewModel transitionTiles)
    {
        base.DoTransition(transitionTiles);
        // Looks up the scene-select view model by name and navigates to this tile's
        // TransitionName; a null lookup is logged.
        var resolvedSceneSelect = this.Container.Resolve<SceneSelectScreenViewModel>("SceneSelectScreen");
        if(resolvedSceneSelect == null){
            Debug.LogError("Cannot resove view: SceneSelect");
        }
        ExecuteCommand(resolvedSceneSelect.GoToPage, transitionTiles.TransitionName);
    }
    
    
}

public class TryAgainScreenController : TryAgainScreenControllerBase
{
    public TryAgainScreenController()
    {
    }

    public override void InitializeTryAgainScreen(TryAgainScreenViewModel tryAgainScreen)
    {
        
    }
    
}

public class UIRootController : UIRootControllerBase
{
    public UIRootController()
    {
    }

    public override void InitializeUIRoot(UIRootViewModel uIRoot)
    {
        uIRoot.MenuOpen = false;
        // A page start marks the page started and closes any menu; a page turn clears PageStarted,
        // which the jump-cat root and master cat controllers watch.
        PageEvents.instance.pageStart.Subscribe(_=>{
            uIRoot.PageStarted = true;
            ExecuteCommand(uIRoot.HideMenu);
        });
        PageEvents.instance.pageTurn.Subscribe(_=>{
            uIRoot.PageStarted = false;
        });
        var menuEvents = MenuEvents.instance;
        menuEvents.hideMenu.Subscribe(_=>{
            ExecuteCommand(uIRoot.HideMenu);
        });
        // Named show requests go through ClickShowMenu, which supplies an empty callback.
        menuEvents.showMenu.Subscribe(s=>{
            ExecuteCommand(uIRoot.ClickShowMenu,s);
        });
        // The tuple carries the screen name, the message and the callback, in that order.
        menuEvents.showMenuWithMessage.Subscribe(arg=>{
            var callback = new MenuCallback(){
                Name = arg.Item1,
                message = arg.Item2,
                callBack = arg.Item3
            };
            ExecuteCommand(uIRoot.ShowMenu,callback);
        });
         
    }
    
    public override void ShowMenu(UIRootViewModel uIRoot, MenuCallback arg)
    {
        base.ShowMenu(uIRoot, arg);
        var noScreensFound = true;
        // Example: for TryAgainScreen with screens MainButtons, TryAgainScreen and SoundScreen,
        // the first two are shown and SoundScreen is hidden, and the match also gets the callback
        // and message. An unknown name still shows MainButtons but leaves MenuOpen false.
        foreach(var screen in uIRoot.Screens){
            if(screen.Name == arg.Name){
                screen.Shown = true;
                screen.LatestCallback = arg;
                screen.ShowMessage.Execute(arg.message);
                MenuEvents.instance.viewingMenuPage.OnNext(arg.Name);
                noScreensFound = false;
            }else if (screen.Name == "MainButtons"){
                screen.Shown = true;
            }else{
                screen.Shown = false;
            }
        }
        uIRoot.MenuOpen = !noScreensFound;
        MenuEvents.instance.menuOpenState.OnNext(uIRoot.MenuOpen);
    }
    
    public override void HideMenu(UIRootViewModel uIRoot)
    {
        base.HideMenu(uIRoot);
        // Hides every screen, MainButtons included, and publishes the closed state.
        foreach(var screen in uIRoot.Screens){
            screen.Shown = false;
        }
        uIRoot.MenuOpen = false;
        MenuEvents.instance.menuOpenState.OnNext(uIRoot.MenuOpen);
    }
    
    public override void ClickShowMenu(UIRootViewModel uIRoot, string arg)
    {
        base.ClickShowMenu(uIRoot, arg);
        // The no-op callback keeps DoAction callable on screens opened by name alone.
        var callback = new MenuCallback(){Name = arg, callBack = _=>{}};
        ExecuteCommand(uIRoot.ShowMenu,callback);
    }
}
	
}
