/*
 * Once inert is cleared, counts time down each frame and hides its object at zero; enabling the
 * object again resets inert.
 */
using UnityEngine;

namespace CleanRouteGame
{
	public class DisableAfterATime : MonoBehaviour
	{
		public	float	time;
		public bool	inert = true;
		void	OnEnable()
		{
			inert = true;
		}
		void	Update()
		{
			if ( !inert)
			{
				time -= Time.deltaTime;
				
				if ( time <= 0)
				{
					inert = true;
					gameObject.SetActive(false);
				}
			}
		}
	}
}
