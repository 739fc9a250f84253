// Stand-in for Unity's Debug, PlayerPrefs, Resources, Application, Screen, Input and the script attributes:
// only the members this game calls. PlayerPrefs last in a file; Resources serve what the host registered,
// else files under a Resources/ folder; Input is state the host sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static partial class Debug
	{
		static void Write(string kind, object m) => Console.WriteLine(kind + Convert.ToString(m));
		public static void Log(object m) => Write("", m);
		public static void LogWarning(object m) => Write("Warning: ", m);
		public static void LogError(object m) => Write("Error: ", m);
	}

	public static partial class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static string _path = "PlayerPrefs.json";
		/// <summary>The file the values are kept in (default: PlayerPrefs.json in the working folder).</summary>
		public static string path { get => _path; set { _path = value; values = null; } }
		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(_path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(_path)) : new Dictionary<string, JsonElement>();
				return values;
			}
		}
		static void Set(string key, object v) { Values[key] = JsonSerializer.SerializeToElement(v); Save(); }
		public static void SetString(string key, string v) => Set(key, v);
		public static void SetInt(string key, int v) => Set(key, v);
		public static string GetString(string key, string d = "") =>
			Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : d;
		public static int GetInt(string key, int d = 0) =>
			Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out var i) ? i : d;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteAll() { Values.Clear(); Save(); }
		public static void Save() => File.WriteAllText(_path, JsonSerializer.Serialize(Values));
	}

	public static partial class Resources
	{
		internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		/// <summary>The Resources folder that ships with the game, next to the program.</summary>
		static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
		/// <summary>The host's part: an asset of the scene data (a prefab) served under a path. A prefab is built
		/// inactive, so that nothing in it wakes; registered, it leaves the scene and its clones start active.</summary>
		public static void Register(string path, Object asset)
		{
			registered[path] = asset;
			if (!(asset is GameObject prefab)) return;
			foreach (var g in prefab.Descendants().ToList()) { g.isAsset = true; GameObject.all.Remove(g); }
			prefab.SetActiveSilently(true);
		}
		public static Object Load(string path) => Load<Object>(path);
		/// <summary>What the host registered under the path, else the image file of that name in the folder, as a sprite.</summary>
		public static T Load<T>(string path) where T : Object
		{
			if (registered.TryGetValue(path, out var o)) return o as T;
			var dir = Path.GetDirectoryName(Path.Combine(folder, path));
			var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			var tex = new Texture2D(2, 2) { name = Path.GetFileName(path) };
			tex.LoadImage(File.ReadAllBytes(file));
			return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) as T;
		}
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1f };
	}

	public enum RuntimePlatform { IPhonePlayer, Android, LinuxPlayer }

	public static partial class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool isPlaying = true;
		public static bool isEditor;
		public static string persistentDataPath
		{
			get { var p = Path.GetFullPath("persistentData"); Directory.CreateDirectory(p); return p; }
		}
		/// <summary>Every URL the game asked to open.</summary>
		public static readonly List<string> openedUrls = new List<string>();
		public static void OpenURL(string url) { openedUrls.Add(url); Console.WriteLine("OpenURL " + url); }
		/// <summary>Every call the game made to the hosting web page.</summary>
		public static readonly List<string> externalCalls = new List<string>();
		public static void ExternalCall(string function, params object[] args) { externalCalls.Add(function); Console.WriteLine("ExternalCall " + function); }
		/// <summary>The URL schemes that apps installed on the device answer to: device state the host sets,
		/// which the phone's "can open URL" check reads. Emptied by PlayerLoop.Reset.</summary>
		public static readonly List<string> installedUrlSchemes = new List<string>();
		/// <summary>Writes a blank PNG of the screen size (times superSize) under the given file name.</summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			int scale = Math.Max(superSize, 1);
			File.WriteAllBytes(filename, Png.Blank(Screen.width * scale, Screen.height * scale));
		}
	}

	public static partial class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static partial class Input
	{
		/// <summary>The host sets the pointer position and which buttons are held.</summary>
		public static Vector3 mousePosition;
		static readonly HashSet<int> held = new HashSet<int>(), down = new HashSet<int>(), up = new HashSet<int>();
		static int downFrame = -1, upFrame = -1;
		public static void SetMouseButton(int button, bool pressed)
		{
			if (pressed) { held.Add(button); down.Add(button); downFrame = Time.frameCount + 1; }
			else { held.Remove(button); up.Add(button); upFrame = Time.frameCount + 1; }
		}
		public static bool GetMouseButton(int b) => held.Contains(b);
		public static bool GetMouseButtonDown(int b) => downFrame == Time.frameCount && down.Contains(b);
		public static bool GetMouseButtonUp(int b) => upFrame == Time.frameCount && up.Contains(b);
		internal static void Clear() { held.Clear(); down.Clear(); up.Clear(); mousePosition = Vector3.zero; }
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public readonly Type type; public RequireComponent(Type t) { type = t; } }
}
