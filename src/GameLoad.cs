/*
 * Loads the MainMenu scene in the background while sliding img from start toward end as load
 * progress rises. Each progress change cancels the running tween and starts a new half-second one,
 * and scene activation is allowed only once a tween completes.
 */
using System.Collections;
using UnityEngine;

public class GameLoad : MonoBehaviour {

    AsyncOperation async;

    public Transform img;
    public Transform start;
    public Transform end;


    float xShift;
    LTDescr tween;

    private void Awake() {
        img.localPosition = start.localPosition;
    }


    private void Update() {
        // Starts the load on the first frame, with activation held back.
        if (async == null) {
            async = Application.LoadLevelAsync("MainMenu");
            async.allowSceneActivation = false;
        }
        Shift(async.progress);
    }

    void Shift(float t) {
        // Equal progress returns early, so the running tween isn't restarted every frame.
        if (t == xShift) { return; }

        xShift = t;

        // Progress 0.5 gives an x halfway between start and end.
        float x = Mathf.Lerp(start.localPosition.x, end.localPosition.x, t);

        if (tween != null) {
            tween.cancel();
        }
        // Blocks activation again in case an earlier tween's Complete already allowed it.
        async.allowSceneActivation = false;

        tween = LeanTween.value(gameObject, img.localPosition.x, x, .5f).setOnUpdate(Move).setOnComplete(Complete);
    }

    void Move(float f) {
        img.localPosition = new Vector3(f, img.localPosition.y);
    }


    IEnumerator load() {
        Debug.LogWarning("ASYNC LOAD STARTED - DO NOT EXIT PLAY MODE UNTIL SCENE LOADS... UNITY WILL CRASH");

        async = Application.LoadLevelAsync("KingdomScene");
        async.allowSceneActivation = false;
        yield return async;
        done = true;
        print("?");
    }
    void Complete() {
        // Runs whenever a tween finishes, letting the scene activate.
        async.allowSceneActivation = true;
        print("Done");
    }

    bool done;
}
