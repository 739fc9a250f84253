/*
 * Shuffles the barrels by swapping the spots of two randomly picked barrel sets, once every 0.6
 * seconds, for owner.timesToMixBarrels swaps. It then hands over to WaitingForUserChoiceState.
 * Init picks two swap numbers on which the target's barrel is forced into the swap.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace BarrelsGame
{
	public class MixUpBarrelsState : FSMState<BarrelsGameManager>
	{
		int mixBarrelsIndex = 0;
		/// <summary>
		/// Starts at 0, so the first Update already drops below zero and swaps at once.
		/// </summary>
		float mixTimer = 0f;

		List<int> indexesToForceMoveTarget = new List<int>();

		public MixUpBarrelsState()
		{
		}

		public override void Init()
		{
			indexesToForceMoveTarget.AddRange( MathHelper.GenerateNumberOfUniqueIntsInRangeB(2, 0, owner.timesToMixBarrels ) );
		}


		public override void Update()
		{
			mixTimer -= Time.deltaTime;

			if ( mixTimer < 0f)
			{
				if ( mixBarrelsIndex < owner.timesToMixBarrels )
				{
					MixBarrels();
					mixBarrelsIndex++;
					// With N swaps, the hand-over comes on the first expiry after the last swap,
					// 0.6 s later.
					mixTimer = 0.6f;
				}
				else
				{
					owner.state.ChangeState( new WaitingForUserChoiceState());
				}
			}
		}

		void MixBarrels()
		{
			int[] indexes = MathHelper.GenerateNumberOfUniqueIntsInRangeB(2, 0, owner.barrelSets.Count );
			
			int index1 = indexes[0];
			int index2 = indexes[1];
			
			Barrel barrel1 = owner.barrelSets[ index1 ].barrel;
			Barrel barrel2 = owner.barrelSets[ index2 ].barrel;
			
			// On a forced swap the target replaces barrel1, and barrel2 is kept. Because barrel2
			// is not the target, the two barrels stay distinct.
			if ( indexesToForceMoveTarget.Contains(mixBarrelsIndex) &&  barrel1 != owner.targetSet.barrel && barrel2 != owner.targetSet.barrel  )
			{
				barrel1 = owner.targetSet.barrel;
			}




			if ( barrel2 == barrel1)
			{
				Debug.LogWarning("This should never happen");
				barrel2 = owner.barrelSets.CircularNext( ref index2 ).barrel;
			}
			
			Spot tmp = barrel1.spot;
			
			
			barrel1.ChangeSpot( barrel2.spot );
			barrel2.ChangeSpot( tmp );

			if (BarrelsGameManager.instance.barrelSwooshSound) BarrelsGameManager.instance.barrelSwooshSound.Play();
		}
		
	}
}
