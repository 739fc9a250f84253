/*
 * Kingdom info panel that takes its title from CrossDataControll and hands button presses for
 * three kingdoms to ScreenChange. It also fades its CanvasGroup alpha over 0.5 seconds.
 */
using UnityEngine;
using System.Linq;
using TMPro;
namespace king
{
public class InfoKingdom : MonoBehaviour
{
	public TextMeshProUGUI textTitle;
	LTDescr tween;
	public CanvasGroup canvasGroup;
	public ScreenChange change;
	
	public void SetText(TaleData.Kingdom kingdom)
	{
		if(CrossDataControll.instance == null) return;
		textTitle.text = CrossDataControll.instance.GetKingdomText(kingdom);
	}

	public void TransGF(){
		change.TransToInKing(TaleData.Kingdom.GreatFeats);
	}

	public void TransHeart(){
		change.TransToInKing(TaleData.Kingdom.Heart);

	}

	public void TransCommit(){
		change.TransToInKing(TaleData.Kingdom.Commitment);
	}		


	public void Animate(float from, float to){
		// Cancels any running fade so two tweens don't write alpha at once.
		if (tween != null){
			tween.cancel();
		}
		tween = LeanTween.value(gameObject,from,to,0.5f).setOnUpdate(CgroupUpdate).setOnComplete(AnimDone);
	}
	void CgroupUpdate(float f)
	{
		canvasGroup.alpha =f;
	}

	void AnimDone()
	{
		// Deactivates the panel only when the fade ended below 0.9, which in effect means a
		// fade-out.
		if (canvasGroup.alpha < 0.9f)
			gameObject.SetActive(false);
	}
}
}
