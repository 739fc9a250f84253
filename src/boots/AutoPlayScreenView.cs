/*
 * Declares the auto-play screen view with no members of its own.
 */
using UnityEngine;
namespace boots
{
    public class AutoPlayScreenView : AutoPlayScreenViewViewBase
    {
    }
}
