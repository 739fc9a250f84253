using UnityEngine;

/// <summary>
/// A UI text known by its localisation key; ButtonListener reports a button by the key of its
/// label.
/// </summary>
public class LangTextUI : MonoBehaviour {
	public string key;
}
