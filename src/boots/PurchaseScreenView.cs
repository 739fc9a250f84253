/*
 * Declares the purchase screen view with no members of its own.
 */
using UnityEngine;
namespace boots
{
    public class PurchaseScreenView : PurchaseScreenViewViewBase
    {
    }
}
