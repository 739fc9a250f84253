/*
 * Shows one value tag as a TextBox child built at runtime and restyles it from ScreenChange
 * events. The tile whose text equals the published tag gets full scale and textColor; every other
 * tile gets unselectedScale and textIdleColor. The text re-renders on updateText and whenever the
 * tile has moved at least 0.01 units. RemoveTextBox copies the current box settings into the
 * fields that GenerateTextBox reads.
 */
using UnityEngine;
using UniRx;
using CatlikeCoding.TextBox;

namespace king {

    public class ValueTile : MonoBehaviour {

        public TextBox textBox;
        string origionalText;

        public TextStyleCollection mainCol;

        public float width;
        public float textScale;
        public float unselectedScale;
        public Vector3 spawnPos;
        public Color textColor;
        public Color textIdleColor;

        public ScreenChange screenChange;

        public Element sound;
        
        private Transform myTrans;

        void Awake() {
            myTrans = transform;
            lastPos = myTrans.position;
        }

        Vector3 lastPos = Vector3.zero;

        public void UpdateText(string text) {
            GenerateTextBox();
            origionalText = text;
            textBox.SetText(Process(text));
            textBox.RenderText();
        }

        public void RemoveTextBox() {
            mainCol = textBox.styleCollection;
            width = textBox.width;
            textScale = textBox.textScale;
            spawnPos = textBox.transform.localPosition;
            // The box is removed only in the editor; elsewhere only its settings are captured.
            if (Application.isEditor)
                DestroyImmediate(textBox.gameObject);
        }

        public void GenerateTextBox() {
            // Each call builds another child text box and adds another pair of subscriptions.
            GameObject txtGameObj = new GameObject("Text", typeof(TextBox));
            txtGameObj.transform.parent = transform;
            txtGameObj.AddComponent<ClippedTextBoxCollider3D>();
            txtGameObj.transform.localPosition = spawnPos;
            txtGameObj.transform.localScale = Vector3.one;
            textBox = txtGameObj.GetComponent<TextBox>();
            // Each tile colours its own copy of the shared style asset.
            textBox.styleCollection = Instantiate(mainCol) as TextStyleCollection;
            textBox.width = width;
            textBox.textScale = textScale;
            textBox.styleCollection.styles[0].color = textColor;

            // Both subscriptions end when this tile's GameObject is destroyed.
            screenChange.evt.animateValue.Subscribe(str => {
                if(str == origionalText) {
                    textBox.textScale = textScale;
                    textBox.styleCollection.styles[0].color = textColor;
                }
                else {
                    textBox.textScale = unselectedScale;
                    textBox.styleCollection.styles[0].color = textIdleColor;
                }
                textBox.RenderText();
            }).DisposeWith(gameObject);

            screenChange.evt.updateText.Subscribe(_ => {
                textBox.RenderText();
            }).DisposeWith(gameObject);
        }
        
        string Process(string txt) {
            return txt;
        }

        public void ExecuteTransition() {
			// origionalText becomes ScreenChange's last selected value, so returning to the value
			// list highlights this tile.
			screenChange.TransToInKing(origionalText);
			sound.Play();
		}

        void Update() {
            // The position is in world space, so scrolling a parent also triggers a re-render.
            // textBox stays null until UpdateText runs.
            if(Vector3.Distance(lastPos,myTrans.position) >= 0.01f &&
                textBox != null) {
                lastPos = myTrans.position;
                textBox.RenderText();
            }
        }
    }
}
