using UnityEngine;

namespace CleanRouteGame
{
	/// <summary>
	/// Marks a hill: an obstacle to jump, never a hit (it has no DisableAfterATime).
	/// </summary>
	public class JumpObstacle : MonoBehaviour
	{
	}
}
