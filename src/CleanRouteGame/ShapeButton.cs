using UnityEngine;

namespace CleanRouteGame
{
	/// <summary>
	/// A tap asks the manager to fill the hole in front with this shape.
	/// </summary>
	public class ShapeButton : MonoBehaviour
	{
		void	OnMouseDown()
		{
			CleanRouteGameManager.instance.ShapeButtonPressed( this );
		}
	}
}
