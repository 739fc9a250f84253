/*
 * Plays the fall sequence and moves to GettingUpState after fallTime seconds.
 */
using UnityEngine;

namespace CleanRouteGame
{
	public class HitState : FSMState<GoatBehaviour>
	{
		float fallTimer;

		public HitState()
		{
		}

		public override void Init()
		{
			// With the default fallTime of 1.9, the goat stays down about 1.9 seconds.
			fallTimer = CleanRouteGameManager.instance.fallTime;

			CleanRouteGameManager.instance.GoatFallingSequence.Play();
		}

		public override void Update()
		{
			fallTimer-= Time.deltaTime;

			if ( fallTimer <= 0)
			{
				owner.state.ChangeState( new GettingUpState());
			}
		}

		public override void Close()
		{

		}

	}
}
