using System;
using UnityEngine;
using System.Collections.Generic;

namespace BarrelsGame
{
	/// <summary>
	/// How many barrels are in play and how often they are swapped at one difficulty level.
	/// </summary>
	[Serializable]
	public class BarrelsLevel
	{
		public int numberOfBarrels;
		public int timesToMixBarrels;

		public BarrelsLevel (int numberOfBarrels, int timesToMixBarrels){
			this.numberOfBarrels = numberOfBarrels;
			this.timesToMixBarrels = timesToMixBarrels;
		}
	}

	/// <summary>
	/// Runs the rounds: show the target, mix, wait for a tap, reveal, wait for the reset button.
	/// Each win raises difficultyLevel (at most 2), which picks the entry of levels.
	/// </summary>
	public class BarrelsGameManager : MonoBehaviour {
		public static BarrelsGameManager instance;

		[NonSerialized]
		public FiniteStateMachine<BarrelsGameManager> state;

		// Depth of a barrel by its height on screen, see Barrel.Start.
		public float minYPosition = 0f;
		public float maxYPosition = 10f;
		public float baseZPosition = 0f;
		public float maxBarrelZOffset = 1f;

		public int timesToMixBarrels = 3;
		public int difficultyLevel = 0;
		public List<BarrelsLevel> levels = new List<BarrelsLevel>{ new BarrelsLevel(2, 3), new BarrelsLevel(3, 4), new BarrelsLevel(3, 6) };

		/// <summary>
		/// Every barrel of the scene; barrelSets holds those in play this round.
		/// </summary>
		public List<BarrelSet> allBarrelSets = new List<BarrelSet>();
		[NonSerialized]
		public List<BarrelSet> barrelSets = new List<BarrelSet>();
		[NonSerialized]
		public BarrelSet targetSet;
		[NonSerialized]
		public BarrelSet wrongSet;

		public Element barrelSwooshSound;
		public Sequence lossSoundSequence;
		public Sequence resetButtonAnimSequence;
		public GameObject resetButtonToDisable;

		public float delayToRevealTarget = 1f;
		public float delayToPlayLossSound = 0.5f;
		public float delayUntilShowOthers = 1f;
		public float delayWhileShowingOthers = 2f;

		void Awake () {
			instance = this;
			state = new FiniteStateMachine<BarrelsGameManager>(this);
		}

		void Start () {
			resetButtonToDisable.SetActive(false);
			SortBarrelsByLevel();
			state.ChangeState(new IndicateAndHideTargetState());
		}

		void Update () {
			state.Update();
		}

		/// <summary>
		/// Puts the first barrels of allBarrelSets in play for the current level, hides the rest,
		/// and hides the prize under one of them.
		/// </summary>
		public void SortBarrelsByLevel () {
			BarrelsLevel level = levels[difficultyLevel];
			barrelSets.Clear();

			for (int i = 0; i < allBarrelSets.Count; i++){
				bool inPlay = i < level.numberOfBarrels;
				allBarrelSets[i].barrel.gameObject.SetActive(inPlay);
				if (inPlay){
					barrelSets.Add(allBarrelSets[i]);
				}
			}

			timesToMixBarrels = level.timesToMixBarrels;
			targetSet = barrelSets[UnityEngine.Random.Range(0, barrelSets.Count)];
		}
	}
}
