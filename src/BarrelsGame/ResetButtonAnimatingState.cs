/*
 * Waits for the reset button's sequence to finish, then moves to IndicateAndHideTargetState;
 * leaving this state deactivates the reset button.
 */
namespace BarrelsGame
{
	public class ResetButtonAnimatingState : FSMState<BarrelsGameManager>
	{

		public ResetButtonAnimatingState()
		{
		}
		
		public override void Update()
		{

			if ( !owner.resetButtonAnimSequence.IsPlaying)
			{
				owner.state.ChangeState( new IndicateAndHideTargetState( ) );
			}

		}


		public override void Close()
		{
			owner.resetButtonToDisable.SetActive(false);
		}

	}
}
