/*
 * Moves a catchable animal in a straight line from where it starts to moveToGeo over 1/speed
 * seconds, then destroys it and reports an escape. Start sets up the run animation and the path,
 * then builds the movement; Update runs whichever move action is current. A click executes Catch,
 * which disables the collider, switches to the bubble animation and stops movement. When the
 * bubble ends, a hog resumes its path and any other catchable is destroyed.
 */
using UnityEngine;
using UniRx;
namespace boots
{
    public class CatchableView : CatchableViewViewBase
    {
        public Transform moveToGeo;
        Vector3 dest;
        Vector3 start;
        float delta;
        System.Action move;
        public Element runAnim;
        public Element bubbleAnim;

        /// <summary>
        /// Resume rebuilds the movement and turns the collider back on; delta is kept, so the path
        /// goes on from where it was.
        /// </summary>
        public override void ResumeExecuted()
        {
            base.ResumeExecuted();
            BuildMovement();
        }

        /// <summary>
        /// Stop sets movement to an empty action, so the rabbit stays still until BuildMovement
        /// runs again.
        /// </summary>
        public override void StopExecuted()
        {
            base.StopExecuted();
            move = () => { };
        }

        public override void RemovedExecuted()
        {
            base.RemovedExecuted();
            // While the bubble plays, Removed leaves the object alone and the bubble's end handler
            // decides its fate.
            if(bubbleAnim.isPlaying)
            {
                return;
            }
            Destroy(this.gameObject);
        }

        public override void DirectionChanged(RunDirection value)
        {
            base.DirectionChanged(value);
            // A hog is flipped when running left and any other catchable when running right; this
            // method never sets the scale back to 1.
            if(value == RunDirection.Left && Catchable.IsHog)
            {
                this.transform.localScale = new Vector3(-1, 1, 1);
            }
            if(value == RunDirection.Right && !Catchable.IsHog)
            {
                this.transform.localScale = new Vector3(-1, 1, 1);
            }
        }

        public override void positionChanged(Vector2 value)
        {
            base.positionChanged(value);
            transform.position = value;
        }

        public override void Start()
        {
            base.Start();
            runAnim.gameObject.SetActive(true);
            runAnim.Play();
            bubbleAnim.gameObject.SetActive(false);
            dest = moveToGeo.position;
            start = transform.position;
            delta = 0;
            BuildMovement();
            bubbleAnim.OnStoppedPlaying.Subscribe(_ =>
            {
                if (Catchable.IsHog)
                {
                    BuildMovement();
                }
                else
                {
                    Destroy(this.gameObject);
                }
            });
        }

        void BuildMovement()
        {
            move = () =>
            {
                // With speed 0.5 and deltaTime 0.02, delta grows by 0.01 each frame and reaches 1
                // after 100 frames, two seconds.
                delta += Time.deltaTime * Catchable.speed;
                if (delta >= 1)
                {
                    // Movement is emptied first so later frames do nothing; the position is still
                    // lerped to dest in this frame.
                    move = () => { };
                    delta = 1;
                    Destroy(this.gameObject);
                    ExecuteEscaped();
                }

                transform.position = Vector3.Lerp(start, dest, delta);

            };
            GetComponent<BoxCollider2D>().enabled = true;
        }

        public override void Update()
        {
            base.Update();
            move();
        }

        void OnMouseDown()
        {
            ExecuteCatch();
            
        }

        public override void CatchExecuted()
        {
            base.CatchExecuted();
            GetComponent<BoxCollider2D>().enabled = false;
            runAnim.gameObject.SetActive(false);
            bubbleAnim.gameObject.SetActive(true);
            bubbleAnim.Play();
            move = () => { };
        }
    }
}
