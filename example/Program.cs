using UnityEngine;

/// <summary>
/// The start: the engine's part of running the game. It builds the main scene, registers three page
/// prefabs, runs frames (the scene manager sets up, the views bind, the last page seen opens), taps
/// Forward once and runs frames while the page turns. What the game logs is printed as it goes.
/// </summary>
static class Program
{
	static int Main()
	{
		string[] pages = { "Title", "Meadow", "Castle" };
		foreach (var page in pages) MainSceneObjects.Page(page);
		var scene = MainSceneObjects.Build(pages);
		PlayerLoop.Run(3f);
		System.Console.WriteLine("--- tap on Forward");
		scene.forward.SendMessage("OnMouseDown");
		PlayerLoop.Run(4f);
		return 0;
	}
}
