/*
 * Rebuilds the value tiles each time the object is enabled. It makes one ValueTile per tag from
 * crossData.GenerateTagList, shows the translated text, and wires each tile to the shared
 * ScreenChange and sound. Awake keeps the title in step with the language stream; languages other
 * than English and Russian leave the title as it is.
 */
using System.Collections.Generic;
using UniRx;
using UnityEngine;

using boots;
using TMPro;

namespace king {

    public class SpawnValues : MonoBehaviour {

        public GameObject spawnContainer;
        public GameObject prefabToSapwn;

        LTDescr tween;
        public CanvasGroup canvasGroup;

        public ClipOffsetViewport clipScroll;
        public TextMeshProUGUI title;

        void Awake() {
            LanguageEvents.instance.usingLang.Subscribe(ln =>
            {
                if (ln == Lang.English)
                    title.text = "Values";
                if (ln == Lang.Russian)
                    title.text = "Ценности";
            }).DisposeWith(gameObject);
        }

        public void DoSpawn() {
            List<string> currentList = crossData.GenerateTagList();
            for (int i = spawnContainer.transform.childCount - 1; i >= 0; i--) {
                Transform ch = spawnContainer.transform.GetChild(i);
                Destroy(ch.gameObject);
            }
            foreach (var item in currentList) {
                var inst = Instantiate(prefabToSapwn) as GameObject;
                inst.transform.SetParent(spawnContainer.transform);
                // SetParent keeps world scale by default, so the local scale is reset.
                inst.transform.localScale = Vector3.one;

                var trans = crossData.TranslateString(item);

                ValueTile tl = inst.GetComponent<ValueTile>();
                // This must be set before UpdateText, which subscribes to screenChange.evt and
                // would fail on null.
                tl.screenChange = screenChange;
                tl.UpdateText(trans);
                tl.sound = sound;
            }
        }

        void OnEnable() {
            DoSpawn();
        }
        
        public CrossDataControll crossData;
        public ScreenChange screenChange;
        public Element sound;
    }
}
