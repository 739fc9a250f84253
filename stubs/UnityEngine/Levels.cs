// Stand-in for Unity's scene loading (Application.LoadLevel*): scenes are scene data, so the host registers
// for each scene name the code that builds its objects; loading runs it on the engine's frames. A non-additive load
// removes the objects of the scene that was there when the new one activates (all but what DontDestroyOnLoad keeps).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static partial class Application
	{
		static Application() { PlayerLoop.OnReset += () => { loading.Clear(); PlayerLoop.Updated -= Progress; installedUrlSchemes.Clear(); }; }
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly List<(AsyncOperation op, string name)> loading = new List<(AsyncOperation, string)>();
		/// <summary>Every scene the game loaded, in order.</summary>
		public static readonly List<string> loadedLevels = new List<string>();
		/// <summary>The host's part: the code that builds the objects of a scene.</summary>
		public static void RegisterLevel(string name, Action build) => levels[name] = build;

		public static void LoadLevelAdditive(string name) => Build(name);
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation();
			if (loading.Count == 0) PlayerLoop.Updated += Progress;
			loading.Add((op, name));
			return op;
		}
		static void Build(string name)
		{
			loadedLevels.Add(name);
			if (levels.TryGetValue(name, out var build)) build();
			else Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}
		// A load reaches 0.9 in its first frame and waits there until allowSceneActivation, as Unity's does.
		static void Progress()
		{
			foreach (var l in loading.ToList())
			{
				l.op.progress = 0.9f;
				if (!l.op.allowSceneActivation) continue;
				loading.Remove(l);
				foreach (var g in GameObject.all.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList()) g.DestroyNow();
				Build(l.name);
				l.op.progress = 1f; l.op.isDone = true;
			}
			if (loading.Count == 0) PlayerLoop.Updated -= Progress;
		}
	}
}
