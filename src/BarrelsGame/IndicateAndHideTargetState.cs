namespace BarrelsGame
{
	/// <summary>
	/// Start of a round: the target barrel lifts to show the prize and comes down over it, then
	/// the barrels mix.
	/// </summary>
	public class IndicateAndHideTargetState : FSMState<BarrelsGameManager>
	{
		bool hiding = false;

		public IndicateAndHideTargetState()
		{
		}

		public override void Init()
		{
			owner.targetSet.barrel.upSequence.Play();
		}

		public override void Update()
		{
			if ( !hiding)
			{
				if ( !owner.targetSet.barrel.upSequence.IsPlaying)
				{
					owner.targetSet.barrel.downSequence.Play();
					hiding = true;
				}
			}
			else if ( !owner.targetSet.barrel.downSequence.IsPlaying)
			{
				owner.state.ChangeState( new MixUpBarrelsState());
			}
		}
	}
}
