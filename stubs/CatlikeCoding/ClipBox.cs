// Stand-in for Catlike Coding's clipping add-on (namespace CatlikeCoding.Clipping): only the
// members this game calls. A plain data holder: the viewport offset is kept, nothing is clipped.
using UnityEngine;

namespace CatlikeCoding.Clipping
{
	public class ClipBox : MonoBehaviour
	{
		public Vector2 ViewportOffsetFactor;
	}
}
