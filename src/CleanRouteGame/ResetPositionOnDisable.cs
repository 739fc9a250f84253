using UnityEngine;

namespace GameBasics
{
	/// <summary>
	/// Puts the object back where it woke up each time it is disabled, so a pooled object starts
	/// from there again.
	/// </summary>
	public class ResetPositionOnDisable : MonoBehaviour
	{
		Vector3	startPosition;

		void	Awake()
		{
			startPosition = transform.position;
		}

		void	OnDisable()
		{
			transform.position = startPosition;
		}
	}
}
