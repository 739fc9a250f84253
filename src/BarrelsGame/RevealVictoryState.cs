/*
 * Plays the target's victory sequence, shows every other set after delayUntilShowOthers, then
 * waits delayWhileShowingOthers more before WaitingForNextRoundState.
 */
using UnityEngine;

namespace BarrelsGame
{
	public class RevealVictoryState : FSMState<BarrelsGameManager>
	{
		public float timerUntilShowOthers = 0f;
		public float timerUntilEnd = 0f;

		bool showedOthers = false;

		public RevealVictoryState()
		{
		}

		public override void Init()
		{
			owner.targetSet.victorySequence.Play();
			timerUntilShowOthers = owner.delayUntilShowOthers;
			timerUntilEnd = owner.delayWhileShowingOthers;
		}

		public override void Update()
		{
			if ( !showedOthers)
			{
				timerUntilShowOthers -= Time.deltaTime;
				
				if ( timerUntilShowOthers < 0f)
				{
					foreach ( BarrelSet set in owner.barrelSets)
					{
						if ( set != owner.targetSet )
						{
							set.showSequence.Play();
						}
					}
					
					showedOthers = true;
				}
			}
			else
			{
				// This timer starts only once the others are shown, so the two delays add up.
				timerUntilEnd -= Time.deltaTime;
				if ( timerUntilEnd < 0f)
				{
					owner.state.ChangeState( new WaitingForNextRoundState());
				}
			}
		}


		public override void Close()
		{
			// Difficulty rises by one per win and stops at 2: 0 becomes 1, 1 becomes 2, and 2
			// stays 2.
			if (owner.difficultyLevel < 2)
			{
				owner.difficultyLevel++;
			}
		}
	}
}
