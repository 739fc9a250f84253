/*
 * Adapts the menu layout to wide screens once, in Start. The screen's aspect ratio is measured
 * against the 4:3 value 1.33, and the WidthScenario with the highest threshold not above that
 * excess is chosen. Its camera aspect, camera position and sidebar overrides are applied, and the
 * iPad buttons give way to the sidebar. Menu elements are then stretched horizontally and shifted
 * with the camera. Screens too close to 1.33 keep the iPad buttons and hide the sidebar.
 */
using UnityEngine;

public class IphoneBehaviour : MonoBehaviour
{
    public Camera mainCamera;
    //all for menu elements.
    public Transform menuElements;
    public Transform sideBarParent;
    public Transform sideBarBackgroundParent;
    public Transform sideBarButtonsParent;
    public Transform iPadButtonsParent;

    //scenarios to adjust for various ratios
    public System.Collections.Generic.List<WidthScenario> widthScenarios = new System.Collections.Generic.List<WidthScenario>();

    //all ipads are calibrated for this ratio.
    const float expectedXPixels = 1024;
    const float expectedYPixels = 768;
    const float defaultAspectRatioForIpad = 1.33f;

    private Vector3 originalCameraPosition;

    void Start()
    {
        originalCameraPosition = mainCamera.transform.position;

        //since most resolutions are inconsistent scalings from 4:3, it's easier to compare the width as it's a constant.
        var width = Screen.width;
        var height = Screen.height;
        var aspectRatio = (float)width / (float)height;
        var percentageWiderThanIpad = aspectRatio - defaultAspectRatioForIpad;
        float percentageWiderThanIpadNormalized;
        // Excess width is measured relative to 1.33: 1920x1080 gives 1.778 - 1.33 = 0.448, and
        // 0.448 / 1.33 ≈ 0.337; narrower screens clamp to 0.
        if (percentageWiderThanIpad > 0)
            percentageWiderThanIpadNormalized = percentageWiderThanIpad / defaultAspectRatioForIpad;
        else
            percentageWiderThanIpadNormalized = 0;

        Debug.Log("resolution: x " + Screen.width + " y " + Screen.height);
        Debug.Log("percentage wider " + percentageWiderThanIpadNormalized);

        WidthScenario closestWidthScenario = null;
        // A 1024x768 screen gives about 0.0025, under the 0.01 cutoff, so no scenario is chosen
        // and the else branch runs.
        if (percentageWiderThanIpadNormalized > 0.01f)
            foreach (var w in widthScenarios)
            {            
                // Keeps the scenario with the largest threshold that does not exceed the screen's
                // value; with thresholds 0.2 and 0.3 and a value of 0.337, the 0.3 one wins.
                if (closestWidthScenario == null || w.percentageWiderThanIpadRequired > closestWidthScenario.percentageWiderThanIpadRequired)
                    if (w.percentageWiderThanIpadRequired <= percentageWiderThanIpadNormalized)
                      closestWidthScenario = w;
            }

        if (closestWidthScenario != null)
        {
            Debug.Log(closestWidthScenario);

            mainCamera.GetComponent<CameraAspect>().SetAspect(closestWidthScenario.cameraAspectOverride);
            // Transform overrides are optional; Unity's object-to-bool check skips unassigned
            // ones.
            if (closestWidthScenario.CameraPositionOverride)
                mainCamera.transform.position = closestWidthScenario.CameraPositionOverride.position;
            //turn off the half scaled stuff
            iPadButtonsParent.gameObject.SetActive(false);
            //make sidebar elements active
            sideBarParent.gameObject.SetActive(true);
            if (closestWidthScenario.SideBarBackgroundPositionAndScaleOverride)
            {
                sideBarBackgroundParent.position = closestWidthScenario.SideBarBackgroundPositionAndScaleOverride.position;
                sideBarBackgroundParent.localScale = closestWidthScenario.SideBarBackgroundPositionAndScaleOverride.localScale;
            }
            if (closestWidthScenario.SideBarButtonsPositionOverride)
                sideBarButtonsParent.position = closestWidthScenario.SideBarButtonsPositionOverride.position;

            // Uses CameraAspect's aspectRatio after SetAspect; if it reads 1.77, the factor is
            // (1.77 - 1.33) / 1.33 + 1 ≈ 1.33, widening the menus by about a third.
            float scaleFactor = (mainCamera.GetComponent<CameraAspect>().aspectRatio - defaultAspectRatioForIpad) / defaultAspectRatioForIpad + 1;
            Vector3 scale = menuElements.localScale;
            scale.x = scale.x * scaleFactor;
            menuElements.localScale = scale;

            // Only the x part of the camera's shift is scaled by factorToMoveMenus; y and z follow
            // the camera fully, and without a position override the shift is zero.
            Vector3 diff = mainCamera.transform.position - originalCameraPosition;
            diff.x = diff.x * closestWidthScenario.factorToMoveMenus; 
            menuElements.transform.position += diff;
        }
        else
        {
            //most aspects are normal so do not scale
            iPadButtonsParent.gameObject.SetActive(true);
            sideBarParent.gameObject.SetActive(false);
        }
    }

    void Update()
    {
    }
}
