/*
 * Scene class for the boots namespace; each lifecycle override only calls its base, and Load
 * yields nothing.
 */
using System.Collections;

namespace boots
{
    public class MainScene : MainSceneBase
    {
        

        public MainScene()
        {
        }

        public override void OnLoading()
        {
            base.OnLoading();
        }

        public override IEnumerator Load(UpdateProgressDelegate progress)
        {
            // Ends at once without calling progress.
            yield break;
        }

        public override void OnLoaded()
        {
            base.OnLoaded();
        }

        public override void Unload()
        {
            base.Unload();
        }

        public override void Setup()
        {
            base.Setup();
            
        }
    }
}
