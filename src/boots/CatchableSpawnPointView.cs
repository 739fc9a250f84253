/*
 * Copies this object's world position into its spawn point model at start.
 */
using UnityEngine;
namespace boots
{
    public class CatchableSpawnPointView : CatchableSpawnPointViewViewBase
    {
        public override void Start()
        {
            base.Start();
            CatchableSpawnPoint.Position = transform.position;
        }
    }
}
