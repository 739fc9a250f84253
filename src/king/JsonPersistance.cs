using System;
using System.Collections.Generic;
using MiniJSON;
using UniRx;
using UnityEngine;
using king;


namespace king{
	public class JsonInitial : MonoBehaviour{

		void Start () {
			JsonPersistance.BeginJsonDownload(cd => {
			});
		}
	}

	public static class JsonPersistance{
		public static string _promoList = "https://promote.example/get_promo_list/";
		public static string _promoImgs = "https://promote.example/img/";
		public const string _downAtLeastOnce = "download atleast once";
		public const string _rawJson = "rawJsonFromServer";
		public static void BeginJsonDownload(Action<List<TaleData>> cb){
			IObservable<string> obs =
				ObservableWWW
				.Get(_promoList)
				.Select(plist=> plist);

			obs.Subscribe(x =>{
				RecivedJson(x, cb);
			});
		}
		static void RecivedJson(string rawJson, Action<List<TaleData>> cb){
			// The server must send a JSON array of objects; text of any other shape is dropped, and
			// the saved list stays.
			var items = Json.Deserialize(rawJson) as List<object>;
			if(items == null){
				return;
			}

			List<TaleData> list = new List<TaleData>();
			foreach(var item in items){
				list.Add(JsonToTaleData.Convert((Dictionary<string, object>)item));
			}

			// The raw text is stored once it has been read, so RetreiveSavedJson can rebuild the same
			// list offline.
			PlayerPrefs.SetString(_rawJson, rawJson);

			cb.Invoke(list);
		}
		public static List<TaleData> RetreiveSavedJson(){
			var list = new List<TaleData>();
			
			var rawJson = PlayerPrefs.GetString(JsonPersistance._rawJson);
			Debug.Log(rawJson);
			// With nothing saved yet an empty list comes back instead of a parse attempt.
			if(string.IsNullOrEmpty(rawJson)){
				return list;
			}
			var items = Json.Deserialize(rawJson) as List<object>;
			foreach(var item in items){
				list.Add(JsonToTaleData.Convert((Dictionary<string, object>)item));
			}

			return list;
		}
	}
}
