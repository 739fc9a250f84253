/*
 * Root view for the cat day menu; each override only passes menu item creation, addition or
 * removal to the base class.
 */
using UnityEngine;
namespace boots
{
    public class CatDayRootView : CatDayRootViewViewBase
    {
        public override ViewBase CreateMenuItemsView(CatDayMenuItemViewModel item)
        {
            return base.CreateMenuItemsView(item);
        }

        public override void MenuItemsAdded(ViewBase item)
        {
            base.MenuItemsAdded(item);
        }

        public override void MenuItemsRemoved(ViewBase item)
        {
            base.MenuItemsRemoved(item);
        }
    }
}
