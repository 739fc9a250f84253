/*
 * A collectable hides its object when it is collected and shows it again on reset, so it can be
 * gathered again.
 */
using UnityEngine;
namespace boots {
    public class GatherableView : GatherableViewViewBase
    {
        public override void ResetExecuted()
        {
            base.ResetExecuted();
            gameObject.SetActive(true);
        }

        public override void CollectExecuted()
        {
            base.CollectExecuted();
            gameObject.SetActive(false);
        }
    }
}
