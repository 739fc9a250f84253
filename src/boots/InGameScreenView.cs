/*
 * Declares the in-game screen view with no members of its own.
 */
using UnityEngine;
namespace boots
{
    public class InGameScreenView : InGameScreenViewViewBase
    {
    }
}
