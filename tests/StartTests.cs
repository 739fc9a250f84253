using System.Linq;
using boots;
using UnityEngine;
using Xunit;

// The game starts as the example starts it: the main scene's objects are loaded, the scene manager
// (boots.MainScene) sets up the shared view models and controllers, and each view gets its view model and binds.
public class StartTests
{
	[Fact]
	public void MainSceneSetsUpTheSharedViewModelsAndTheViewsBindThoseOfTheirIdentifier()
	{
		Scene.Fresh();
		MainSceneObjects.Page("Title");
		var objects = MainSceneObjects.Build(new[] { "Title" });
		PlayerLoop.Step(0.02f);

		var scene = objects.mainScene;
		var container = GameManager.Container;
		Assert.Same(scene.UIRoot, container.Resolve<UIRootViewModel>("UIRoot"));
		Assert.Same(scene.MasterCat, container.Resolve<MasterCatViewModel>("MasterCat"));
		Assert.Same(scene.MenuScreenController, container.Resolve<MenuScreenController>());
		Assert.Same(scene.UIRoot, scene.MasterCatController.UIRoot);
		Assert.Same(scene.CatController, scene.MasterCatController.CatController);
		// MasterCatController.Initialize ran: the game follows the UI root's page start and menu.
		Assert.IsType<WaitingPageStart>(scene.MasterCat.gameState);
		scene.UIRoot.PageStarted = true;
		Assert.IsType<Playing>(scene.MasterCat.gameState);
		scene.UIRoot.MenuOpen = true;
		Assert.IsType<MenuOpen>(scene.MasterCat.gameState);

		Assert.Same(scene.UIRoot, objects.uiRoot.UIRoot);
		Assert.Equal(new[] { "TryAgainScreen", "SceneSelectScreen", "MainButtons", "LanguageScreen", "SoundScreen" }, scene.UIRoot.Screens.Select(s => s.Name));
		// The screen and its buttons share the view model of their identifier, "SceneSelectScreen".
		var pages = container.Resolve<SceneSelectScreenViewModel>("SceneSelectScreen");
		Assert.Same(pages, objects.sceneSelect.SceneSelectScreen);
		Assert.Same(pages, objects.forward.SceneSelectScreen);
	}
}
