/*
 * Freezes the animator on Start. After animLen plus a random 0–2 seconds, it resumes the animator
 * and starts jumping the local x position. Each jump lands within xRagne of the start, and the
 * jumps repeat every animLen seconds.
 */
using UnityEngine;

public class RandomPos : MonoBehaviour
{

	private Vector3 startPos;
	private Transform _trans;
	
	public Animator anim;
	public float animLen = 0.4f;
	public float xRagne = 250f;


	// Use this for initialization
	void Start () 
	{
		anim.StartPlayback();

		startPos = transform.localPosition;
		float delay = animLen + UnityEngine.Random.Range(0f, 2f);
		Invoke("Play", delay);
		Invoke("AnimStart", delay);
		_trans = transform;
	}

	void AnimStart()
	{
		anim.StopPlayback();
	}

	void Play()
	{
		// Example: with startPos.x of 100 and xRagne of 250, x lands between -150 and 350, while y
		// and z stay fixed.
		float xVal = UnityEngine.Random.Range(startPos.x - xRagne, startPos.x + xRagne);
		_trans.localPosition = new Vector3(xVal, startPos.y, startPos.z);
		Invoke("Play", animLen);
	}
}
