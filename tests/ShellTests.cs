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
}
