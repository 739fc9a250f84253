/*
 * Makes this object chase a target transform every frame and reports the target's position to the
 * follow model. Start finds the parent cat view and registers its view model as the follow target.
 * It then moves this object two levels above the cat, so the cat's own transform no longer carries
 * it, and connects. Update publishes the target position and runs camMove, which connect and
 * disconnect swap between a chase step and a no-op.
 */
using UnityEngine;
namespace boots
{
    public class CameraFollowView : CameraFollowViewViewBase
    {
        Transform myTrans;
        Transform trans;
        JumpCatView catView;
        public GameObject target;
        /// <summary>
        /// Starts as a no-op so Update has something to call before Start connects.
        /// </summary>
        System.Action camMove = () => { };

        public override void ConnectCamExecuted()
        {
            base.ConnectCamExecuted();
            // The step is Dampening * distance * deltaTime, so it grows with the gap; with
            // Dampening 10, distance 4 and deltaTime 0.02 it moves 0.8.
            camMove = () =>
            {
                myTrans.position = Vector3.MoveTowards(myTrans.position, trans.position, CameraFollow.Dampening * (trans.position - myTrans.position).magnitude * Time.deltaTime);
            };
        }

        public override void DisConCamExecuted()
        {
            base.DisConCamExecuted();
            camMove = () => { };
        }

        public override void PosChanged(Vector2 value)
        {
            base.PosChanged(value);
        }

        public override void Start()
        {
            base.Start();
            myTrans = transform;
            catView = ParentView as JumpCatView;
            CameraFollow.FollowTarget = catView.GetViewModel<JumpCatViewModel>();
            trans = target.transform;
            myTrans.parent = catView.transform.parent.parent;
            ConnectCamExecuted();

        }

        public override void Update()
        {
            base.Update();
            CameraFollow.Pos = trans.position;
            camMove();
        }
    }
}
