/*
 * Editor helper: setting attach makes the next Update add a ButtonListener to every Button found
 * that lacks one, then clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class AttachButtonListeners : MonoBehaviour {
	public bool attach;

	void Update()
	{
		if (attach)
		{
			Button[] buttons = FindObjectsOfType<Button>();

			foreach (Button aButton in buttons)
			{
				ButtonListener bL = aButton.transform.GetComponent<ButtonListener>();
				if (bL == null)
				{
					aButton.gameObject.AddComponent<ButtonListener>();
				}
			}
			attach = false;
		}
	}
}
