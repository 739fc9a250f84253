/*
 * Treats a click on this object as an install request when the pointer moves less than
 * minDistToDisable pixels between press and release.
 */
using UnityEngine;
using UniRx;

public class MouseDownInstall : MonoBehaviour {
	public float minDistToDisable = 100;
	Vector3 start;



	Transform _trans;
	void Start () {
		_trans = transform;
	}
	
	void OnMouseDown(){
		start = Input.mousePosition;
	}
	void OnMouseUp(){
		print(Vector3.Distance (start, _trans.localPosition));
		if(Vector3.Distance(start, Input.mousePosition) < minDistToDisable){
			InfoDisplay.evt.installClicked.OnNext(new Unit());
		}
	}
}
