/*
 * Manages three CanvasGroup popups, showing or hiding each by alpha, interactable and
 * blocksRaycasts. Each show or hide publishes to PopUpOpenState, sets currentCanvasGroup, then
 * calls EvaluateMenuBlocker. That method turns popUpMenuBlocker on, and canvasToSetToNegative off,
 * while any popup is visible. A viewingPaidPage signal starts a two-second countdown that opens
 * the purchase popup. menuOpen mirrors MenuEvents.menuOpenState.
 */
using UnityEngine;
using System;
using UniRx;

public class PopUpManager : MonoBehaviour {
	
	public Subject<bool> PopUpOpenState = new Subject<bool>();

	public CanvasGroup purchasePopUp;
	public CanvasGroup successfulPurchasePopUp;
	public CanvasGroup transparencyPopUp;

	/// <summary>
	/// Assigned in Awake; if several exist, the last to wake wins.
	/// </summary>
	public static PopUpManager instance;

	public CanvasGroup currentCanvasGroup;

	bool menuOpen;
	public bool MenuOpen { get 	{ return menuOpen; } }

	float purchasePageTimer;
	bool purchaseTimerRunning;
	
	bool needToShowPurchasePageWhenPageLoaded;
	public Canvas canvasToSetToNegative;

	public GameObject popUpMenuBlocker;
	
	void Awake(){
		instance = this;
		// Zero offsets put each popup's rect edges exactly on its anchors, stretching it over the
		// anchored area.
		purchasePopUp.GetComponent<RectTransform>().offsetMin = 
			transparencyPopUp.GetComponent<RectTransform>().offsetMin = 
				successfulPurchasePopUp.GetComponent<RectTransform>().offsetMin =
					Vector2.zero;
		
		purchasePopUp.GetComponent<RectTransform>().offsetMax = 
			transparencyPopUp.GetComponent<RectTransform>().offsetMax = 
				successfulPurchasePopUp.GetComponent<RectTransform>().offsetMax =
					Vector2.zero;
		
		// All three popup fields must be assigned here. Hiding each one publishes false three
		// times and leaves the blocker off.
		HidePurchasePopUp();
		HideSuccessfulPurchasePopUp();
		HideTransparencyPopUp();


		ViewBindings.DisposeWith(MenuEvents.instance.menuOpenState.Subscribe(val => {
			menuOpen = val;
		}), gameObject);
	}
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Counts down once per frame and fires a single time, on the first frame the timer drops
		// below zero.
		if(purchaseTimerRunning)
		{
			purchasePageTimer -= Time.deltaTime;
			if(purchasePageTimer < 0)
			{
				purchaseTimerRunning = false;
				ShowPurchasePopUp();
			}
		}
		
	}
	
	public void ShowPurchasePopUp(){
		PopUpOpenState.OnNext(true);
		currentCanvasGroup = purchasePopUp;
		purchasePopUp.alpha = 1;
		// DisablePanel is optional on each popup; without it only the CanvasGroup changes.
		if(purchasePopUp.GetComponent<DisablePanel>())
		{
			purchasePopUp.GetComponent<DisablePanel>().PanelEnable();
		}
		
		purchasePopUp.interactable = true;
		purchasePopUp.blocksRaycasts = true;

		EvaluateMenuBlocker();
	}
	
	public void ShowTransparencyPopUp(){
		PopUpOpenState.OnNext(true);
		currentCanvasGroup = transparencyPopUp;
		transparencyPopUp.alpha = 1;
		if(transparencyPopUp.GetComponent<DisablePanel>())
		{
			transparencyPopUp.GetComponent<DisablePanel>().PanelEnable();
		}
		
		transparencyPopUp.interactable = true;
		transparencyPopUp.blocksRaycasts = true;

		EvaluateMenuBlocker();
	}
	
	public void ShowSuccessfulPurchasePopUp(){
		// Hiding the purchase popup first means PopUpOpenState receives false and then true.
		HidePurchasePopUp();
		PopUpOpenState.OnNext(true);
		currentCanvasGroup = successfulPurchasePopUp;
		successfulPurchasePopUp.alpha = 1;
		if(successfulPurchasePopUp.GetComponent<DisablePanel>())
		{
			successfulPurchasePopUp.GetComponent<DisablePanel>().PanelEnable();
		}
		
		successfulPurchasePopUp.interactable = true;
		successfulPurchasePopUp.blocksRaycasts = true;
		// While a menu is open, it is asked again to show SceneSelectScreen.
		if(menuOpen){
			MenuEvents.instance.showMenu.OnNext("SceneSelectScreen");

		}
		

        EvaluateMenuBlocker();
    }
	
	void OnWentToPurchasePage(){
        purchaseTimerRunning = true;
        purchasePageTimer = 2f;
	}

	void OnEnable(){
		ViewBindings.DisposeWith(PageEvents.instance.viewingPaidPage.Subscribe(val => {
			OnWentToPurchasePage();
		}), gameObject);
	}
	
	public void HidePurchasePopUp(){
		PopUpOpenState.OnNext(false);
		// Any hide clears currentCanvasGroup, even if a different popup was the current one.
		currentCanvasGroup = null;
		purchasePopUp.alpha = 0;
		if(purchasePopUp.GetComponent<DisablePanel>())
		{
			purchasePopUp.GetComponent<DisablePanel>().PanelDisable();
		}
		purchasePopUp.interactable = false;
		purchasePopUp.blocksRaycasts = false;

		EvaluateMenuBlocker();
	}
	
	public void HideTransparencyPopUp(){
		PopUpOpenState.OnNext(false);
		currentCanvasGroup = null;
		transparencyPopUp.alpha = 0;
		if(transparencyPopUp.GetComponent<DisablePanel>())
		{
			transparencyPopUp.GetComponent<DisablePanel>().PanelDisable();
		}
		transparencyPopUp.interactable = false;
		transparencyPopUp.blocksRaycasts = false;

		EvaluateMenuBlocker();
	}
	
	public void HideSuccessfulPurchasePopUp(){
		PopUpOpenState.OnNext(false);
		currentCanvasGroup = null;
		successfulPurchasePopUp.alpha = 0;
		if(successfulPurchasePopUp.GetComponent<DisablePanel>())
		{
			successfulPurchasePopUp.GetComponent<DisablePanel>().PanelDisable();
		}
		successfulPurchasePopUp.interactable = false;
		successfulPurchasePopUp.blocksRaycasts = false;

		EvaluateMenuBlocker();
	}

	private void DisableMenuBlocker()
	{
		popUpMenuBlocker.SetActive(false);

		// canvasToSetToNegative is optional; Unity's object-to-bool check skips it when
		// unassigned.
		if (canvasToSetToNegative)
		{
			canvasToSetToNegative.gameObject.SetActive(true);
		}
	}

	private void EnableMenuBlocker()
	{
		popUpMenuBlocker.SetActive(true);
		if (canvasToSetToNegative)
		{
			canvasToSetToNegative.gameObject.SetActive(false);
		}
	}

	private void EvaluateMenuBlocker()
	{
		// Alpha is the only test of visibility, so callers set alpha before calling this. Example:
		// purchase alpha 1 with the others at 0 turns the blocker on and hides the canvas.
		if (successfulPurchasePopUp.alpha == 0 && purchasePopUp.alpha == 0 && transparencyPopUp.alpha == 0)
		{
			DisableMenuBlocker();
		}
		else
		{
			EnableMenuBlocker();
		}
	}
}
