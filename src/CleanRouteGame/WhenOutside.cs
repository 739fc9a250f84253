using UnityEngine;

namespace GameBasics
{
	/// <summary>
	/// Tells whether this object has left the area of useBoundary.
	/// </summary>
	public class WhenOutside : MonoBehaviour
	{
		public	Boundary	useBoundary;

		public	bool	IsOutside()
		{
			return !useBoundary.Contains( transform.position );
		}
	}
}
