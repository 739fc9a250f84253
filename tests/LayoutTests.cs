/*
 * Builds a camera and a layout with three width scenarios, sets a screen size and checks after one
 * frame which scenario the layout took.
 */
using UnityEngine;
using Xunit;

public class LayoutTests
{
	static IphoneBehaviour Build()
	{
		Scene.Fresh();
		var cam = Scene.Add<Camera>("Main Camera");
		cam.gameObject.AddComponent<CameraAspect>();
		var layout = Scene.Add<IphoneBehaviour>("Layout");
		layout.mainCamera = cam;
		layout.menuElements = new GameObject("Menu").transform;
		layout.sideBarParent = new GameObject("SideBar").transform;
		layout.sideBarBackgroundParent = new GameObject("SideBarBackground").transform;
		layout.sideBarButtonsParent = new GameObject("SideBarButtons").transform;
		layout.iPadButtonsParent = new GameObject("iPadButtons").transform;
		// Each pair is the widening over a 4:3 iPad a scenario needs and the camera aspect it
		// sets; 16:9 is 1.78/1.33 ≈ 33% wider, which meets 0.3 but not 0.6.
		foreach (var (req, aspect) in new[] { (0.1f, 1.5f), (0.3f, 1.78f), (0.6f, 2.2f) })
		{
			var w = Scene.Add<WidthScenario>("Scenario" + req);
			w.percentageWiderThanIpadRequired = req;
			w.cameraAspectOverride = aspect;
			w.factorToMoveMenus = 1f;
			layout.widthScenarios.Add(w);
		}
		return layout;
	}

	[Fact]
	public void WideScreenTakesTheWidestScenarioItMeetsAndSetsTheCameraAspect()
	{
		var layout = Build();
		Screen.width = 1920; Screen.height = 1080;
		PlayerLoop.Step(0.02f);
		// The 30% scenario wins, so the camera takes its aspect of 1.78.
		Assert.Equal(1.78f, layout.mainCamera.aspect, 2);
		Assert.True(layout.sideBarParent.gameObject.activeSelf);
		Assert.False(layout.iPadButtonsParent.gameObject.activeSelf);
		Assert.True(layout.menuElements.localScale.x > 1.3f);
	}

	[Fact]
	public void FourByThreeScreenKeepsTheIpadLayout()
	{
		var layout = Build();
		Screen.width = 1024; Screen.height = 768;
		PlayerLoop.Step(0.02f);
		// 4:3 is no wider than an iPad, so no scenario applies and the camera keeps 1024/768 ≈
		// 1.33.
		Assert.Equal(1.33f, layout.mainCamera.aspect, 2);
		Assert.False(layout.sideBarParent.gameObject.activeSelf);
		Assert.True(layout.iPadButtonsParent.gameObject.activeSelf);
		// Menus keep scale 1 because nothing widened.
		Assert.Equal(1f, layout.menuElements.localScale.x);
	}
}
