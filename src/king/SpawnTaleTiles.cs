/*
 * Rebuilds the tale tile list from CrossDataControll queries: by tag, by kingdom, or unfiltered.
 * Spawn resets the container position, destroys the old tiles and creates one PromoTile per entry
 * with its list index and data. It then publishes index 0 on SnapPosition.indexSelected. Animate
 * fades the CanvasGroup alpha over half a second and deactivates the object when the fade ends
 * below 0.9.
 */
using UnityEngine;
using System.Collections.Generic;

namespace king {

    public class SpawnTaleTiles : MonoBehaviour {

        public GameObject spawnContainer;
        public GameObject prefabToSapwn;

        public Vector3 startPos;

        public CanvasGroup canvasGroup;
        LTDescr tween;

        void Awake() {
            
        }

        public void Animate(float from, float to) {
            // Cancelling the previous tween keeps two fades from writing alpha at once.
            if (tween != null)
                tween.cancel();
            tween = LeanTween.value(gameObject,from,to, 0.5f).setOnUpdate(CgroupUpdate).setOnComplete(AnimDone);
        }

        void CgroupUpdate(float f) {
            canvasGroup.alpha = f;
        }

        void AnimDone() {
            // A fade out to low alpha hides the object; a fade in leaves it active.
            if (canvasGroup.alpha < 0.9f)
                gameObject.SetActive(false);
        }

        public void DoSpawn(string tag) {
            // This overload reads the static instance rather than the crossData field.
            List<CompleteTale> currentList = CrossDataControll.instance.RequestDataList(tag);
            Spawn(currentList);
        }

        public void DoSpawn(TaleData.Kingdom dom) {
            List<CompleteTale> currentList = crossData.RequestKingDataList(dom);
            Spawn(currentList);
        }

        void Spawn(List<CompleteTale> currentList) {
            spawnContainer.transform.localPosition = startPos;
            // Destroy is deferred to the end of the frame, so old children still count in
            // childCount until then.
            for (int i = spawnContainer.transform.childCount-1; i>=0; i--) {
                Transform ch = spawnContainer.transform.GetChild(i);
                Destroy(ch.gameObject);
            }
            Transform parent = spawnContainer.transform;
            int k = 0;
            foreach (var item in currentList) {
                var inst = Instantiate(prefabToSapwn) as GameObject;
                inst.transform.SetParent(parent);
                PromoTile promo = inst.GetComponent<PromoTile>();
                promo.index = k;
                promo.data = item;
                k++;
            }
            SnapPosition.indexSelected.OnNext(0);
        }

        public void DoSpawnAll() {
            List<CompleteTale> currentList = crossData.RequestUnFiltered();
            Spawn(currentList);
        }

        public CrossDataControll crossData;
        public ScreenChange screenChange;
    }
}
