/*
 * Saves a screenshot when takeShot is set. Start keeps the current language and page up to date
 * from event streams, and the subscriptions are disposed with the GameObject.
 */
using UnityEngine;
using UniRx;
using boots;

public class TakeScreenshot : MonoBehaviour {
    public bool takeShot;
    public string forPlatform;
    public string page;
    public int sizeScale;
    Lang lang;
    
    void Start () {
        LanguageEvents.instance.usingLang.Subscribe(l => {
            lang = l;
        }).DisposeWith(gameObject);

        PageEvents.instance.currentPage.Subscribe(s=> {
            page = s;
        }).DisposeWith(gameObject);


    }

    void Update () {
        if (takeShot) {
            // The flag is reset first, so each toggle captures one frame.
            takeShot = false;
            
            // The file name is forPlatform, then page, then the language's enum name, plus ".png";
            // sizeScale is passed as the resolution multiplier.
            Application.CaptureScreenshot (forPlatform + page + System.Enum.GetName (typeof (Lang), lang) + ".png", sizeScale);
        }
    }

    void OnPostRender() {
        if (takeShot) {
        }
    }
}
