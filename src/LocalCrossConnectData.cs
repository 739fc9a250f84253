/*
 * Keeps lists of local and current promos and exposes the last awakened component through the
 * static instance. Helpers read a stored sys-name list from PlayerPrefs, merge the names from
 * currentList into it, and spawn one prefab per current entry under container.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LocalCrossConnectData : MonoBehaviour
{
	public List<LocalPromoData> localData = new List<LocalPromoData>();
	public List<PromoData> currentList = new List<PromoData>();
	public List<string> sysNameList= new List<string>();
	public Dictionary<string, string> sysNameToURL = new Dictionary<string, string>();
	public GameObject container;
	public GameObject prefab;
	public static LocalCrossConnectData instance;
	// Use this for initialization
	void Awake () 
	{
		instance = this;
	}

	void SysNameListLoad()
	{
		string sysStream = PlayerPrefs.GetString("sys_name_list");
		// An empty stored string leaves sysNameList unchanged.
		if (sysStream == string.Empty)
		{
			return;
		}
		sysNameList = JsonToPromoList.ProcessSysList(sysStream);
	}

	void ExcludeSysFromCurrent()
	{
		List<string> _temp = new List<string>(sysNameList);
		foreach (var cr in currentList)
		{
			_temp.Remove(cr.sys_name);
		}
	}

	void BuildAndSaveSysNameList()
	{
		foreach (var cr in currentList)
		{
			// Names already present are skipped, so the list holds each sys_name once.
			if (!sysNameList.Contains(cr.sys_name))
			{
				sysNameList.Add(cr.sys_name);
			}
		}
	}

	void SpawnList()
	{
		var p = container.transform;

		int i = 0;
		foreach (var d in currentList)
		{
			var g = Instantiate(prefab) as GameObject;
			g.transform.SetParent(p);
			++i;
		}
		// The selection is reset to the first spawned item after every entry exists.
		SnapPosition.indexSelected.OnNext(0);
	}
	
}
