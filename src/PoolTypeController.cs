/*
 * Holds the instances of one prefab, each flagged alive or not. DoInit pre-creates
 * numberToStartWith inactive copies, SpawnObject reuses the first inactive one, and ReturnObject
 * deactivates it again.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoolTypeController : MonoBehaviour {

	public GameObject prefab;

	public int numberToStartWith;

	private List<PoolObject> poolObjects = new List<PoolObject>();




	void Awake(){

	}




	public void DoInit(){
		for (int idx = 0; idx < numberToStartWith; idx++) {
			poolObjects.Add(NewPoolObject ());
		}
	}



	PoolObject NewPoolObject(){

		var newPoolObject = new PoolObject();
		newPoolObject.gameObject = Instantiate(prefab) as GameObject;
		// New copies start inactive under this object until spawned.
		newPoolObject.gameObject.SetActive(false);
		newPoolObject.gameObject.transform.parent = transform;
		newPoolObject.isAlive = false;

		return newPoolObject;



	}

	public GameObject SpawnObject(){
		PoolObject foundObject = null;

		// Linear scan in list order; if every entry is alive, the pool grows by one copy instead
		// of failing.
		foreach (var poolObject in poolObjects) {
			if(!poolObject.isAlive){
				foundObject = poolObject;
				break;
			}
		}

		if(foundObject != null){
			foundObject.isAlive = true;
			foundObject.gameObject.SetActive(true);
			return foundObject.gameObject;

		}else{
			var newPoolObject = NewPoolObject();
			poolObjects.Add(newPoolObject);
			newPoolObject.isAlive = true;
			newPoolObject.gameObject.SetActive(true);
			return newPoolObject.gameObject;
		}

	}

	public void ReturnObject(GameObject obj){
		bool returned = false;
		foreach (var poolObject in poolObjects) {
			// Matches by reference, so an object from another pool only logs a warning and stays
			// active.
			if(poolObject.gameObject == obj){
				obj.SetActive(false);
				poolObject.isAlive = false;
				returned = true;
				break;
			}
		}
		if(!returned){
			Debug.LogWarning("Object Returned To Wrong Pool");
			
		}
	}





	class PoolObject{
		public GameObject gameObject;
		public bool isAlive;
	}

}
