using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using UniRx;
namespace boots
{
    public class BackButtonView : BackButtonViewViewBase
    {
        /// <summary>
        /// Pressing does nothing while SceneSelectScreen.CanTurnPages is false, so a page turn
        /// cannot start during another.
        /// </summary>
        private void OnMouseDown()//OnClick() shouldn't be used as the button class collides with the block used to prevent two buttons from being clicked at the same time.
        {
            if (!SceneSelectScreen.CanTurnPages)
            {
                return;
            }
            // buttonHit fires before the back command, so its subscribers always see the press
            // before the page changes.
            PreClickEvent.buttonHit.OnNext(Unit.Default);
            this.ExecuteBack();
        }
    }
}
