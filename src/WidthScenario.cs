/*
 * Inspector-set layout option read by IphoneBehaviour: a width threshold, optional override
 * transforms, a camera aspect to apply and a menu-shift factor.
 */
using UnityEngine;

public class WidthScenario : MonoBehaviour
{
    public float percentageWiderThanIpadRequired;
    public bool usesSideBar;
    public Transform CameraPositionOverride;
    //used by usesSideBar == true
    public Transform SideBarBackgroundPositionAndScaleOverride;
    public Transform SideBarButtonsPositionOverride;
    public float cameraAspectOverride = 1.33f;
    public float factorToMoveMenus = 1;
}
