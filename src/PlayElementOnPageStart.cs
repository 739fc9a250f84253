using UnityEngine;
using UniRx;

/// <summary>
/// Plays the element on this object each time the page starts, for as long as the object lives.
/// </summary>
public class PlayElementOnPageStart : MonoBehaviour {

	void Awake()
	{
		Element element = GetComponent<Element>();
		PageEvents.instance.pageStart.Subscribe(_ => {
			element.Play();
		}).DisposeWith(gameObject);
	}
}
