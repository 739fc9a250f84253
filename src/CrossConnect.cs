/*
 * Downloads a promo list as JSON when the component wakes and caches the raw text in PlayerPrefs.
 * It turns each entry into a PromoData and keeps in avail those marked use whose sys_name differs
 * from my_sys. Each available promo's obsSprite is subscribed before any image download starts.
 * Once the number of sprites received equals avail.Count, imgAvail is set and obsImgAvail emits
 * true and completes. Image downloads start only when loadImagesFromNet is true, through
 * PromoData.Prefs.
 */
using MiniJSON;
using UniRx;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class CrossConnect : ObservableMonoBehaviour
{
	public static string _promoList = "https://promote-ellemex.example/get_promo_list/";
	public static string _promoImgs = "https://promote-ellemex.example/img/";
	public const string _downAtLeastOnce = "download atleast once";
	public const string _rawJson		 = "rawPromoJsonFromServer";
		
	public string my_sys = "robin";

	public List<PromoData> pData = new List<PromoData>();
	public List<PromoData> avail = new List<PromoData>();
	public List<PromoData> imgGot = new List<PromoData>();

	public bool imgAvail = false;
	public bool loadImagesFromNet = false;

	public Subject<bool> obsImgAvail = new Subject<bool>();
	public PromoData currentData;
	public BehaviorSubject<bool> dataStored = new BehaviorSubject<bool>(false);

	public static CrossConnect ccSingleton;
	public override void Awake () 
	{
		ccSingleton = this;
		var www = ObservableWWW.Get(_promoList)
			.Select(plist => plist);
		www.Subscribe(
			(x)=>{MakeInstance(x);},
			(Exception ex)=>{Debug.LogError("Error occured");}
			);
		base.Awake();
	}

	public PromoData GetPromo(string sys_name)
	{
		// First throws InvalidOperationException when no available promo has that sys_name, so
		// callers must pass a name present in avail.
		return avail.Where(av => av.sys_name == sys_name).First();
	}

	void ConvertToAvail()
	{
		foreach (var p in pData)
		{
			if (p.use && p.sys_name != my_sys)
			{
				avail.Add(p);
			}
		}
	}

	void MakeInstance(string rawJson)
	{
		var items = Json.Deserialize(rawJson) as List<System.Object>;
		//save the json list
		PlayerPrefs.SetString(_rawJson, rawJson);

		//let any subscriber know we have the data stored
		dataStored.OnNext(true);
		
		// dataStored already reports true at this point, before pData and avail are filled.
		foreach(var js in items)
		{
			var jsd = (Dictionary<string, object>)js;
			var p = new PromoData(jsd);
			pData.Add(p);			
		}

		ConvertToAvail();		
		int cycle = 0;

		foreach (var pp in avail)
		{
			var nPo = pp;
			pp.obsSprite.Subscribe(a =>
			{
				++cycle;
				imgGot.Add(nPo);
				// Example: with three available promos, the third sprite brings cycle to 3 and
				// fires once; with an empty avail nothing ever fires.
				if ((avail.Count - cycle) == 0)
				{
					imgAvail = true;
					obsImgAvail.OnNext(true);
					obsImgAvail.OnCompleted();
				}
			});
		}


		// When loadImagesFromNet is false no promo downloads, so obsImgAvail stays silent unless
		// sprites are pushed another way.
		avail.ForEach(po=>
		{
			if(loadImagesFromNet == false)
			{
				return;
			}
			po.Prefs();
		});
	}
}
