using System;
using System.Linq;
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
		string[] names = { "Title", "Meadow", "Castle" };
		foreach (var name in names) MainSceneObjects.Page(name);
		var scene = MainSceneObjects.Build(names);
		PlayerLoop.Run(3f);
		var pages = scene.sceneSelect.SceneSelectScreen;
		Console.WriteLine("--- MainScene set up; menu screens: " + string.Join(", ", scene.uiRoot.UIRoot.Screens.Select(s => s.Name)) + "; page shown: " + pages.ViewingPage);
		Console.WriteLine("--- tap on Forward");
		scene.forward.SendMessage("OnMouseDown");
		PlayerLoop.Run(4f);
		Console.WriteLine("--- page shown: " + pages.ViewingPage);
		return 0;
	}
}
