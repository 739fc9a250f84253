/*
 * Reports clicks on this object's Button, or mouse-downs on it, to AnalyticsEvents.ButtonHit with
 * a name and the menu page last published by MenuEvents.viewingMenuPage.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

[ExecuteInEditMode]
public class ButtonListener : MonoBehaviour {

	public bool inited;
	string eventName = string.Empty;
	string visibleMenu = string.Empty;

	void Start () 
	{
		Button b = transform.GetComponent<Button>();

		b.onClick.AddListener(()=>
		{	
			AnalyticsEvents.ButtonHit(eventName, visibleMenu);
		});

		MenuEvents.instance.viewingMenuPage.Subscribe(s =>
		{
			visibleMenu = s;
		});

	}

	void Update()
	{
		if (!inited)
		{
			// The name is the child LangTextUI key when one exists, otherwise the GameObject's
			// name.
			LangTextUI lText = transform.GetComponentInChildren<LangTextUI>();

			if (lText != null)
			{
				eventName = lText.key;
			}else
			{
				eventName = gameObject.name;
			}
		}
	}

	void OnMouseDown()
	{
		AnalyticsEvents.ButtonHit(eventName, visibleMenu);
	}

}
