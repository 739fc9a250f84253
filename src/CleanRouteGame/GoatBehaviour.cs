/*
 * Runs the goat's state machine, created in Start in RunningState and stepped each frame. Trigger
 * contacts decide hits and advance the manager's obstacle line. The waitingForVictory and
 * waitingForLoss flags let RunningState end the round later. Any GenericGameEvent received while
 * enabled resets the goat, the pursuer and the manager.
 */
using System;
using UnityEngine;
using GameBasics;

namespace CleanRouteGame
{
	public class GoatBehaviour : MonoBehaviour
	{
		public FiniteStateMachine<GoatBehaviour>	state;

		[NonSerialized]
		public	float	timeRunSinceVictory;

		/// <summary>
		/// Set by PlayVictory and BadGuyCaughtUp; RunningState reads both.
		/// </summary>
		public	bool	waitingForVictory;
		public	bool	waitingForLoss;

		[NonSerialized]
		public	JumpSimple	jumpSimple;


		void	OnEnable()
		{
			Events.instance.AddListener<GenericGameEvent>( OnResetEvent);
		}


		void	OnDisable()
		{
			Events.instance.RemoveListener<GenericGameEvent>( OnResetEvent);
		}

		void	OnResetEvent( GenericGameEvent e)
		{
			ResetEverything();
		}

		void	Start()
		{
			jumpSimple = GetComponent<JumpSimple>();
			state = new FiniteStateMachine<GoatBehaviour>( this );
			state.ChangeState( new RunningState() );






		}

		void	Update()
		{
			state.Update();
		}

		void	OnTriggerEnter2D( Collider2D coll)
		{
			if (state.State.GetType() == typeof(RunningState) || state.State.GetType() == typeof(JumpingState))
			{
				DisableAfterATime disable = coll.GetComponent<DisableAfterATime>();
				// Only an unfilled hole, whose DisableAfterATime is still inert, counts as a hit;
				// filled holes and objects without the component pass through.
				if (disable && disable.inert)
				{
					HitObstacle();
				}
			}

			// Called for every contact, in any state.
			CleanRouteGameManager.instance.CharacterPassedObject(coll.gameObject);
		}

		public	void	HitObstacle()
		{
			state.ChangeState( new HitState() );
		}

		public	void	PlayVictory()
		{
			CleanRouteGameManager.instance.badGuy.fallingBehind = true;
			CleanRouteGameManager.instance.BadGuyChaseSequence.Stop();
			CleanRouteGameManager.instance.BaddGuyOnVictorySequence.Play();
			waitingForVictory = true;
		}

		public	void	BadGuyCaughtUp()
		{
			// Only sets the flag; RunningState.Init turns it into LossState when the goat next
			// starts running.
			waitingForLoss = true;
		}

		public	void	ResetEverything()
		{
			waitingForLoss = false;
			waitingForVictory = false;
			timeRunSinceVictory = 0f;
			CleanRouteGameManager.instance.badGuy.ResetEverything();
			CleanRouteGameManager.instance.ResetEverything();


			// Entering RunningState last restarts the round with the flags and obstacles already
			// cleared.
			state.ChangeState( new RunningState() );
		}
	}
}
