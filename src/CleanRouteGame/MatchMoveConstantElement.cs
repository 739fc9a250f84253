using UnityEngine;

namespace CleanRouteGame
{
	/// <summary>
	/// On Play, goes to the object of moveConstantToMatch (keeping its own depth) and from then on
	/// moves with it.
	/// </summary>
	public class MatchMoveConstantElement : Element
	{
		[System.NonSerialized]
		public	MoveConstant	moveConstantToMatch;

		public override void Play()
		{
			Vector3 target = moveConstantToMatch.transform.position;
			transform.position = new Vector3( target.x, target.y, transform.position.z);
		}

		void	Update()
		{
			if ( moveConstantToMatch && !moveConstantToMatch.inert)
			{
				transform.position += moveConstantToMatch.moveVector * Time.deltaTime;
			}
		}
	}
}
