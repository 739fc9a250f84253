/*
 * Enables its box collider only while the model reports the menu as open; Awake finds the collider
 * first.
 */
using UnityEngine;
namespace boots
{
    public class MenuBlockerView : MenuBlockerViewViewBase
    {
        BoxCollider2D box;
        public void Awake()
        {
            box = GetComponent<BoxCollider2D>();
        }
        public override void MenuOpenChanged(bool value)
        {
            base.MenuOpenChanged(value);
            box.enabled = value;
        }
    }
}
