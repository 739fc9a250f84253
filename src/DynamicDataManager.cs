/*
 * Awake stores this component as instance, and GetData fetches the CrossConnect promo for its
 * systemKey.
 */
using UnityEngine;

public class DynamicDataManager : MonoBehaviour {


	public string systemKey;
	public static DynamicDataManager instance;
	// Use this for initialization
	void Awake () {
		instance = this;

	}


	public static PromoData GetData()
	{
		return CrossConnect.ccSingleton.GetPromo (instance.systemKey);
	}
}
