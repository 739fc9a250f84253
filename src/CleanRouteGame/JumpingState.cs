/*
 * Starts a jump and its intro sequence and plays the outro once after timeToWaitForJumpOutro. It
 * returns to RunningState as soon as JumpSimple stops jumping.
 */
using UnityEngine;

namespace CleanRouteGame
{
	public class JumpingState : FSMState<GoatBehaviour>
	{
		float outroTimer;
		bool waitingForOutro = true;

		public JumpingState()
		{
		}

		public override void Init()
		{
			owner.jumpSimple.Jump();
			outroTimer = CleanRouteGameManager.instance.timeToWaitForJumpOutro;
			CleanRouteGameManager.instance.PlayBackgrounds();
			CleanRouteGameManager.instance.GoatJumpIntroSequence.Play();



		}

		public override void Update()
		{

			if ( waitingForOutro)
			{
				outroTimer -= Time.deltaTime;
			
				if ( outroTimer <= 0)
				{
					CleanRouteGameManager.instance.GoatJumpOutroSequence.Play();
					waitingForOutro = false;
				}
			}
	
			if (!owner.jumpSimple.jumping)
			{
				owner.state.ChangeState(new RunningState());
			}

			// Jump time also counts toward extraTimeForVictory, so jumping does not delay the win.
			if ( owner.waitingForVictory)
			{
				owner.timeRunSinceVictory += Time.deltaTime;
			}
		
		}
	}
}
