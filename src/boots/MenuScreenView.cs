using UnityEngine;
using UnityEngine.UI;
using Invert.StateMachine;
namespace boots
{
    /// <summary>
    /// Base for fading screens: the CanvasGroup alpha, raycast blocking and interactivity switch
    /// together when the screen is shown or hidden.
    /// </summary>
    public abstract class MenuScreenView : MenuScreenViewViewBase
    {
        Animator _ani;
        CanvasGroup _canv;
        /// <summary>
        /// Looks the component up lazily and logs an error if it is absent; the result may still be
        /// null.
        /// </summary>
        private Animator _animator
        {
            get
            {
                //Check if animator is yet to be found.
                if (_ani == null)
                {
                    //Try to find animator
                    _ani = GetComponent<Animator>();
                }
                //Check that animator isn't still null
                if (_ani == null)
                {
                    //Log that animator is not found.
                    Debug.LogError("Animator not ON: " + gameObject.name);
                }
                //Return _animator whether it was valid or invalid.
                return _ani;
            }
            set
            {
                //Set animator
                _ani = value;
            }
        }

        private CanvasGroup _canvasGroup
        {
            get
            {
                //Check if canvas group is yet to be found.
                if (_canv == null)
                {
                    //Try to find canvas group
                    _canv = GetComponent<CanvasGroup>();
                }
                //Check that canvas group isn't still null
                if (_canv == null)
                {
                    //Log that canvas group is not found.
                    Debug.LogError("Canvas not ON: " + gameObject.name);
                }
                //Return _canvasGroup whether it was valid or invalid.
                return _canv;
            }
            set
            {
                //Set canvas group
                _canv = value;
            }
        }

        public Text messageText;

        public override void ShowMessageExecuted()
        {
            base.ShowMessageExecuted();
            // messageText is optional; without it the message is dropped.
            if (messageText != null)
                messageText.text = MenuScreen.LatestCallback.message;
        }

        public override void StateChanged(State value)
        {
            base.StateChanged(value);
        }

        public override void OnShown()
        {
            base.OnShown();
            // Showing makes the screen visible and clickable again.
            _canvasGroup.blocksRaycasts = true;
            _canvasGroup.interactable = true;
            _canvasGroup.alpha = 1;
            
            if(GetComponent<DisablePanel>())
            {
                GetComponent<DisablePanel>().PanelEnable();
            }
        }

        public override void OnHideItem()
        {
            base.OnHideItem();
            // Hidden screens keep their object active but stop blocking raycasts, so they no
            // longer catch clicks meant for other screens.
            _canvasGroup.blocksRaycasts = false;
            _canvasGroup.interactable = false;
            _canvasGroup.alpha = 0;
            if (GetComponent<DisablePanel>())
            {
                GetComponent<DisablePanel>().PanelDisable();
            }
        }

        public override void Start()
        {
            base.Start();
            // The screen's Name comes from its GameObject name, which is what showMenu strings
            // must match.
            MenuScreen.Name = gameObject.name;
            print(MenuScreen.Name);
        }

        public override void Awake()
        {
            base.Awake();
            _animator = GetComponent<Animator>();
            _canvasGroup = GetComponent<CanvasGroup>();

            RectTransform rt = GetComponent<RectTransform>();
            // Zero offsets stretch the screen to fill its parent's anchors.
            rt.offsetMin = rt.offsetMax = Vector2.zero;

        }

        public override void Update()
        {
            base.Update();
            
        }

    }




}
