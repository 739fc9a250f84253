using UnityEngine;
namespace boots
{
    public class EnableOnLangView : EnableOnLangViewViewBase
    {
        public GameObject eng;
        public GameObject rus;
        public override void selectedLangChanged(Lang value)
        {
            base.selectedLangChanged(value);
            eng.SetActive(false);
            rus.SetActive(false);

            // Every value other than English shows the Russian object, so exactly one of the two is
            // active.
            if (value == Lang.English)
            {
                eng.SetActive(true);
            }
            else
            {
                rus.SetActive(true);
            }
        }

    }
}
