/*
 * Stops the chase, pauses the backgrounds, plays both loss sequences and shows the reset button.
 * Close undoes each step when GoatBehaviour.ResetEverything switches to RunningState.
 */
using UnityEngine;

namespace CleanRouteGame
{
	public class LossState : FSMState<GoatBehaviour>
	{
		public LossState()
		{
		}

		public override void Init()
		{
			CleanRouteGameManager.instance.BadGuyChaseSequence.Stop();
			CleanRouteGameManager.instance.PauseBackgrounds();
			CleanRouteGameManager.instance.BadGuyOnLossSequence.Play();
			CleanRouteGameManager.instance.GoatLossSequence.Play();
			CleanRouteGameManager.instance.ResetButton.SetActive(true);
		}

		public override void Close()
		{
			CleanRouteGameManager.instance.BadGuyOnLossSequence.Stop();
			CleanRouteGameManager.instance.GoatLossSequence.Stop();
			CleanRouteGameManager.instance.ResetButton.SetActive(false);
		}

	}
}
