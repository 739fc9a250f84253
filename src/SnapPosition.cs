/*
 * Snaps a horizontally dragged object to evenly spaced slots, one per child. Each frame PosCheck
 * rounds the local x to the nearest slot index and, when that index changes, publishes it on the
 * static indexSelected subject and plays a sound. On mouse release IndexToPos clamps that index
 * and the object is tweened to its slot. Start zeroes the position and republishes the current
 * index through a zero-delay Invoke.
 */
using UnityEngine;
using UniRx;

public class SnapPosition : MonoBehaviour {

    Transform mTrans;

    public float space;
    public bool isPositive;
    public bool isPosPositive;
    public bool ignoreFirstChild;
    public bool enforceMove;
    public Element sound;
    bool skipFirstSound = false;

    public static Subject<int> indexSelected = new Subject<int>();
    
    private int _idx = -1;
    private int idx {
        set {
            // _idx starts at -1, so the first PosCheck always publishes. That first change is the
            // one PlaySound skips.
            if(value != _idx) {
                indexSelected.OnNext(value);
                PlaySound();
            }
            _idx = value;
        }
    }

    float amplitude;
    float elapsed;
    Vector3 vtarget;
    
    void Start() {
        mTrans = transform;
        mTrans.localPosition = Vector3.zero;
        Invoke("EnsureUpToDate", 0f);
    }

    void PlaySound() {
        // Only the first call is silent; every later index change plays the sound.
        if (!skipFirstSound) {
            skipFirstSound = true;
            return;
        }
        sound.Play();
    }

    void EnsureUpToDate() {
        indexSelected.OnNext(_idx);
    }
    
    float timeConst = 1f;
	void Update () {
        if (Input.GetMouseButtonUp(0)) {
            LeanTween.moveLocal(gameObject, IndexToPos(), 0.2f)
                .setEase(LeanTweenType.easeOutQuad);
        }
        PosCheck();
	}
    
    int PosCheck () {
        float xpos = mTrans.localPosition.x;
        float indexVal = xpos / space;
        if(!isPositive) {
            indexVal = indexVal * -1f;
        }
        float nearestUp = Mathf.Ceil(indexVal);
        float nearestDown = Mathf.Floor(indexVal);
        // Example: space 100, isPositive false, x -230 gives 2.3. The distances are 0.7 up and 0.3
        // down, so 2 is picked. A tie such as 2.5 falls to Floor.
        if(Mathf.Abs(indexVal-nearestUp) < Mathf.Abs(indexVal - nearestDown)) {
            idx = Mathf.CeilToInt(indexVal);
            return Mathf.CeilToInt(indexVal);
        }
        else {
            idx = Mathf.FloorToInt(indexVal);
            return Mathf.FloorToInt(indexVal);
        }
    }

    private Vector3 IndexToPos() {
        int goingToArrive = PosCheck();
        int ignoreCount = 1;
        if (ignoreFirstChild) {
            ignoreCount = 2;
        }
        if (goingToArrive < 0) {
            goingToArrive = 0;
        }
        // With five children the upper bound is 4, or 3 when ignoreFirstChild is set. isPositive
        // flips the sign when reading the position and isPosPositive when writing it,
        // independently of each other.
        if (goingToArrive > transform.childCount - ignoreCount) {
            goingToArrive = transform.childCount - ignoreCount;
        }
        float xPos = goingToArrive * space;
        if (isPosPositive) {
            xPos = xPos * -1f;
        }
        return new Vector3(xPos,0);
    }
}
