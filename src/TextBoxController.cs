using UnityEngine;
using CatlikeCoding.TextBox;

/// <summary>
/// Keeps the text of a Catlike Coding TextBox: content is the text, UpdateTextDuringPlay
/// hands it to the box and renders it again.
/// </summary>
public class TextBoxController : MonoBehaviour {

	TextBox textBox;
	public string content = string.Empty;

	void Awake()
	{
		textBox = GetComponent<TextBox>();
	}

	public void SetText(string text)
	{
		content = text;
		UpdateTextDuringPlay ();
	}

	public void UpdateTextDuringPlay()
	{
		textBox.SetText(content);
		textBox.RenderText();
	}
}
