using UnityEngine;

namespace GameBasics
{
	/// <summary>
	/// The play area: a box of size centred on this object, seen in x and y.
	/// </summary>
	public class Boundary : MonoBehaviour
	{
		public	Vector2	size = new Vector2( 100f, 50f);

		public	bool	Contains( Vector3 position)
		{
			Vector3 centre = transform.position;
			return Mathf.Abs( position.x - centre.x) <= size.x / 2f && Mathf.Abs( position.y - centre.y) <= size.y / 2f;
		}
	}
}
