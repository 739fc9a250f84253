/*
 * Holds two GameObject lists and, whenever the editor is not in play mode, sets itself as the
 * static instance on each Update.
 */
using UnityEngine;
using System.Collections.Generic;
using boots;
using UniRx;

[ExecuteInEditMode]
public class BuildModeReg : MonoBehaviour {

	public List<GameObject> geoList = new List<GameObject>();
	public List<GameObject> onlyInBuildMode = new List<GameObject>();
	public static BuildModeReg instance;

	void Start () {
	}

	void Update () {
		if (!Application.isPlaying)
		{
			instance = this;
		}
	}

}
