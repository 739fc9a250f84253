namespace GameBasics
{
	/// <summary>
	/// Raised by JumpButton; RunningState listens for it.
	/// </summary>
	public class JumpEvent : GameEvent { }
}
