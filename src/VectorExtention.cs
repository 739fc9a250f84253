/*
 * Each extension returns a copy of a Vector3 with one component replaced, e.g. (1,2,3).UpY(5)
 * gives (1,5,3).
 */
using UnityEngine;

public  static class VectorExtention{
	
	public static Vector3 UpX(this Vector3 vec, float x){
		return new Vector3(x, vec.y, vec.z);

	}


	public static Vector3 UpY(this Vector3 vec, float y){
		return new Vector3(vec.x, y, vec.z);
		
	}

	public static Vector3 UpZ(this Vector3 vec, float z){
		return new Vector3(vec.x, vec.y, z);
		
	}
}
