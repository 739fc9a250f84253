/*
 * Lazily finds the first active GameObject carrying a given tag and caches its transform and its
 * component of type T. Each getter repeats the lookup while its cached field reads null, so a
 * missing object or a missing component causes a fresh search on every access.
 */
using UnityEngine;

public class TaggedGeoAccessor<T> where T : Component
{
	Transform _trans;
	GameObject _geo;
	T _component;
	string _tag;


	public TaggedGeoAccessor(string tag) {
		_tag = tag;
	}

	public T component {
		get {
			if (_component == null)
				Init ();
			return _component;
		}
	}
	
	public Transform transform {
		get {
			if (_trans == null)
				Init ();
			return _trans;
		}
	}
	
	public GameObject gameobject {
		get {
			if (_geo == null)
				Init ();
			return _geo;
		}
	}

	void Init () {
		_geo = GameObject.FindWithTag(_tag);
		if (_geo == null)
			return;
		_trans = _geo.transform;
		_component = _geo.GetComponent<T> ();
	}

	public bool exists {
		get {
			return gameobject != null;
		}
	}
}
