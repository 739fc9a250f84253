using UnityEngine;

public class TestingRigidbodyCS : MonoBehaviour {

    private GameObject ball1;

	// Use this for initialization
	void Start () {
        ball1 = GameObject.Find("Sphere1");
        LeanTween.rotateAround(ball1, Vector3.forward, -90, 1);
        LeanTween.move(ball1, new Vector3(2, 0, 7), 1).setDelay(1).setRepeat(-1);
    }
	
	// Update is called once per frame
	void Update () {

	}
}
