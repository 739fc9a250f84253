using UnityEngine;

namespace CleanRouteGame
{
	/// <summary>
	/// The goat got away: the world stops and the reset button shows, as in LossState.
	/// </summary>
	public class VictoryState : FSMState<GoatBehaviour>
	{
		public VictoryState()
		{
		}

		public override void Init()
		{
			CleanRouteGameManager.instance.PauseBackgrounds();
			CleanRouteGameManager.instance.GoatVictorySequence.Play();
			CleanRouteGameManager.instance.ResetButton.SetActive(true);
		}

		public override void Close()
		{
			// Leaving this state happens through a reset.
			CleanRouteGameManager.instance.GoatVictorySequence.Stop();
			CleanRouteGameManager.instance.BaddGuyOnVictorySequence.Stop();
			CleanRouteGameManager.instance.ResetButton.SetActive(false);
		}

	}
}
