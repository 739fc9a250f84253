// Stand-in for Unity's engine loop, driven by the host (the example or a test): each Step is one frame.
// Step advances Time, runs pending Starts, Updates, coroutines, Invoke timers, the frame subscribers
// (UniRx's clock), LateUpdates, then destroys what Destroy marked. Reset clears the whole world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static partial class PlayerLoop
	{
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();

		/// <summary>Raised once a frame after the Updates and coroutines: the clock of UniRx's EveryUpdate, Timer and Interval.</summary>
		internal static event Action Updated;

		internal sealed class Timer { public MonoBehaviour owner; public string method; public float due; }

		public static void Step(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			Time.frameCount++;
			var live = Behaviours();
			foreach (var b in live) if (!b.started && Alive(b)) { b.started = true; b.Send("Start"); }
			foreach (var b in live) if (b.started && Alive(b)) b.Send("Update");
			foreach (var c in coroutines.ToList()) if (!c.done && c.owner.isActiveAndEnabled) c.Tick();
			coroutines.RemoveAll(c => c.done);
			foreach (var t in timers.Where(t => t.due <= Time.time + 1e-6f).OrderBy(t => t.due).ToList())
			{
				timers.Remove(t);
				if (t.owner) t.owner.Send(t.method);
			}
			Updated?.Invoke();
			foreach (var b in live) if (b.started && Alive(b)) b.Send("LateUpdate");
			while (pendingDestroy.Count > 0)
			{
				var list = pendingDestroy.ToList(); pendingDestroy.Clear();
				foreach (var o in list) o.DestroyNow();
			}
		}

		/// <summary>Runs frames of the given length until the given seconds have passed.</summary>
		public static void Run(float seconds, float frame = 1f / 30f)
		{
			for (float t = 0; t < seconds - 1e-5f; t += frame) Step(frame);
		}

		/// <summary>Clears every object, timer and clock: a fresh, empty scene.</summary>
		public static void Reset()
		{
			foreach (var g in GameObject.all.ToList()) foreach (var o in g.components.Append<Object>(g)) o.destroyed = true;
			GameObject.all.Clear();
			coroutines.Clear(); timers.Clear(); pendingDestroy.Clear();
			Updated = null;
			Time.time = 0; Time.deltaTime = 0; Time.frameCount = 0;
			Resources.registered.Clear();
			Input.Clear();
			OnReset?.Invoke();
		}
		/// <summary>Raised by Reset, for other stand-ins that keep state of their own.</summary>
		internal static event Action OnReset;

		static bool Alive(Behaviour b) => !b.destroyed && b.enabled && b.go != null && b.go.activeInHierarchy;
		static List<Behaviour> Behaviours() =>
			GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.awoken).ToList();

		internal static void AddTimer(MonoBehaviour owner, string method, float time) =>
			timers.Add(new Timer { owner = owner, method = method, due = Time.time + time });
	}

	public static partial class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public partial class AsyncOperation
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public bool allowSceneActivation = true;
		public int priority;
	}

	/// <summary>A running coroutine: a nested IEnumerator runs in place; anything else yielded waits for the next frame.</summary>
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal readonly List<IEnumerator> stack = new List<IEnumerator>();
		internal bool done;
		internal int startFrame;

		internal void Tick()
		{
			if (startFrame != Time.frameCount) Advance();
		}
		internal void Advance()
		{
			while (stack.Count > 0)
			{
				var top = stack[stack.Count - 1];
				if (!top.MoveNext()) { stack.RemoveAt(stack.Count - 1); continue; }
				if (top.Current is IEnumerator nested) { stack.Add(nested); continue; }
				return;
			}
			done = true;
		}
	}
}
