/*
 * Shows the lives count as a bar of images. Start gives the bar control its image list before
 * calling base Start, and each lives change sets the bar's value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace boots
{
    public class JumpCatLivesView : JumpCatLivesViewViewBase
    {
        public List<GameObject> barList;
        BaseBarControl barC = new BaseBarControl();
        public override void LivesChanged(int value)
        {
            base.LivesChanged(value);
            barC.barValue = value;
        }
        public override void Start()
        {
            barC.barImages = barList;
            base.Start();
        }
    }
}
