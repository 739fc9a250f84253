using UnityEngine;

// What a scene would hold, built in code: each test starts from an empty world.
static class Scene
{
	public static void Fresh()
	{
		PlayerLoop.Reset();
		PlayerPrefs.path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-prefs.json");
		PlayerPrefs.DeleteAll();
	}

	public static T Add<T>(string name, Transform parent = null) where T : Component
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		return go.AddComponent<T>();
	}
}
