/*
 * Spins an Image about z at rotFactor per second. After waiting offset seconds, it loops its alpha
 * fading out and back in, shift seconds each way.
 */
using UnityEngine;
using UnityEngine.UI;
public class ParticleShow : MonoBehaviour
{
	private bool toggle;
	public float shift;
	public float rotFactor;
	public float offset;
	private Image img;
	private Transform _trans;
	// Use this for initialization
	void Start ()
	{
		img =  GetComponent<Image>();
		_trans = transform;
		Invoke("Turn",offset);
		toggle = true;
	}
	void Turn()
	{
		// Turn and TurnB schedule each other, so the cycle never stops.
		Invoke("TurnB",shift);
		img.CrossFadeAlpha(0f,shift,false);
	}
	void TurnB()
	{
		img.CrossFadeAlpha(1f,shift,false);
		Invoke("Turn",shift);
	}
	// Update is called once per frame
	void Update ()
	{
		if (!toggle)
			return;
		_trans.Rotate(0f,0f, rotFactor * Time.deltaTime);
	}
}
