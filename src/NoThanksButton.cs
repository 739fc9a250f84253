/*
 * Handles a press that goes to the "Title" page through the scene select view when PopUpManager
 * reports no open menu, then hides the purchase pop-up.
 */
using System;
using boots;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

public class NoThanksButton : MonoBehaviour
{
    public SceneSelectScreenView sceneSelect;

    Button button;

    bool menuOpen;

    public CanvasGroup popUpToClose;

    void Awake()
    {
        button = GetComponent<Button>();
    }

    void OnEnable()
    {

    }
    void Start()
    {
        // DisposeWith ends this subscription with the GameObject.
        MenuEvents.instance.menuOpenState.Subscribe(v =>
        {
            menuOpen = v;
        }).DisposeWith(this.gameObject);
        if(!this.sceneSelect)
            Debug.LogError("No Thanks Button needs Scene Select View");
        if(!this.popUpToClose)
            Debug.LogError("No Thanks Button needs a pop up window to Close");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnButtonPress()
    {
        // The check reads PopUpManager, not the menuOpen field.
        if(PopUpManager.instance.MenuOpen == false )
        {
            sceneSelect.ExecuteGoToPage("Title");
        }
            // Runs whether or not navigation happened.
            PopUpManager.instance.HidePurchasePopUp();

    }
}
