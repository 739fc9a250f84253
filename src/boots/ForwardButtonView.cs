using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using UniRx;
namespace boots
{
    public class ForwardButtonView : ForwardButtonViewViewBase
    {

        /// <summary>
        /// Uses the same page-turn guard and buttonHit event as the back button.
        /// </summary>
        void OnMouseDown()//OnClick() shouldn't be used as the button class collides with the block used to prevent two buttons from being clicked at the same time.
        {
            if (!SceneSelectScreen.CanTurnPages)
            {
                return;
            }
            PreClickEvent.buttonHit.OnNext(Unit.Default);
            this.ExecuteForward();
        }
    }
}
