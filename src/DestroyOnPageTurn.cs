/*
 * Destroys its own GameObject the first time PreClickEvent.buttonHit emits after Start.
 */
using UnityEngine;
using UniRx;

public class DestroyOnPageTurn : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
		PreClickEvent.buttonHit.Subscribe(_=>
		                                  {
			Destroy(gameObject);
		}).DisposeWith(gameObject);
	}
}
