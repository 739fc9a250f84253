using boots;
using UnityEngine;
using Xunit;

// The game starts as uFrame starts it: the scene manager (boots.MainScene) sets up the shared view models
// and controllers, and each view in the scene gets its view model and binds.
public class StartTests
{
	[Fact]
	public void MainSceneSetupRegistersInjectsAndInitializesTheSharedViewModels()
	{
		Scene.Fresh();
		var scene = Scene.Add<MainScene>("MainScene");
		PlayerLoop.Step(0.02f);

		var container = GameManager.Container;
		Assert.Same(scene.UIRoot, container.Resolve<UIRootViewModel>("UIRoot"));
		Assert.Same(scene.MasterCat, container.Resolve<MasterCatViewModel>("MasterCat"));
		Assert.Same(scene.CatchRabbits, container.Resolve<CatchRabbitsViewModel>("CatchRabbits"));
		Assert.Same(scene.MenuScreenController, container.Resolve<MenuScreenController>());
		Assert.Same(scene.UIRoot, scene.MasterCatController.UIRoot);
		Assert.Same(scene.CatController, scene.MasterCatController.CatController);
		// MasterCatController.Initialize ran: the game follows the UI root's page start and menu.
		Assert.IsType<WaitingPageStart>(scene.MasterCat.gameState);
		scene.UIRoot.PageStarted = true;
		Assert.IsType<Playing>(scene.MasterCat.gameState);
		scene.UIRoot.MenuOpen = true;
		Assert.True(scene.MasterCat.MenuOpen);
		Assert.IsType<MenuOpen>(scene.MasterCat.gameState);
	}

	[Fact]
	public void ViewsInTheSceneBindTheSharedViewModelOfTheirIdentifierAndFollowIt()
	{
		Scene.Fresh();
		// The scene's objects, built inactive and then loaded, as Unity loads a scene.
		var root = new GameObject("Scene");
		root.SetActive(false);
		var scene = Scene.Add<MainScene>("MainScene", root.transform);
		var ui = Scene.Add<UIRootView>("UIRoot", root.transform);
		ui.Identifier = "UIRoot";
		ui._ScreensSceneFirst = true;
		var tryAgain = Scene.Add<TryAgainScreenAView>("TryAgainScreen", ui.transform);
		tryAgain.gameObject.AddComponent<RectTransform>();
		var canvas = tryAgain.gameObject.AddComponent<CanvasGroup>();
		var blocker = Scene.Add<MenuBlockerView>("MenuBlocker", root.transform);
		var box = blocker.gameObject.AddComponent<BoxCollider2D>();
		root.SetActive(true);
		PlayerLoop.Step(0.02f);

		Assert.Same(scene.UIRoot, ui.UIRoot);
		Assert.Same(scene.UIRoot, blocker.UIRoot);
		Assert.Equal(new[] { tryAgain.MenuScreen }, scene.UIRoot.Screens);
		Assert.Equal("TryAgainScreen", tryAgain.MenuScreen.Name);
		Assert.Equal(0f, canvas.alpha);
		Assert.False(box.enabled);

		ui.ExecuteClickShowMenu("TryAgainScreen");
		Assert.IsType<Shown>(tryAgain.MenuScreen.State);
		Assert.Equal(1f, canvas.alpha);
		Assert.True(box.enabled);

		ui.ExecuteHideMenu();
		Assert.Equal(0f, canvas.alpha);
		Assert.False(box.enabled);
	}
}
