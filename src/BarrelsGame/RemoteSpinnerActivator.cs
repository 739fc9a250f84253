/*
 * Clicking this object plays the linked sequence, but only when it is assigned, active in the
 * hierarchy and not already playing.
 */
using UnityEngine;

namespace BarrelsGame
{
	public class RemoteSpinnerActivator : MonoBehaviour
	{
		public	Sequence	sequenceToPlayIfActive;

		void	OnMouseDown()
		{

			if ( sequenceToPlayIfActive != null && sequenceToPlayIfActive.gameObject.activeInHierarchy && !sequenceToPlayIfActive.IsPlaying)
			{
				sequenceToPlayIfActive.Play();
			}
		}

	}
}
