using UnityEngine;

namespace king
{
	/// <summary>
	/// Plays the particle systems under it: ScreenChange plays it on every change of screen.
	/// </summary>
	public class ParticlePlayer : MonoBehaviour
	{
		public void Play()
		{
			foreach (var ps in GetComponentsInChildren<ParticleSystem>())
				ps.Play();
		}
	}
}
