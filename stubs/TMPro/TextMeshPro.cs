// Stand-in for the TextMesh Pro add-on (namespace TMPro, old API): only the members this game calls.
// Plain data holders: text is kept, nothing is drawn.
using UnityEngine;

namespace TMPro
{
	/// <summary>A 3D text component; the game reads its shared material.</summary>
	public class TextMeshPro : MonoBehaviour
	{
		public Material fontSharedMaterial;
	}

	/// <summary>A UI text component; the game sets its text.</summary>
	public class TextMeshProUGUI : UnityEngine.UI.Graphic
	{
		public string text = "";
	}

	/// <summary>A font asset; the game only holds it in a field.</summary>
	public class TextMeshProFont : ScriptableObject
	{
	}

	/// <summary>The layout box of a text; the game only holds it in a field.</summary>
	public class TextContainer : MonoBehaviour
	{
	}
}
