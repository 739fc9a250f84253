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

            // Every value other than Engish shows the Russian object, so exactly one of the two is
            // active.
            if (value == Lang.Engish)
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
