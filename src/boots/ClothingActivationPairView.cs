/*
 * Shows the item object only while the model's state is Tails and hides it in any other state.
 */
using UnityEngine;
using Invert.StateMachine;

namespace boots
{
    public class ClothingActivationPairView : ClothingActivationPairViewViewBase
    {
        public GameObject item;
        public string category;

        public override void StateChanged(State value)
        {
            base.StateChanged(value);
            item.SetActive(value is Tails);
        }
    }
}
