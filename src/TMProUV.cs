using UnityEngine;

/// <summary>
/// Scrolls the face texture of a TextMesh Pro material sideways by ammount each frame.
/// </summary>
public class TMProUV : MonoBehaviour {
    public TMPro.TextMeshPro m_textMeshPro;
	// Use this for initialization
    Vector2 v = new Vector2();
    public float ammount;
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        v = new Vector2(v.x + ammount,v.y);
        // This is the shared material, so every text using it scrolls too.
        m_textMeshPro.fontSharedMaterial.SetTextureOffset("_FaceTex", v);
        print(v);
	}
}
