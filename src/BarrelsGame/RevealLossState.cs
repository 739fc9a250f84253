/*
 * Reveals a wrong pick. The chosen set's show sequence starts at once, and the loss sound and the
 * target's reveal each follow after their own owner delay. Once the target has been shown and both
 * show sequences have stopped, the state moves to WaitingForNextRoundState.
 */
using UnityEngine;

namespace BarrelsGame
{
	public class RevealLossState : FSMState<BarrelsGameManager>
	{
		public float timerUntilShowTarget = 0f;
		bool showedTarget = false;

		public float timerUntilPlayLossSound = 0f;
		bool playedLossSound = false;


		public RevealLossState()
		{
		}

		public override void Init()
		{
			owner.wrongSet.showSequence.Play();
			timerUntilShowTarget = owner.delayToRevealTarget;
			timerUntilPlayLossSound = owner.delayToPlayLossSound;
		}

		public override void Update()
		{
			if ( !playedLossSound) 
			{
				timerUntilPlayLossSound -= Time.deltaTime;
				if ( timerUntilPlayLossSound < 0)
				{
					if (owner.lossSoundSequence) owner.lossSoundSequence.Play();
					playedLossSound = true;
				}
				
			}



			if ( !showedTarget)
			{
				timerUntilShowTarget -= Time.deltaTime;
				if ( timerUntilShowTarget < 0f)
				{
					owner.targetSet.showSequence.Play();
					showedTarget = true;
				}
			}
			else
			{
				// This is checked only after the target reveal has started, so the round cannot
				// end before it.
				if ( !owner.targetSet.showSequence.IsPlaying && !owner.wrongSet.showSequence.IsPlaying)
				{
					owner.state.ChangeState( new WaitingForNextRoundState());
				}
			}

		}


		

	}

}
