/*
 * Menu item that, when clicked, marks its model pressed and disables its own collider until a
 * reset, so it cannot be clicked again. The pressed change tints the sprite and plays the press
 * animation, and when that animation stops the idle animation plays.
 */
using UnityEngine;
using UniRx;
namespace boots
{
    public class CatDayMenuItemView : CatDayMenuItemViewViewBase
    {
        SpriteRenderer item;
        public Element animation;
        public Element idleAnim;
        public Color pressedCollor;
        BoxCollider2D box;
        System.IDisposable idleOnStop;
        public override void Start()
        {
            base.Start();
        }

        public override void OnEnable()
        {
            base.OnEnable();
            box = GetComponent<BoxCollider2D>();
            item = GetComponent<SpriteRenderer>();
            // Each enable replaces the last enable's subscription, so one finished animation
            // starts the idle animation once.
            idleOnStop?.Dispose();
            idleOnStop = animation.OnStoppedPlaying.Subscribe(_ => { idleAnim.Play(); });
        }

        public override void PressedChanged(bool value)
        {
            base.PressedChanged(value);
            if (value)
            {
                item.color = pressedCollor;
                animation.Play();
            }
            else
            {
                item.color = new Color(255, 255, 255, 255);
            }
        }

        public override void ResetExecuted()
        {
            base.ResetExecuted();
            // Re-enabling the collider lets OnMouseDown fire again after a reset.
            box.enabled = true;
        }

        private void OnMouseDown()
        {
            CatDayMenuItem.Pressed = true;
            // Pressed is set before the collider goes off; only ResetExecuted turns the collider
            // back on.
            box.enabled = false;
        }
    }
}
