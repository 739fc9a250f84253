/*
 * Plays the get-up sequence with the backgrounds paused and lets the pursuer gain ground for
 * getUpTime seconds, then returns to RunningState. Close stops the pursuer.
 */
using UnityEngine;

namespace CleanRouteGame
{
	public class GettingUpState : FSMState<GoatBehaviour>
	{
		float getUpTimer;

		public GettingUpState()
		{
		}

		public override void Init()
		{
			getUpTimer = CleanRouteGameManager.instance.getUpTime;

			CleanRouteGameManager.instance.GoatGetUpSequence.Play();
			CleanRouteGameManager.instance.PauseBackgrounds();

			// With the defaults (getUpTime 1, catchUpSpeed 5), each fall gives the pursuer 5 of
			// the 30 units it needs.
			CleanRouteGameManager.instance.badGuy.catchingUp = true;



		}

		public override void Update()
		{
			getUpTimer-= Time.deltaTime;
			
			if ( getUpTimer <= 0)
			{
				owner.state.ChangeState( new RunningState());
			}
		}

		public override void Close()
		{
			CleanRouteGameManager.instance.badGuy.catchingUp = false;
		}

	}
}
