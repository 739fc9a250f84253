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
		/// <summary>Every line logged, for a host that reads what the game said.</summary>
		public static readonly List<string> lines = new List<string>();
		static void Write(string kind, object m)
		{
			var s = kind + Convert.ToString(m);
			lines.Add(s);
			Console.WriteLine(s);
		}
		public static void Log(object m) => Write("", m);
		public static void Log(object m, Object context) => Write("", m);
		public static void LogWarning(object m) => Write("Warning: ", m);
		public static void LogWarning(object m, Object context) => Write("Warning: ", m);
		public static void LogError(object m) => Write("Error: ", m);
		public static void LogError(object m, Object context) => Write("Error: ", m);
		public static void LogException(Exception e) => Write("Exception: ", e);
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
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
		public static void SetFloat(string key, float v) => Set(key, v);
		public static string GetString(string key, string d = "") =>
			Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : d;
		public static int GetInt(string key, int d = 0) =>
			Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out var i) ? i : d;
		public static float GetFloat(string key, float d = 0f) =>
			Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : d;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteKey(string key) { Values.Remove(key); Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }
		public static void Save() => File.WriteAllText(_path, JsonSerializer.Serialize(Values));
	}

	public static partial class Resources
	{
		internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		/// <summary>The folders searched for files after what the host registered.</summary>
		public static readonly List<string> folders = new List<string> { "Resources", Path.Combine(AppContext.BaseDirectory, "Resources") };
		/// <summary>The host's part: an asset of the scene data (a prefab) served under a path. A prefab is built
		/// inactive, so that nothing in it wakes; registered, it leaves the scene and its clones start active.</summary>
		public static void Register(string path, Object asset)
		{
			registered[path] = asset;
			if (!(asset is GameObject prefab)) return;
			foreach (var g in prefab.Descendants().ToList()) { g.isAsset = true; GameObject.all.Remove(g); }
			prefab.SetActiveSilently(true);
		}
		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type type)
		{
			if (registered.TryGetValue(path, out var o)) return o;
			foreach (var dir in folders)
			{
				var file = Directory.Exists(Path.GetDirectoryName(Path.Combine(dir, path)))
					? Directory.GetFiles(Path.GetDirectoryName(Path.Combine(dir, path)), Path.GetFileName(path) + ".*").FirstOrDefault() : null;
				if (file == null) continue;
				var bytes = File.ReadAllBytes(file);
				if (type == typeof(TextAsset)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
				var tex = new Texture2D(2, 2) { name = Path.GetFileName(path) };
				tex.LoadImage(bytes);
				if (type == typeof(Texture2D) || type == typeof(Texture)) return tex;
				return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
			}
			return null;
		}
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1f };
	}

	public class TextAsset : Object
	{
		public TextAsset() { }
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor, WebGLPlayer }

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
		public static int targetFrameRate = -1;
		/// <summary>The URL schemes that apps installed on the device answer to: device state the host sets,
		/// which the phone's "can open URL" check reads. Emptied by PlayerLoop.Reset.</summary>
		public static readonly List<string> installedUrlSchemes = ClearedOnReset(new List<string>());
		static List<string> ClearedOnReset(List<string> list) { PlayerLoop.OnReset += list.Clear; return list; }
		/// <summary>Writes a blank PNG of the screen size (times superSize) under the given file name.</summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			int scale = Math.Max(superSize, 1);
			File.WriteAllBytes(filename, Png.Blank(Screen.width * scale, Screen.height * scale));
		}
		public static void Quit() { }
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
		public static int touchCount => 0;
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public readonly Type type; public RequireComponent(Type t) { type = t; } }
	[AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string h) { } }
	[AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string t) { } }
}
