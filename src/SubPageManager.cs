/*
 * Holds a public GoToSubPage method whose body does nothing.
 */
using boots;
using UnityEngine;
using edit;


public class SubPageManager : MonoBehaviour
{
	public void GoToSubPage () {
	}
}
