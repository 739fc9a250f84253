/*
 * Keeps a static registry of per-prefab pools keyed by prefab name. AddList builds one pool object
 * under imParent for each prefab, and Spawn and Despawn look pools up by an instance's name.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoolManager : MonoBehaviour {

	static Dictionary<string, PoolTypeController> bigList = new Dictionary<string, PoolTypeController>();

	public static void AddList(List<Transform> lst, int defaultNum){
		if(bigList == null){
			bigList = new Dictionary<string, PoolTypeController>();
		}
		foreach (Transform geo in lst) {
			var NewPool = new GameObject();
			var newCon = NewPool.AddComponent<PoolTypeController>();
			NewPool.name = string.Format("{0}Pool", geo.name);
			NewPool.transform.parent = imParent;
			newCon.prefab = geo.gameObject;
			newCon.numberToStartWith = defaultNum;
            newCon.DoInit();

			// Dictionary.Add throws if two prefabs share a name.
			bigList.Add(geo.name, newCon);
		}
	}

	public static PoolTypeController  Get(string name){
		// Strips the suffix Unity adds to instantiated copies, so "Enemy(Clone)" finds the "Enemy"
		// pool.
		var nam= name.Replace("(Clone)", string.Empty);
		if(bigList.ContainsKey(nam)){
			return bigList[nam];
		}else{
			Debug.LogError("Not found in pool: " + nam);
			return null;
		}
	}

	public static Transform Spawn(Transform pref){
		return Get(pref.name).SpawnObject().transform;
	}

	public static void Despawn(Transform geo){
		Get(geo.name).ReturnObject(geo.gameObject);
	}

	public  static Transform imParent;

	void OnDestroy(){
		bigList = null;
		imParent = null;
		
	}
	
}
