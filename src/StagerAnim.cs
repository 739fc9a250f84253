/*
 * Moves the object in an endless loop from its starting position to xGeo's x at the same height,
 * taking time seconds per pass. Each pass begins after a random delay between 0 and range.
 * Completion calls Play again, which snaps the object back first.
 */
using UnityEngine;
using System;

public class StagerAnim : MonoBehaviour
{
	public Animator anim;
	public GameObject xGeo;
	public float range = 20f;
	public float time = 20f;

	private Vector2 startPos;
	
	private Transform _trans;
	// Use this for initialization
	void Start () 
	{
		startPos = (Vector2)gameObject.transform.position;
		_trans = transform;

		Play();
	}

	void Play ()
	{
		var delay = UnityEngine.Random.Range(0f, range); 
		// startPos is a Vector2, so this assignment also resets z to 0.
		_trans.position = startPos;
		
		LeanTween.move(gameObject, new Vector3(xGeo.transform.position.x, startPos.y), time).setOnComplete(()=>
		                                                                                                   {
			                          Play ();
		                          }).setDelay(delay);	
	}

	void Stop()
	{
		anim.SetBool("Go", false);
	}
}
