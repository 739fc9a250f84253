/*
 * Awake calls GenerateTextMesh, which additively loads a scene whose name is fixed in code, so the
 * load starts as soon as this component wakes.
 */
using UnityEngine;
using TMPro;
using UniRx;

public class TextMeshBuild : MonoBehaviour {

	public  TextMeshPro 	   tmeshPro;
	public TextMeshProUGUI tmeshProUgui;
	
	public TextMeshProFont font;
	public TextContainer   textContainer;
	public Material        material;
	public string                  text;
	public bool ugui;
	
	void Awake() {
			GenerateTextMesh ();
	}

	public void GenerateTextMesh()
	{
        Application.LoadLevelAdditive("HumptyTitle");
        
	}

	public void RemoveTextMesh()
	{
		
	}

}
