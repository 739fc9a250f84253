// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// only the members this game calls. Messages (Awake, OnEnable, Start, Update, ...) are found by name
// with reflection on the most derived type and sent as Unity sends them; PlayerLoop drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public partial class Object
	{
		static int nextId;
		readonly int id = ++nextId;
		string _name;
		internal bool destroyed;

		public virtual string name { get => _name ?? ""; set => _name = value; }
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object ? ReferenceEquals(this, o) : (o == null && destroyed);
		public override int GetHashCode() => id;

		public static void Destroy(Object o) { if (o) PlayerLoop.pendingDestroy.Add(o); }
		public static void DestroyImmediate(Object o) { if (o) o.DestroyNow(); }
		/// <summary>
		/// A plain Object such as a ScriptableObject is only flagged as destroyed and gets no
		/// OnDisable or OnDestroy, which Unity sends to a ScriptableObject.
		/// </summary>
		internal virtual void DestroyNow() { destroyed = true; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = Instantiate(original);
			var t = clone is GameObject g ? g.transform : ((Component)clone).transform;
			t.position = position; t.rotation = rotation;
			return clone;
		}
		/// <summary>
		/// Anything other than a GameObject or ScriptableObject is cast to Component, so copying a
		/// Material or Texture throws here; Unity copies any Object.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			if (original is GameObject go) return Cloner.Clone(go);
			if (original is ScriptableObject)
			{
				// An asset's copy gets its own copy of the saved fields, as Unity does.
				var asset = (Object)Activator.CreateInstance(original.GetType(), true);
				// Only the saved fields are copied; the name lives in a private field of Object,
				// where the field walk stops, so the copy is unnamed, while Unity names it after
				// the original with (Clone) appended.
				Cloner.CopyFields(original, asset, new Dictionary<object, object>());
				return asset;
			}
			var c = (Component)original;
			return Cloner.Clone(c.gameObject).GetComponent(c.GetType());
		}

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).OfType<T>().FirstOrDefault();
		public static Object[] FindObjectsOfType(Type t) =>
			GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components)
				.Where(c => t.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)).Cast<Object>().ToArray();
		public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public partial class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool _active = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			all.Add(this);
			AddComponentInternal(typeof(Transform), false);
			foreach (var t in types) AddComponent(t);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => _active;
		internal void SetActiveSilently(bool value) => _active = value;
		internal bool isAsset;
		/// <summary>Kept when a non-additive load replaces the scene (Unity's DontDestroyOnLoad).</summary>
		internal bool keptOnLoad;
		public bool activeInHierarchy => _active && !destroyed && !isAsset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (_active != value) ChangeActivity(() => _active = value);
		}
		/// <summary>Runs a change (active flag, parent) and sends what Unity sends to the objects of this tree it
		/// turned on (Awake if needed, OnEnable) or off (OnDisable).</summary>
		internal void ChangeActivity(Action change)
		{
			var before = Descendants().Where(g => g.activeInHierarchy).ToList();
			change();
			var after = Descendants().Where(g => g.activeInHierarchy).ToList();
			foreach (var g in before.Except(after)) foreach (var c in g.components.ToList()) if (c is Behaviour b && b.enabled && b.awoken) b.Send("OnDisable");
			foreach (var g in after.Except(before)) g.Activate();
		}
		internal IEnumerable<GameObject> Descendants()
		{
			yield return this;
			foreach (var c in transform.children.ToList()) foreach (var g in c.gameObject.Descendants()) yield return g;
		}
		internal void Activate()
		{
			if (!activeInHierarchy) return; // an Awake before this one may have deactivated it
			foreach (var c in components.ToList()) if (c is Behaviour b) b.AwakeIfNeeded();
			foreach (var c in components.ToList()) if (c is Behaviour b && b.enabled && !b.destroyed) b.Send("OnEnable");
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t) => AddComponentInternal(t, true);
		internal Component AddComponentInternal(Type t, bool wake)
		{
			if (t == typeof(RectTransform)) return transform.ToRect();
			foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponentInternal(r.type, wake);
			var c = (Component)Activator.CreateInstance(t, true);
			Cloner.SerializedDefaults(c);
			c.Attach(this);
			if (wake && activeInHierarchy && c is Behaviour b) { b.AwakeIfNeeded(); if (b.enabled && !b.destroyed) b.Send("OnEnable"); }
			return c;
		}
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type t) => components.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed);
		public T[] GetComponents<T>() => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => transform.GetComponentsInChildren<T>(includeInactive);

		/// <summary>
		/// Receivers on an inactive object are called here too; Unity sends no message to an
		/// inactive object.
		/// </summary>
		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool found = false;
			foreach (var c in components.ToList())
				if (c is MonoBehaviour m && !m.destroyed && m.SendWith(method, value)) found = true;
			if (!found && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}
		public void SendMessage(string method, SendMessageOptions options) => SendMessage(method, null, options);

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				var parts = name.Trim('/').Split('/');
				var root = all.FirstOrDefault(g => g.activeInHierarchy && g.transform.parent == null && g.name == parts[0]);
				var t = root ? root.transform.Find(string.Join("/", parts.Skip(1))) : null;
				return t && t.gameObject.activeInHierarchy ? t.gameObject : null;
			}
			return all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}
		public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

		internal override void DestroyNow()
		{
			if (destroyed) return;
			foreach (var c in transform.children.ToList()) c.gameObject.DestroyNow();
			bool wasActive = activeInHierarchy;
			foreach (var c in components.ToList()) c.DestroyComponent(wasActive);
			destroyed = true;
			transform.SetParentInternal(null);
			all.Remove(this);
		}
	}

	public partial class Component : Object
	{
		internal GameObject go;
		internal virtual void Attach(GameObject g) { go = g; g.components.Add(this); }
		public GameObject gameObject => go;
		/// <summary>Unity 4's shortcuts to the object's Renderer and Rigidbody2D.</summary>
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Transform transform => go?.transform;
		public override string name { get => go?.name ?? base.name; set { if (go != null) go.name = value; else base.name = value; } }
		public string tag { get => go.tag; set => go.tag = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type t) => go.GetComponent(t);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
			go.Descendants().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessage(method, value, options);

		internal override void DestroyNow()
		{
			if (destroyed) return;
			// Destroying a Transform here destroys its whole object; Unity refuses to destroy a
			// Transform and keeps both.
			if (this is Transform) { go.DestroyNow(); return; }
			DestroyComponent(go.activeInHierarchy);
		}
		internal void DestroyComponent(bool wasActive)
		{
			if (destroyed) return;
			if (this is Behaviour b && b.awoken)
			{
				if (wasActive && b.enabled) b.Send("OnDisable");
				b.Send("OnDestroy");
			}
			destroyed = true;
			if (!(this is Transform)) go.components.Remove(this);
			PlayerLoop.coroutines.RemoveAll(r => r.owner == this);
		}
	}

	public partial class Behaviour : Component
	{
		bool _enabled = true;
		internal bool awoken, started;
		public bool enabled
		{
			get => _enabled;
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (go != null && go.activeInHierarchy && awoken) Send(value ? "OnEnable" : "OnDisable");
			}
		}
		internal void SetEnabledSilently(bool value) => _enabled = value;
		public bool isActiveAndEnabled => enabled && go != null && go.activeInHierarchy;

		internal void AwakeIfNeeded()
		{
			if (awoken || destroyed) return;
			awoken = true;
			Send("Awake");
		}

		static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
		internal static MethodInfo FindMessage(Type type, string name)
		{
			if (cache.TryGetValue((type, name), out var m)) return m;
			for (var t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition)
					.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				if (m != null) break;
			}
			return cache[(type, name)] = m;
		}
		// The engine's own messages; outside play mode (in the editor) only [ExecuteInEditMode] scripts get them.
		internal bool Send(string name) => (Application.isPlaying || GetType().IsDefined(typeof(ExecuteInEditMode), true)) && SendWith(name, null);
		internal bool SendWith(string name, object arg)
		{
			var m = FindMessage(GetType(), name);
			if (m == null) return false;
			var ps = m.GetParameters();
			var result = m.Invoke(this, ps.Length == 0 ? null : new[] { arg });
			// Any message that returns an IEnumerator runs as a coroutine here, Awake and Update
			// included; Unity runs Start that way but not Awake or Update.
			if (result is IEnumerator e && this is MonoBehaviour mb) mb.StartCoroutine(e);
			return true;
		}
	}

	public partial class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// Starts even when the object is inactive; Unity refuses a coroutine on an inactive
			// object and logs an error.
			var c = new Coroutine { owner = this, stack = { routine }, startFrame = Time.frameCount };
			c.Advance();
			if (!c.done) PlayerLoop.coroutines.Add(c);
			return c;
		}

		public void Invoke(string method, float time) => PlayerLoop.AddTimer(this, method, time);

		public static void print(object message) => Debug.Log(message);
	}

	public class ScriptableObject : Object
	{
		/// <summary>
		/// The new instance gets no Awake or OnEnable, which Unity sends, and the new() constraint
		/// admits only types with a public parameterless constructor, which Unity does not require.
		/// </summary>
		public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
	}

	static class Cloner
	{
		public static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<object, object>();
			var clone = CloneTree(original, map);
			clone.name = original.name + "(Clone)";
			clone.SetActiveSilently(false); // off until its fields are copied; SetActive below wakes it as Unity does
			foreach (var pair in map)
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
			var ct = clone.transform; var ot = original.transform;
			ct.localPosition = ot.position; ct.localRotation = ot.rotation; ct.localScale = ot.localScale;
			clone.SetActive(original.activeSelf);
			return clone;
		}
		static GameObject CloneTree(GameObject o, Dictionary<object, object> map)
		{
			var g = new GameObject(o.name) { tag = o.tag };
			g.SetActiveSilently(o.activeSelf);
			map[o] = g; map[o.transform] = g.transform;
			g.transform.localPosition = o.transform.localPosition;
			g.transform.localRotation = o.transform.localRotation;
			g.transform.localScale = o.transform.localScale;
			if (o.transform is RectTransform ro) { var rt = g.transform.ToRect(); rt.sizeDelta = ro.sizeDelta; rt.anchoredPosition = ro.anchoredPosition; }
			foreach (var c in o.components.Skip(1))
			{
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				if (c is Behaviour b) ((Behaviour)copy).SetEnabledSilently(b.enabled);
				copy.Attach(g);
				map[c] = copy;
			}
			foreach (var child in o.transform.children) CloneTree(child.gameObject, map).transform.SetParentInternal(g.transform);
			return g;
		}
		// The fields Unity saves: public or [SerializeField], not static, readonly or [NonSerialized], down to Component.
		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (var t = type; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) &&
						(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.Name.Contains("<"))
						yield return f;
		}
		// Unity's serializer leaves no serialized field null: strings are empty, lists and arrays empty.
		public static void SerializedDefaults(object o)
		{
			foreach (var f in SerializedFields(o.GetType()))
			{
				if (f.GetValue(o) != null) continue;
				// A null field of a [Serializable] class type stays null here; Unity's serializer
				// gives it a new instance.
				if (f.FieldType == typeof(string)) f.SetValue(o, "");
				else if (f.FieldType.IsArray) f.SetValue(o, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(o, Activator.CreateInstance(f.FieldType));
			}
		}
		public static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			foreach (var f in SerializedFields(from.GetType())) f.SetValue(to, Remap(f.GetValue(from), map));
		}
		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null) return v;
			if (map.TryGetValue(v, out var r)) return r;
			if (v.GetType().IsClass && v.GetType().IsDefined(typeof(SerializableAttribute), false) && !(v is Object) && !(v is string) && !(v is Delegate) && !(v is IList))
			{
				// A [Serializable] class is saved by value, as Unity does: the clone gets its own copy.
				var copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(v.GetType());
				CopyFields(v, copy, map);
				return copy;
			}
			if (v is IList list && v.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (var x in list) copy.Add(Remap(x, map));
				return copy;
			}
			if (v is Array a)
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			return v;
		}
	}
}
