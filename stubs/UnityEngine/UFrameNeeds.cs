// Stand-in for the Unity members the uFrame views of the game call (src/boots): the legacy rigidbody2D
// property, Rigidbody2D.AddRelativeForce, RectTransform.offsetMin/offsetMax, and UniRx's
// UnityEvent.AsObservable. Only these members; plain data, no physics or layout.
using System;
using System.Reactive;
using UnityEngine.Events;

namespace UnityEngine
{
	public partial class Component
	{
		/// <summary>Unity 4's shortcut to the object's Rigidbody2D.</summary>
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	}

	public partial class Rigidbody2D
	{
		/// <summary>A force given in the body's own axes: turned by the object's rotation, then added.</summary>
		public void AddRelativeForce(Vector2 force) => AddForce((Vector2)(transform.rotation * (Vector3)force));
	}

	public partial class RectTransform
	{
		/// <summary>The lower-left corner relative to the anchors; setting it moves that corner only.</summary>
		public Vector2 offsetMin
		{
			get => anchoredPosition - Scale(sizeDelta, pivot);
			set
			{
				var shift = value - offsetMin;
				sizeDelta -= shift;
				anchoredPosition += Scale(shift, Vector2.one - pivot);
			}
		}

		/// <summary>The upper-right corner relative to the anchors; setting it moves that corner only.</summary>
		public Vector2 offsetMax
		{
			get => anchoredPosition + Scale(sizeDelta, Vector2.one - pivot);
			set
			{
				var shift = value - offsetMax;
				sizeDelta += shift;
				anchoredPosition += Scale(shift, pivot);
			}
		}

		static Vector2 Scale(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);
	}
}

namespace UniRx
{
	public static class UnityEventExtensions
	{
		/// <summary>Each Invoke of the event, as an observable.</summary>
		public static IObservable<Unit> AsObservable(this UnityEvent unityEvent) => System.Reactive.Linq.Observable.Create<Unit>(o =>
		{
			UnityAction listener = () => o.OnNext(Unit.Default);
			unityEvent.AddListener(listener);
			return () => unityEvent.RemoveListener(listener);
		});
	}
}
