// Stand-in for Catlike Coding's TextBox add-on (namespace CatlikeCoding.TextBox): only the members
// this game calls. Plain data holders: RenderText records what would be drawn, nothing is drawn.
using UnityEngine;

namespace CatlikeCoding.TextBox
{
	/// <summary>A box of text laid out with the styles of a style collection.</summary>
	public class TextBox : MonoBehaviour
	{
		public TextStyleCollection styleCollection;
		public float width;
		public float textScale;

		string text;

		/// <summary>The text, scale and first style colour as of the last RenderText.</summary>
		public string RenderedText { get; private set; }
		public float RenderedScale { get; private set; }
		public Color RenderedColor { get; private set; }

		public void SetText(string text)
		{
			this.text = text;
		}

		public void RenderText()
		{
			RenderedText = text;
			RenderedScale = textScale;
			RenderedColor = styleCollection.styles[0].color;
		}
	}

	/// <summary>A style asset shared by the text boxes that use it.</summary>
	public class TextStyleCollection : ScriptableObject
	{
		public TextStyle[] styles;
	}

	[System.Serializable]
	public class TextStyle
	{
		public Color color;
	}

	/// <summary>The collider that follows a text box's clipped area; the game only adds it.</summary>
	public class ClippedTextBoxCollider3D : MonoBehaviour
	{
	}
}
