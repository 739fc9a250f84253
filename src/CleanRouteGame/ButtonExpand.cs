using UnityEngine;

namespace GameBasics
{
	/// <summary>
	/// Press feedback: a tap grows the button by expandFactor, then it eases back to its size.
	/// </summary>
	public class ButtonExpand : MonoBehaviour
	{
		public	float	expandFactor = 1.2f;
		public	float	shrinkSpeed = 4f;

		Vector3	originalScale;

		void	Start()
		{
			originalScale = transform.localScale;
		}

		void	OnMouseDown()
		{
			transform.localScale = originalScale * expandFactor;
		}

		void	Update()
		{
			transform.localScale = Vector3.MoveTowards( transform.localScale, originalScale, shrinkSpeed * Time.deltaTime);
		}
	}
}
