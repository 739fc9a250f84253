/*
 * Drives the jumping cat with 2D physics. Start caches the rigidbody, transform, collider and
 * start point. Bind wires the events: touching a gatherable collects it, landing on Ground
 * executes Land, an InstaKill trigger executes GetHit, the EndZone trigger runs the root's GameWin
 * command, and any left mouse press executes Jump. Update pushes the cat toward its target speed
 * while it is running, and Reset puts it back at the start point at rest.
 */
using UnityEngine;
using System.Linq;
using UniRx;
using Invert.StateMachine;
using System;
namespace boots
{
    public class JumpCatView : JumpCatViewViewBase
    {
        public Element jumpAnim;
        public Element runAnim;
        public Element fallAnim;
        Rigidbody2D rigid;
        Transform trans;
        Vector3 startPoint;
        BoxCollider2D box;
        bool started = false;
        public override void JumpExecuted()
        {
            base.JumpExecuted();
            // The jump force is fixed and points up and slightly forward; how far it throws the
            // cat depends on the rigidbody's mass.
            rigid.AddForce(new Vector2(1000, 6000));
        }

        public override void GetHitExecuted()
        {
            base.GetHitExecuted();
        }

        public override void RunExecuted()
        {
            base.RunExecuted();
        }

        public override void ResetExecuted()
        {
            base.ResetExecuted();
            trans.position = startPoint;
            box.enabled = true;
            rigid.velocity = Vector2.zero;
        }

        public override void LandExecuted()
        {
            base.LandExecuted();
        }

        public override void ActionStateChanged(State value)
        {
            base.ActionStateChanged(value);
        }

        public override void Bind()
        {
            base.Bind();

            this.BindComponentCollision2DWith<GatherableView>(CollisionEventType.Enter, (GatherableView view) =>
            {
                view.ExecuteCollect();
                print("Collected");
            });
            this.BindComponentCollision2DWith<Ground>(CollisionEventType.Enter, _ => { ExecuteLand(); });
            this.BindComponentCollision2DWith<Ground>(CollisionEventType.Exit, _ =>
            {
            });
            this.BindComponentTrigger2DWith<InstaKill>(CollisionEventType.Enter, _ => { ExecuteGetHit(); });
            this.BindComponentTrigger2DWith<EndZone>(CollisionEventType.Enter, _ =>
            {
                ExecuteCommand(JumpCat.ParentJumpCatRoot.GameWin);
            });
            // The click subscription is disposed together with the game object.
            Observable.EveryUpdate().Where(_ => Input.GetMouseButtonDown(0)).Subscribe(_ =>
            {
                ExecuteJump();
            }).DisposeWith(gameObject);
        }

        public override void Update()
        {
            base.Update();
            if (JumpCat.ActionState is Running)
            {
                // The force is the gap between target and current velocity: with Speed 5 and
                // velocity (3, 2) it adds (2, -2), which also pushes against vertical speed.
                rigid.AddRelativeForce(Vector2.right * JumpCat.Speed - rigid.velocity);
            }
        }
        public override void Start()
        {
            base.Start();
            rigid = rigidbody2D;
            trans = transform;
            startPoint = trans.position;
            box = GetComponent<BoxCollider2D>();
        }
    }
}
