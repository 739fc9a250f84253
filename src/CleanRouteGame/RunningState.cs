/*
 * Plays the running sequence and backgrounds, plus the chase unless victory is pending. A
 * JumpEvent switches to JumpingState, and a pending loss sends the goat straight to LossState on
 * entry.
 */
using UnityEngine;

namespace CleanRouteGame
{
	public class RunningState : FSMState<GoatBehaviour>
	{

		public RunningState()
		{
		}

		public override void Init()
		{
			// A catch during getting up ends the round here, when running would resume. The return
			// skips the setup, so no jump listener is added.
			if (owner.waitingForLoss)
			{
				owner.state.ChangeState(new LossState());
				return;
			}

			CleanRouteGameManager.instance.GoatRunningSequence.Play();
			CleanRouteGameManager.instance.PlayBackgrounds();

			if ( !owner.waitingForVictory)
			{
				CleanRouteGameManager.instance.BadGuyChaseSequence.Play();
			}
			Events.instance.AddListener<GameBasics.JumpEvent>(OnJumpEvent);
		}

		public override void Update()
		{
			if ( owner.waitingForVictory )
			{

				// With extraTimeForVictory at 4, the win comes after 4 s of running and jumping.
				owner.timeRunSinceVictory += Time.deltaTime;

				// The test is strict, so the win comes on the first frame after the time has
				// passed.
				if ( owner.timeRunSinceVictory > CleanRouteGameManager.instance.extraTimeForVictory)
				{
					owner.state.ChangeState(new VictoryState());
				}

			}
		}

		void OnJumpEvent(GameBasics.JumpEvent e)
		{
			owner.state.ChangeState(new JumpingState());
		}

		public override void Close()
		{
			CleanRouteGameManager.instance.GoatRunningSequence.Stop();
			Events.instance.RemoveListener<GameBasics.JumpEvent>(OnJumpEvent);
		}




	}
}
