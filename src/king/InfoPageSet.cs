/*
 * Each time usingLang emits, fills the title and body with the English or Russian strings. The
 * subscription ends with the GameObject.
 */
using UnityEngine;
using System;        
using UniRx;

namespace king
{
public class InfoPageSet : MonoBehaviour
{
	public string engInfo;
	public string engTitle;
	public string rusInfo;
	public string rusTitle;

	private boots.Lang language;

	public TMPro.TextMeshProUGUI title;
	public TextBoxController textBody;

	// Use this for initialization
	void Start ()
	{
		LanguageEvents.instance.usingLang.Subscribe(lang =>{

			// Any language other than English or Russian leaves the current text unchanged.
			if (lang == boots.Lang.English){
				title.text = engTitle;
				textBody.SetText(engInfo);
			}
			else if (lang == boots.Lang.Russian){
				title.text = rusTitle;

					textBody.SetText(rusInfo);
			}


		}).DisposeWith(gameObject);
	}
}
}
