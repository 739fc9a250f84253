/*
 * Shows one clothing submenu panel for the current state. Head, Chest, Legs or Feet shows its own
 * panel, and any other state shows root.
 */
using UnityEngine;
using Invert.StateMachine;
namespace boots
{
    public class ClothingMenuControlView : ClothingMenuControlViewViewBase
    {
        public GameObject head;
        public GameObject chest;
        public GameObject legs;
        public GameObject feet;
        public GameObject root;
        public GameObject back;

        public override void StateChanged(State value)
        {
            base.StateChanged(value);
            HideAll();
            (value is Head ? head : value is Chest ? chest : value is Legs ? legs : value is Feet ? feet : root).SetActive(true);
        }

        /// <summary>
        /// Turns off every panel but always leaves back active, so the caller then turns on exactly
        /// one panel.
        /// </summary>
        void HideAll()
        {
            head.SetActive(false);
            chest.SetActive(false);
            legs.SetActive(false);
            feet.SetActive(false);
            root.SetActive(false);
            back.SetActive(true);
        }
    }
}
