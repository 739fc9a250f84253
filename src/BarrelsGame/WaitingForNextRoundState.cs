/*
 * Shows the reset button and has the owner sort the barrels by level. Any GenericGameEvent
 * received between Init and Close moves to ResetButtonAnimatingState.
 */
using UnityEngine;

namespace BarrelsGame
{
	public class WaitingForNextRoundState : FSMState<BarrelsGameManager>
	{

	
		public WaitingForNextRoundState()
		{
		}

		public override void Init()
		{
			owner.resetButtonToDisable.SetActive(true);
			owner.SortBarrelsByLevel();

			Events.instance.AddListener<GenericGameEvent>(OnButtonPressed);
		}


		public override void Close()
		{
			Events.instance.RemoveListener<GenericGameEvent>(OnButtonPressed);
		}


		void OnButtonPressed( GenericGameEvent e)
		{
			owner.state.ChangeState(new ResetButtonAnimatingState());
		}


	}
}
