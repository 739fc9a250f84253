/*
 * Declares the jump cat root view with no members of its own.
 */
using UnityEngine;
namespace boots
{
    public class JumpCatRootView : JumpCatRootViewViewBase
    {
    }
}
