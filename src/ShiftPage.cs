/*
 * Moves a UI arrow to the target matching each page name from MenuEvents, easing its x over speed
 * seconds and then resizing its width to the target's over 0.4 seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using UniRx;
public class ShiftPage : MonoBehaviour {

	public List<Set> pageToObjectList = new List<Set>();

	public GameObject arrow;
	private RectTransform arrowT;

	private LTDescr tween;

	private RectTransform lastTrans;

	public  float speed = 1;

	void Start(){
	
		MenuEvents.instance.viewingMenuPage.Subscribe(s=>{
			print ("GotPage:" + s);

			CheckPage(s);
		}).DisposeWith(gameObject);
		arrowT = arrow.GetComponent<RectTransform>();
	}

	void CheckPage(string s){
		// Every matching entry triggers a move, so with duplicate names the last one wins.
		foreach (var pageSet in pageToObjectList) {
			if(pageSet.name == s){
				Move(pageSet.target);
			}
		}
	}

	void Move(GameObject target){

		// Cancelling the running tween stops a half-finished move or resize from fighting the new
		// one.
		if(tween != null) tween.cancel();
		tween = LeanTween.moveX(arrow, target.transform.position.x, speed)
			.setEase(LeanTweenType.easeInOutQuad)
			.setOnComplete(SetSize);

		print("Move");
		lastTrans = target.GetComponent<RectTransform>();
	}

	void SetSize(){
		tween =  LeanTween.value(gameObject, arrowT.GetWidth(), lastTrans.GetWidth(), 0.4f)
		.setOnUpdate(SizeUpdate);
	}


	void SizeUpdate(float f){
		arrowT.SetWidth(f);
	}

	[System.Serializable]
	public class Set{
		public string name;
		public GameObject target;
	}
}
