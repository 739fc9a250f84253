// Stand-in for the Unity members the remaining parts call (screenshots, animator playback, UI fades and
// selection): only these members, plain; a fade runs on the engine clock, a screenshot is a blank PNG.
using System;
using System.IO;

namespace UnityEngine
{
	public static partial class Application
	{
		/// <summary>Writes a blank PNG of the screen size (times superSize) under the given file name.</summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			int scale = Math.Max(superSize, 1);
			File.WriteAllBytes(filename, Png.Blank(Screen.width * scale, Screen.height * scale));
		}
	}

	public enum AnimatorRecorderMode { Offline, Playback, Record }
	public partial class Animator
	{
		/// <summary>Playback: the animator is held on its recorded frames and does not advance.</summary>
		public AnimatorRecorderMode recorderMode { get; private set; }
		public void StartPlayback() => recorderMode = AnimatorRecorderMode.Playback;
		public void StopPlayback() => recorderMode = AnimatorRecorderMode.Offline;
	}

	public partial class CanvasRenderer : Component
	{
		float alpha = 1f;
		public float GetAlpha() => alpha;
		public void SetAlpha(float a) => alpha = a;
	}
}

namespace UnityEngine.UI
{
	public partial class Graphic
	{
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

	public partial class Selectable
	{
		/// <summary>The selectable that has the focus (Unity's EventSystem keeps it).</summary>
		public static Selectable current { get; private set; }
		public void Select() => current = this;
	}
}
