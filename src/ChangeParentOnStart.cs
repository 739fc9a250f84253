/*
 * On Start, moves this object under parentToChangeTo and optionally deactivates it.
 */
using UnityEngine;

public class ChangeParentOnStart : MonoBehaviour
{
	public Transform parentToChangeTo;
	public bool      alsoDisable;

	void Start ()
	{
		transform.parent = parentToChangeTo;
		if (alsoDisable)
			gameObject.SetActive (false);
	}

	void Update ()
	{
	}
}
