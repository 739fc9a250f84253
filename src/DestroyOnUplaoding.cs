/*
 * Destroys its own GameObject when uploadingShow emits; DisposeWith ties the subscription to the
 * object's lifetime.
 */
using UnityEngine;
using UniRx;

public class DestroyOnUplaoding : MonoBehaviour {
	public string myPageName;
	// Use this for initialization
    void Start () {
        
        PageEvents.instance.uploadingShow.Subscribe(_ =>
        {
            Destroy(gameObject);
        }).DisposeWith(gameObject);
        
	}
	
	
}
