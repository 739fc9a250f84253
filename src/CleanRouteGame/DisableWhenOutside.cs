using UnityEngine;

namespace GameBasics
{
	/// <summary>
	/// Disables this object once its WhenOutside finds it outside the boundary.
	/// </summary>
	public class DisableWhenOutside : MonoBehaviour
	{
		WhenOutside	whenOutside;

		void	Awake()
		{
			whenOutside = GetComponent<WhenOutside>();
		}

		void	Update()
		{
			if ( whenOutside.IsOutside())
			{
				gameObject.SetActive(false);
			}
		}
	}
}
