/*
 * Language display view whose selected-language handler only passes the change on to its base.
 */
using UnityEngine;
using UnityEngine.UI;
using Language;
namespace boots
{
    public class DisplayLangView : DisplayLangViewViewBase
    {
        public override void selectedLangChanged(Lang value)
        {
            base.selectedLangChanged(value);
        }
    }
}
