// Stand-in for UniRx: the game's `using UniRx;` hands on to System.Reactive (Subject, Unit, CompositeDisposable
// and the operators are Rx's own). This file holds only what Rx lacks: the engine-clock sources
// (EveryUpdate, Timer, Interval), FromCoroutine, AddTo, ObservableWWW, ObservableMonoBehaviour, CancellationToken
// and its own Unit.
using System;
using System.Collections;
using System.Reactive.Disposables;
using UnityEngine;

namespace UniRx
{
	public static class Observable
	{
		/// <summary>Emits the frame count once a frame.</summary>
		public static IObservable<long> EveryUpdate() => System.Reactive.Linq.Observable.Create<long>(o =>
		{
			Action tick = () => o.OnNext(Time.frameCount);
			PlayerLoop.Updated += tick;
			return () => PlayerLoop.Updated -= tick;
		});

		public static IObservable<long> Timer(TimeSpan due) => Clock(due, null);
		public static IObservable<long> Interval(TimeSpan period) => Clock(period, period);

		static IObservable<long> Clock(TimeSpan due, TimeSpan? period) => System.Reactive.Linq.Observable.Create<long>(o =>
		{
			float next = Time.time + (float)due.TotalSeconds;
			long count = 0;
			Action tick = null;
			tick = () =>
			{
				while (Time.time + 1e-5f >= next)
				{
					o.OnNext(count++);
					if (period == null) { PlayerLoop.Updated -= tick; o.OnCompleted(); return; }
					next += Math.Max((float)period.Value.TotalSeconds, 1e-4f);
				}
			};
			PlayerLoop.Updated += tick;
			return () => PlayerLoop.Updated -= tick;
		});

		/// <summary>Runs the coroutine on the engine's frames for each subscriber; disposing cancels it.</summary>
		public static IObservable<T> FromCoroutine<T>(Func<IObserver<T>, CancellationToken, IEnumerator> coroutine) =>
			System.Reactive.Linq.Observable.Create<T>(o =>
			{
				var cancel = new BooleanDisposable();
				CoroutineHost.Instance.StartCoroutine(coroutine(o, new CancellationToken(cancel)));
				return cancel;
			});
	}

	public struct CancellationToken
	{
		readonly ICancelable source;
		public CancellationToken(ICancelable source) { this.source = source; }
		public bool IsCancellationRequested => source != null && source.IsDisposed;
	}

	public static class DisposableExtensions
	{
		public static T AddTo<T>(this T disposable, CompositeDisposable container) where T : IDisposable
		{
			container.Add(disposable);
			return disposable;
		}
	}

	public static class ObservableWWW
	{
		/// <summary>The text at the URL (file:// or http), then completes; an error for a failed request.</summary>
		public static IObservable<string> Get(string url) => Observable.FromCoroutine<string>((o, cancel) => Fetch(url, o, cancel));
		static IEnumerator Fetch(string url, IObserver<string> o, CancellationToken cancel)
		{
			var www = new WWW(url);
			while (!www.isDone && !cancel.IsCancellationRequested) yield return null;
			if (cancel.IsCancellationRequested) yield break;
			if (www.error != null) o.OnError(new Exception(www.error));
			else { o.OnNext(www.text); o.OnCompleted(); }
		}
	}

	public class ObservableMonoBehaviour : MonoBehaviour
	{
		readonly System.Reactive.Subjects.Subject<Unit> update = new System.Reactive.Subjects.Subject<Unit>();
		public virtual void Awake() { }
		public virtual void Update() => update.OnNext(Unit.Default);
		public IObservable<Unit> UpdateAsObservable() => update;
	}

	class CoroutineHost : MonoBehaviour
	{
		static CoroutineHost instance;
		public static CoroutineHost Instance => instance ? instance : (instance = new GameObject("UniRxCoroutineHost") { keptOnLoad = true }.AddComponent<CoroutineHost>());
	}
}

namespace UniRx
{
	/// <summary>UniRx's Unit: the one value of a signal that carries nothing.</summary>
	public struct Unit : IEquatable<Unit>
	{
		public static readonly Unit Default = new Unit();
		public bool Equals(Unit other) => true;
		public override bool Equals(object obj) => obj is Unit;
		public override int GetHashCode() => 0;
		public override string ToString() => "()";
	}
}
