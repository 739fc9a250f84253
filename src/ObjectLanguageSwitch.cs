/*
 * Listens to LanguageEvents.usingLang and, on every value, shows the Russian or English GameObject
 * and hides the other.
 */
using UnityEngine;
using UniRx;
using boots;

public class ObjectLanguageSwitch : MonoBehaviour 
{
	Lang currentLanguage;
	
	public GameObject russianObject;
	public GameObject englishObject;



	void Awake()
	{
		ViewBindings.DisposeWith (LanguageEvents.instance.usingLang.Subscribe (val => {
			currentLanguage = val;
			RefreshLanguage ();
		}), gameObject);
	}

	void RefreshLanguage()
	{
		// Any other language leaves both objects as they were.
		if (currentLanguage == Lang.Russian) {
			russianObject.SetActive (true);
			englishObject.SetActive (false);
		} else if (currentLanguage == Lang.English) {
			russianObject.SetActive (false);
			englishObject.SetActive (true);
		}

	}


}
