using System;

namespace BarrelsGame
{
	/// <summary>
	/// A barrel with what shows under it: showSequence reveals it, victorySequence plays when it is
	/// the prize and was chosen.
	/// </summary>
	[Serializable]
	public class BarrelSet
	{
		public Barrel barrel;
		public Sequence showSequence;
		public Sequence victorySequence;

		public bool ObjectIsTarget {
			get { return BarrelsGameManager.instance.targetSet == this; }
		}
	}
}
