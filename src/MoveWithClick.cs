/*
 * On each left mouse press, tweens this object over one second to the clicked world x, keeping its
 * own y and z, unless stunned is set.
 */
using UnityEngine;
using UniRx;
using System;


public class MoveWithClick : ObservableMonoBehaviour {

	public bool stunned = false;
	
	public string elementToPlay = string.Empty;
	
	public override void Awake () {

		UpdateAsObservable()
		.Where(x=> Input.GetMouseButtonDown(0))
		.Select(x=>Camera.main.ScreenToWorldPoint(Input.mousePosition))
		.Subscribe(x=> {

			if(stunned){
				return;
			}
		
			var mouseP = new Vector3 (x.x , transform.position .y, transform.position.z);
	
			iTween.MoveTo(gameObject, mouseP, 1);
			// An empty name skips playing any registered element.
			if(elementToPlay != string.Empty)
				RegisterElement.Get(elementToPlay).Play();
		
			print("Shifting");
			
		});
		base.Awake();

	}

}
