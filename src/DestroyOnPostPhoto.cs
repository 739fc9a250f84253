using UnityEngine;
using UniRx;

public class DestroyOnPostPhoto : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{		
		// Destroys this object the next time postPhoto fires.
		RotatePage.postPhoto.Subscribe(_=>
		                               {
			Destroy(gameObject);
		}).DisposeWith(gameObject);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
