/*
 * On Play, re-enables every listed MeshRenderer each frame for timeToForce seconds; a delayed
 * StopCheck then clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class ForceAEPlanesOn : Element
{
	public bool checkThem;
	public List<MeshRenderer> aePlanes = new List<MeshRenderer>();
	public float timeToForce = 3.0f;
	public override void Play()
    {
		checkThem = true;
		Invoke("StopCheck", timeToForce);
	}
	
	void StopCheck()
	{
		checkThem = false;
	}
	
	void Update()
	{
		if (checkThem)
		{
			foreach (MeshRenderer thing in aePlanes)
				thing.enabled = true;
		}
	}
}
