/*
 * Handlers for the language screen. One sets the model's AutoPlay flag, and the other two publish
 * English or Russian on the shared language event stream.
 */
using UnityEngine;
using Language;
using UnityEngine.UI;
namespace boots
{
    public class LanguageScreenView : LanguageScreenViewViewBase
    {
        public override void LanguageChanged(Lang value)
        {
            base.LanguageChanged(value);
        }

        public void ChagneAutoPlay(bool b)
        {
            LanguageScreen.AutoPlay = b;
        }

        public void IsEnglish()
        {
            LanguageEvents.instance.usingLang.OnNext(Lang.English);
        }

        public void IsRussain()
        {
            LanguageEvents.instance.usingLang.OnNext(Lang.Russian);
        }
    }
}
