/*
 * Steps this object's local x by ammount every delay seconds. The value wraps into [0, end's local
 * x) through Mathf.Repeat, and FrameUpdate re-schedules itself with Invoke each time.
 */
using UnityEngine;

public class UVTranslate : MonoBehaviour {
    Material mat;
    public float ammount;
    public int framesPerSeccond;
    public float delay;
    float idx;
    Transform myTrans;
    public Transform start, end;
    float startX, endX;
    float diff;
	// Use this for initialization
	void Start () {
        // Overwrites any value set for delay with 0.14 seconds.
        delay = 0.14f;

        startX = 0;
        endX = end.localPosition.x;
        myTrans = transform;
        FrameUpdate();
	}
	
    void FrameUpdate()
    {
        // Example: endX 2 and idx 2.5 give x 0.5.
        float x = Mathf.Repeat(idx, endX);
        myTrans.localPosition = myTrans.localPosition.UpX(x);
        idx += ammount;
        

        Invoke("FrameUpdate", delay);
        
    }
}
