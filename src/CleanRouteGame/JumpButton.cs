using UnityEngine;

namespace GameBasics
{
	/// <summary>
	/// A tap raises a JumpEvent.
	/// </summary>
	public class JumpButton : MonoBehaviour
	{
		void	OnMouseDown()
		{
			Events.instance.Raise( new JumpEvent() );
		}
	}
}
