/*
 * Opens the configured url when the object is clicked or when Open is called.
 */
using UnityEngine;

public class OpenWebPage : MonoBehaviour {

    public string url;

    void OnMouseDown()
    {
        Application.OpenURL(url);
    }

    public void Open()
    {
        OnMouseDown();
    }
}
