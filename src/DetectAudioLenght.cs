/*
 * On Start, publishes this object's AudioSource clip length to LanguageEvents.narrationLength.
 */
using UnityEngine;

public class DetectAudioLenght : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		LanguageEvents.instance.narrationLength.OnNext(gameObject.GetComponent<AudioSource>().clip.length);
	}

	void Inv(){}

}
