/*
 * Listens for barrel choices while active and finds the set holding the chosen barrel. The round
 * ends in RevealVictoryState if that set holds the target, or in RevealLossState otherwise.
 */
using UnityEngine;

namespace BarrelsGame
{
	public class WaitingForUserChoiceState : FSMState<BarrelsGameManager>
	{
		public WaitingForUserChoiceState()
		{
		}

		public override void Init()
		{
			Events.instance.AddListener<BarrelChoiceEvent>( OnBarrelChosen );
		}

		public override void Close()
		{
			Events.instance.RemoveListener<BarrelChoiceEvent>( OnBarrelChosen);
		}
		
		void OnBarrelChosen( BarrelChoiceEvent e)
		{
			// A barrel that matches no set is ignored, and the state keeps waiting.
			foreach ( BarrelSet set in owner.barrelSets)
			{
				if ( set.barrel == e.barrel)
				{
					if ( set.ObjectIsTarget )
					{
						OnCorrect();
					}
					else
					{
						OnIncorrect(set);
					}

					break;
				}
			}
		}


		void OnCorrect()
		{

			owner.state.ChangeState( new RevealVictoryState());
		}


		void OnIncorrect( BarrelSet set)
		{
			// Recorded before the state change so that RevealLossState.Init can play this set's
			// show sequence.
			owner.wrongSet = set;
			owner.state.ChangeState( new RevealLossState());
		}
	}
}
