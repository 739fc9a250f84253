/*
 * Switches between the named screen roots in dataList, keeping only the one matching a given name
 * active. It also remembers how the tile list was reached, so TransBack can return there. Entering
 * by a value tag records that tag and the values route; TransBack then reopens the value list,
 * which highlights the tag through evt.animateValue, and resets the route so the next TransBack
 * goes to KingFront. Evts holds the subjects that ValueTile listens to; when the scene-destroy
 * signal fires, they are completed and replaced.
 */
using System.Collections.Generic;
using UniRx;
using UnityEngine;

using boots;

namespace king {


    public class ScreenChange : MonoBehaviour {

        public ScreenChange instance;

        public SpawnTaleTiles spawnTales;
        public SpawnValues spawnValues;
        public InfoKingdom kingdomPage;
        public ParticlePlayer particlePlayer;

        private TaleData.Kingdom lastKingdom;

        public Evts evt = new Evts();

        public class Evts {
            public Subject<Unit> updateText = new Subject<Unit>();
			public Subject<string> animateValue = new Subject<string>(); 


			public void Clear() {
				updateText.OnCompleted();
				animateValue.OnCompleted();
			}
		}

		private string valueLastSelected = string.Empty;

		private Travel method = Travel.straght;

		private void Awake() {
            instance = this;
            SetFirstActive();
            SceneSelectScreenView.destroyWithScene.Subscribe(_ => DoDestroy()).DisposeWith(gameObject);
        }

        void DoDestroy() {
            instance = null;
            evt.Clear();
            // Completing the subjects ends every current subscriber. A fresh Evts lets later
            // subscribers attach to live subjects.
            evt = new Evts();
        }

        [System.Serializable]
        public struct ScreenData {
            public GameObject screenRoot;
            public string name;
            public bool firstShown;
        }

        public List<ScreenData> dataList = new List<ScreenData>();
        [SerializeField]
        Dictionary<string, ScreenData> indexedData = new Dictionary<string, ScreenData>();

        void SetFirstActive() {
            foreach (var item in dataList)
                item.screenRoot.SetActive( item.firstShown );
        }

        void Hide() {
        }
        public void SetActive(string active) {
            Hide();
            particlePlayer.Play();
            foreach (var item in dataList)
                item.screenRoot.SetActive( item.name == active);
        }

        public void SetFirst(string first) {
            // ScreenData is a struct, so dataList[k] returns a copy; each entry is copied, changed
            // and written back. firstShown is read only by SetFirstActive, which runs in Awake.
            List<bool> bools = new List<bool>();
            foreach (var item in dataList)
                bools.Add(item.name == first);
            int k = 0;
            foreach (var item in bools) {
                ScreenData dat = dataList[k];
                print(item);
                dat.firstShown = item;
                dataList[k] = dat;
                k++;
            }
        }

        public void TransToBrowse() {
            SetActive("TileList");
            spawnTales.DoSpawnAll();
            valueLastSelected = string.Empty;
			method = Travel.straght;
        }

        public void TransToInKing(string tag) {
            SetActive("TileList");
            spawnTales.DoSpawn(tag);
			// The tag is remembered so the value list can highlight it when TransBack returns
			// there.
			valueLastSelected = tag;
			method = Travel.values;
        }

		public void TransToInKing(TaleData.Kingdom kingd) {
			SetActive("TileList");
			spawnTales.DoSpawn(kingd);
			valueLastSelected = string.Empty;
			method = Travel.straght;
		}

		public void TransToValues() {
            SetActive("ValueList");
			// The zero-delay Invoke publishes after activation, so tiles built while the value
			// screen is being enabled have subscribed first.
			Invoke("DelayEvent", 0);
			method = Travel.straght;
		}

		void DelayEvent() {
			evt.animateValue.OnNext(valueLastSelected);
		}

        public void TransToInfo() {
            SetActive("Info");
        }

        public void TransBack() {
			
            if (method == Travel.straght) {
                SetActive("KingFront");
				valueLastSelected = string.Empty;
            }
			
			// Routes other than straght and values leave the screen unchanged.
			if (method == Travel.values) {
				TransToValues();
            }
        }

		enum Travel { 
			kingdom,
			values,
            straght
		}
	}
}
