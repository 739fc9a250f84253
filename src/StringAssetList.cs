/*
 * ScriptableObject exposing a string list through a get-only property; callers can still change
 * the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class StringAssetList : ScriptableObject
{
	List<string> _list = new List<string> ();

	public List<string> assetList {
		get	{ return _list;}
	}


}
