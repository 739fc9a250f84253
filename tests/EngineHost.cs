using UnityEngine;

// What a scene would hold, built in code: each test starts from an empty world.
static class Scene
{
	public static void Fresh()
	{
		PlayerLoop.Reset();
		PlayerPrefs.path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-prefs-" + System.Environment.ProcessId + ".json");
		PlayerPrefs.DeleteAll();
		// The game's event hubs live as long as the game does; a fresh world starts them anew.
		foreach (var hub in new[] { typeof(PageEvents), typeof(MenuEvents), typeof(LanguageEvents), typeof(SoundEvents), typeof(Events), typeof(AnalyticsEvents) })
			hub.GetField("_inst", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
	}

	public static T Add<T>(string name, Transform parent = null) where T : Component
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		return go.AddComponent<T>();
	}

	/// <summary>An After Effects clip at 10 frames a second: each 0.1 s step is one frame.</summary>
	public static AfterEffectAnimation Clip(string name, int frames, Transform parent = null)
	{
		var clip = Add<AfterEffectAnimation>(name, parent);
		clip.totalFrames = frames;
		clip.frameRate = 10;
		return clip;
	}
}
