using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Registers the Element on this object under the object's name, so code can reach it by name.
/// </summary>
public class RegisterElement : MonoBehaviour {

	static Dictionary<string, Element> register = new Dictionary<string, Element>();

	void Awake()
	{
		register[gameObject.name] = GetComponent<Element>();
	}

	void OnDestroy()
	{
		Element registered;
		if (register.TryGetValue(gameObject.name, out registered) && registered == GetComponent<Element>())
			register.Remove(gameObject.name);
	}

	public static Element Get(string name)
	{
		Element ret;
		register.TryGetValue(name, out ret);
		return ret;
	}
}
