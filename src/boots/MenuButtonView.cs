using UnityEngine;
using System.Linq;
using UnityEngine.UI;
namespace boots
{
    public class MenuButtonView : MenuButtonViewViewBase
    {

        /// <summary>
        /// Uses mouse up, not down, and opens the scene select menu by name through MenuEvents.
        /// </summary>
        void OnMouseUp()//OnClick() shouldn't be used as the button class collides with the block used to prevent two buttons from being clicked at the same time.
        {
            if (!SceneSelectScreen.CanTurnPages)
            {
                return;
            }

            // The string must match a menu screen's Name, which each screen takes from its
            // GameObject name in Start.
            MenuEvents.instance.showMenu.OnNext("SceneSelectScreen");
        }
    }
}
