using UnityEngine;

/// <summary>
/// Scrolls the face texture of a TextMesh Pro material sideways by ammount each frame.
/// </summary>
public class TMProUV : MonoBehaviour {
    public TMPro.TextMeshPro m_textMeshPro;
	// Use this for initialization
    Vector2 faceOffset = new Vector2();
    public float ammount;
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        faceOffset = new Vector2(faceOffset.x + ammount,faceOffset.y);
        // This is the shared material, so every text using it scrolls too.
        m_textMeshPro.fontSharedMaterial.SetTextureOffset("_FaceTex", faceOffset);
        print(faceOffset);
	}
}
