/*
 * Plays the cat's walk or sing animation when its state changes, and a click asks the model to
 * walk. Awake chains the walk animations. With a second walk part, the end of the first part hides
 * it and plays the second, and the end of the second executes WalkFinished. With one part, the end
 * of the first part executes WalkFinished.
 */
using UnityEngine;
using UniRx;
using Invert.StateMachine;
namespace boots
{
    public class CatView : CatViewViewBase
    {
        public Element idleAnim;
        public Element walkAnim;
        public Element walkAnimPt2;
        public Element singAnim;
        BoxCollider2D col;
        bool isOnePart = true;

        public override void StateChanged(State value)
        {
            base.StateChanged(value);
            if (value is Walk) walkAnim.Play();
            if (value is Sing) singAnim.Play();
        }

        public override void Awake()
        {
            base.Awake();
            col = GetComponent<BoxCollider2D>();
      
            if (walkAnimPt2 != null)
            {
                isOnePart = false;
                // The second part stays hidden until the first part finishes.
                walkAnimPt2.Hide();
                walkAnim.OnStoppedPlaying.Subscribe((p) =>
                {
                    walkAnim.Hide();
                    walkAnimPt2.Play();

                });

                walkAnimPt2.OnStoppedPlaying.Subscribe((p) =>
                {
                    ExecuteWalkFinished();

                });

            }
            else
            {
                walkAnim.OnStoppedPlaying.Subscribe((p) =>
                {
                    ExecuteWalkFinished();
                });

            }
        }

        private void OnMouseDown()
        {

            ExecuteWalk();

        }
    }
}
