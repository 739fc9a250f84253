/*
 * Opens the urlItunes link from the PromoData passed to SetData when clicked.
 */
using UnityEngine;
public class OpenAppStore : MonoBehaviour {

	private PromoData data;
	// Use this for initialization
	void Start () {
		
	}

	public void SetData(PromoData dat){
		data = dat;
	}

	void OpenStore(tk2dUIItem clickedUIItem){
		Application.OpenURL(data.urlItunes);
	}
}
