/*
 * Declares the continue-from-last screen view with no members of its own.
 */
using UnityEngine;
namespace boots
{
    public class ContinueFromLastScreenView : ContinueFromLastScreenViewViewBase
    {
    }
}
