/*
 * Presents one page tile. Awake records the tile sprite's name as the transition target (unless
 * NonVisiblePage overrides it), tracks the enabled state and swaps thumbnails on language change.
 * Each IsForPurchase change adds a full-size overlay child: a gray filter for locked pages, a
 * frame otherwise. A click opens the purchase popup for a locked tile or executes the transition.
 * A full-version purchase switches a locked overlay to the frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

namespace boots {
	public class TransitionTilesView : TransitionTilesViewViewBase	{

		private GameObject graypanel;
		/// <summary>
		/// Shared by all tiles and loaded by the first Awake that finds them missing.
		/// </summary>
		public static Sprite graySprite;
		public static Sprite frameSprite;
		private Image myImg;
		private Button btn;
		public Sprite russianThumb;
		private Sprite engThumb;
		public bool noGreyPanel;

		public override void IsForPurchaseChanged(bool value)
		{
			base.IsForPurchaseChanged(value);
			graypanel = new GameObject ("grayPanel");
			var greyImg = graypanel.AddComponent<Image>();
			if (value && InAppPurchaseHandler.instance.HaveFullVersion != true) {
				greyImg.sprite = graySprite;
			}
			else {
				greyImg.sprite = frameSprite;
			}
			RectTransform rt = graypanel.GetComponent<RectTransform> ();
			rt.parent = this.transform;
			rt.anchoredPosition = new Vector2 (0, 0);
			// With anchors spanning the parent, these offsets stretch the panel over the whole
			// tile, one unit past its top-right corner.
			rt.offsetMax = new Vector2 (1, 1);
			rt.offsetMin = new Vector2 (0, 0);
			rt.localScale = new Vector3 (1, 1, 1);
			rt.pivot = new Vector2(0.5f, 0.5f);
			rt.anchorMax = new Vector2 (1, 1);
			rt.anchorMin = new Vector2 (0, 0);
			// The panel is still created when hidden, so OnFullVersionPurchased can change its
			// sprite.
			graypanel.SetActive (!noGreyPanel);
		}

		public override void Awake()
		{
			base.Awake();
			if (!graySprite) {
				graySprite = Resources.Load<Sprite>("PageIconFilter/filter");
			}
			if (!frameSprite) {
				frameSprite = Resources.Load<Sprite>("PageIconFilter/frame");
			}
			myImg = GetComponent<Image> ();
			TransitionTiles.TransitionName = myImg.sprite.name;
			// Both an empty string and "NULL" mean no override.
			if (TransitionTiles.NonVisiblePage != string.Empty && TransitionTiles.NonVisiblePage != "NULL") {
					TransitionTiles.TransitionName = TransitionTiles.NonVisiblePage;
			}
			btn = GetComponent<Button> ();

			// Taken from activeSelf at start; OnEnable and OnDisable keep it current afterwards.
			TransitionTiles.IsEnabled = gameObject.activeSelf;
			engThumb = myImg.sprite;
            LanguageEvents.instance.usingLang.Subscribe(lan => {
                // Tiles without a Russian thumbnail ignore language changes; other languages leave
                // the sprite as it is.
                if (russianThumb == null) {
                    return;
                }
                if (lan == Lang.English) {
			        myImg.sprite = engThumb;
                }
                if (lan == Lang.Russian) {
			        myImg.sprite = russianThumb;
                }
            });
		} 

		void TryDoTransition() 
		{
            // A tile is locked when it is for purchase and the full version is not owned.
            if (TransitionTiles.IsForPurchase && InAppPurchaseHandler.instance.HaveFullVersion != true) {
                PopUpManager.instance.ShowPurchasePopUp();
            }
            else {
                ExecuteDoTransition();
            }
            	

		}

		private void OnFullVersionPurchased(FullVersionPurchasedEvent eve) {
			if (TransitionTiles.IsForPurchase) {
				graypanel.GetComponent<Image>().sprite = TransitionTilesView.frameSprite;
			}
		}

		public override void Bind()
		{
			base.Bind();
			// Without a Button, neither the click nor the purchase listener is added, though
			// Unbind still removes the purchase listener.
			if (btn == null) {
				return;
			}
			btn.onClick.AddListener(TryDoTransition);
			Events.instance.AddListener<FullVersionPurchasedEvent>(OnFullVersionPurchased);
		}

		public override void Unbind()
		{
			if (btn != null) {
				btn.onClick.RemoveListener(TryDoTransition);
			}
			Events.instance.RemoveListener<FullVersionPurchasedEvent>(OnFullVersionPurchased);
		}

		public override void OnEnable()
		{
			base.OnEnable();
			TransitionTiles.IsEnabled = true;
		}

        public override void OnDisable()
        {
            base.OnDisable();
			TransitionTiles.IsEnabled = false;
        }

	}
}
