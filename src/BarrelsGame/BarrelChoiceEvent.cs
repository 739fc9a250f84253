namespace BarrelsGame
{
	/// <summary>
	/// Raised by a tapped barrel.
	/// </summary>
	public class BarrelChoiceEvent : GameEvent
	{
		public Barrel barrel;
	}
}
