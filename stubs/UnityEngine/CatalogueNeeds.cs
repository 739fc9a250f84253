// Stand-in for Unity's ParticleSystem (a plain data holder: nothing is drawn) and for the phone's "can open
// URL" check that the game's ExternMobile asks: only the members this game calls.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public static partial class Application
	{
		/// <summary>The URL schemes that apps installed on the device answer to: device state the host sets,
		/// which the phone's "can open URL" check reads. Emptied by PlayerLoop.Reset.</summary>
		public static readonly List<string> installedUrlSchemes = ClearedOnReset(new List<string>());
		static List<string> ClearedOnReset(List<string> list) { PlayerLoop.OnReset += list.Clear; return list; }
	}
}
