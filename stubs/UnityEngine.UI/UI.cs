// Stand-in for Unity's UI (UnityEngine.UI) and UnityEvent (UnityEngine.Events): only the members this game
// calls. A UI button's click is `onClick.Invoke()`; a slider's move is setting `value`.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public partial class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction a) => listeners.Add(a);
		public void RemoveListener(UnityAction a) => listeners.Remove(a);
		public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
	}

	public partial class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> a) => listeners.Add(a);
		public void RemoveListener(UnityAction<T0> a) => listeners.Remove(a);
		public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
	}
}

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public partial class Graphic : Behaviour
	{
		public Color color = Color.white;
		Action fade;
		public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();

		/// <summary>Fades the rendered alpha to the target over the duration, frame by frame; a new fade replaces the running one.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			var r = canvasRenderer;
			float from = r.GetAlpha(), t = 0f;
			if (fade != null) PlayerLoop.Updated -= fade;
			fade = null;
			if (duration <= 0f) { r.SetAlpha(alpha); return; }
			Action tick = null;
			tick = () =>
			{
				t += Time.deltaTime;
				r.SetAlpha(Mathf.Lerp(from, alpha, t / duration));
				if (t >= duration) { PlayerLoop.Updated -= tick; fade = null; }
			};
			fade = tick;
			PlayerLoop.Updated += tick;
		}
	}
	public partial class Image : Graphic
	{
		public Sprite sprite;
	}
	public partial class Text : Graphic { public string text = ""; }

	[RequireComponent(typeof(RectTransform))]
	public partial class Selectable : Behaviour
	{
		public bool interactable = true;
		/// <summary>The selectable that has the focus (Unity's EventSystem keeps it).</summary>
		public static Selectable current { get; private set; }
		public void Select() => current = this;
	}
	public partial class Button : Selectable
	{
		public partial class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
	public partial class Slider : Selectable
	{
		public partial class SliderEvent : UnityEvent<float> { }
		public SliderEvent onValueChanged = new SliderEvent();
		float _value;
		/// <summary>Kept in the slider's range, 0 to 1; a change tells the listeners.</summary>
		public float value { get => _value; set { var v = Mathf.Clamp01(value); if (v == _value) return; _value = v; onValueChanged.Invoke(v); } }
	}
	public partial class Toggle : Selectable
	{
		public partial class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
		bool _isOn;
		public bool isOn { get => _isOn; set { if (value == _isOn) return; _isOn = value; onValueChanged.Invoke(value); } }
	}
	public partial class Scrollbar : Selectable { }
}
