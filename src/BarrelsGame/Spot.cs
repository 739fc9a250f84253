using UnityEngine;

namespace BarrelsGame
{
	/// <summary>
	/// A place a barrel stands on; mixing swaps the spots of two barrels.
	/// </summary>
	public class Spot
	{
		public Vector3 position;

		public Spot (Vector3 position){
			this.position = position;
		}
	}
}
