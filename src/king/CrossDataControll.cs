/*
 * Loads the saved tale list and adds an empty image entry for any tale that lacks one. It then
 * requests each tale's image asynchronously and pairs tales with sprites in dComplete, keyed by
 * sys_name. The query methods filter dComplete by use, tag or kingdom. The translation helpers map
 * between English and Russian text according to the language pushed by LanguageEvents. The static
 * instance is cleared when the scene-select destroy signal fires.
 */
using System.Collections.Generic;
using BaseResourceManager;
using System;
using UniRx;
using UnityEngine;
using MiniJSON;

namespace king
{
	[Serializable]
	public struct CompleteTale
	{
		/// <summary>
		/// Tale and sprite are fixed at construction, so a changed image needs a new CompleteTale.
		/// </summary>
		public readonly TaleData tale;
		public readonly Sprite image;

		public CompleteTale(TaleData _tale, Sprite _img)
		{
			this.tale = _tale;
			this.image = _img;
		}
	}

	public class CrossDataControll : MonoBehaviour
	{
		public static CrossDataControll instance;
		public boots.Lang language;
		public List<TaleData> taleList = new List<TaleData>();
		public List<PersistedImage> persistedImages = new List<PersistedImage>();

		public List<TransValues> translatedValues = new List<TransValues>();
		Dictionary<TaleData.Kingdom, Tuple<string, string>> kingdomTrans  = new Dictionary<TaleData.Kingdom, Tuple<string, string>>();
		private Dictionary<string, TaleData> dTales = new Dictionary<string, TaleData>();
		private Dictionary<string, Sprite> dImages = new Dictionary<string, Sprite>();
		private Dictionary<string, CompleteTale> dComplete = new Dictionary<string, CompleteTale>();

		public Dictionary<TaleData.Kingdom, Tuple<string, string>> tranlsatedKdoms
		{
			get
			{
				// Built lazily on first access; later reads reuse the filled map.
				if (kingdomTrans.Count == 0)
					BuildKdomTrans();
				return kingdomTrans;
			}
		}
		
		public static TransValues kingdomOf
		{
			// Each read returns a fresh TransValues with both language strings set.
			get{return new TransValues()
			{
				engValue = "Kingdom of",
				rusValue = "Королевство",
			};}
		}
		private List<string> tagsAvailable = new List<string>();

		# region init

		# region unity
		void Awake()
		{
			instance = this;
			// EnsurePerImgHasSys must run before BuildCompleTaleList, because dImages[tale.Key]
			// throws for any tale without a persisted image entry.
			taleList = JsonPersistance.RetreiveSavedJson();
			EnsurePerImgHasSys();
			LoadImages();
			BuildCompleTaleList();
			LanguageEvents.instance.usingLang
				.Subscribe(lang=>{
					language = lang;			
				}).DisposeWith(gameObject);

			boots.SceneSelectScreenView.destroyWithScene.Subscribe(_=>
			{
				DoDestroy();
			}).DisposeWith(gameObject);
		}

		void DoDestroy()
		{
			instance = null;
		}
		# endregion

		void BuildKdomTrans()
		{
			//prep kingdom string values
			kingdomTrans.Add(TaleData.Kingdom.GreatFeats, new Tuple<string, string>("Great Feats","Побед") );
			kingdomTrans.Add(TaleData.Kingdom.Heart, new Tuple<string, string>("Heart","Доброты"));
			kingdomTrans.Add(TaleData.Kingdom.Commitment, new Tuple<string, string>("Commitment","Ответственности"));
		}

		public void PullUpdatedData()
		{
			// Runs the same rebuild sequence as Awake once the download callback supplies the new
			// list.
			JsonPersistance.BeginJsonDownload(lst=>
			{
				taleList = lst;
				EnsurePerImgHasSys();
				LoadImages();
				BuildCompleTaleList();
			});
		}

		public string GetKingdomText(TaleData.Kingdom kdom)
		{
			// Any language other than English gets the Russian text in Item2; a kingdom missing
			// from the map throws KeyNotFoundException.
			if (language == boots.Lang.English)
			{
				return tranlsatedKdoms[kdom].Item1;
			}
			else
			{
				return tranlsatedKdoms[kdom].Item2;
			}
		}

		public void EnsurePerImgHasSys()
		{
			var sysNames = new List<string>();
			foreach (var p in persistedImages)
			{
				sysNames.Add(p.sys_name);
			}

			// Existing entries are kept, including those for tales no longer in the list; new ones
			// start with no image.
			foreach (var td in taleList)
			{
				if(!sysNames.Contains(td.sys_name))
				{
					var pi = new PersistedImage();
					pi.sys_name = td.sys_name;
					persistedImages.Add(pi);
				}
			}
		}

		void BuildCompleTaleList()
		{
			dTales.Clear();
			dImages.Clear();
			dComplete.Clear();
			//prep the dictionaries
			foreach (var tale in taleList)
			{
				// Dictionary.Add throws on a duplicate sys_name, so each tale and each persisted
				// image must be unique by name.
				dTales.Add(tale.sys_name, tale);
			}

			foreach (var per in persistedImages)
			{
				dImages.Add(per.sys_name, per.image);
			}

			foreach (var tale in dTales)
			{
				var ct = new CompleteTale(tale.Value, dImages[tale.Key]);
				dComplete.Add(tale.Key, ct);
			}

			// Only dComplete survives; the two helper maps are emptied. Example: tales a and b
			// with images a and b produce two entries, and each entry is replaced whenever its
			// image callback rebuilds.
			dTales.Clear();
			dImages.Clear();
		}
		# endregion

		public void InitTransList()
		{
			List<string> tagList = GenerateTagList();
			translatedValues.Clear();

			foreach (var tag in tagList)
			{
				// Only engValue is filled from the tags; rusValue keeps its default.
				TransValues tv = new TransValues();
				tv.engValue = tag;
				translatedValues.Add(tv);
			}
		}

		public List<string> GenerateTagList()
		{
			List<string> tags = new List<string>();
			foreach (var tale in taleList)
			{
				if (tale.tagList == null)
				{
					continue;
				}
				foreach (var tag in tale.tagList)
				{
					// Keeps the first occurrence of each tag in order. Example: tales tagged [x,
					// y] and [y, z] yield x, y, z. Tales with a null tagList are skipped.
					if (!tags.Contains(tag))
					{
						tags.Add(tag);
					}
				}
			}
			return tags;
		}
		
		public List<CompleteTale> RequestDataList(string tag)
		{
			List<CompleteTale> result = new List<CompleteTale>();
			// Russian input is mapped back to English first, because tale tags hold the English
			// values.
			string tagTrans = TranslateTag(tag);

			MonoBehaviour.print(tagTrans);

			foreach (var complete in dComplete)
			{
				if (!complete.Value.tale.use)
				{
					continue;
				}
				if(complete.Value.tale.tagList == null)
				{
					continue;
				}
				// If translation found nothing, tagTrans is empty and only a tale with an empty
				// tag matches.
				if (complete.Value.tale.tagList.Contains(tagTrans))
				{
					result.Add(complete.Value);
				}
			}

			return result;
		}

		string TranslateTag(string rus)
		{
			if (language == boots.Lang.English)
			{
				return rus;
			}

			// Returns the English value of the first entry whose rusValue matches, or an empty
			// string when none does.
			foreach (var tv in translatedValues)
			{
				if(tv.rusValue == rus)
				{
					return tv.engValue;
				}
			}
			return string.Empty;
		}

		public List<CompleteTale> RequestUnFiltered()
		{
			List<CompleteTale> result = new List<CompleteTale>();

			foreach (var complete in dComplete)
			{
				// Tales marked use false are left out here and in the other query methods.
				if (!complete.Value.tale.use)
				{
					continue;
				}
				result.Add(complete.Value);
			}

			return result;
		}

		public List<CompleteTale> RequestKingDataList(TaleData.Kingdom kingdom)
		{
			List<CompleteTale> result = new List<CompleteTale>();
			
			foreach (var complete in dComplete)
			{
				if (!complete.Value.tale.use)
				{
					continue;
				}
				if(complete.Value.tale.kingdom == kingdom)
				{
					result.Add(complete.Value);
				}
			}
			
			return result;
		}

		public string TranslateString(string eng)
		{
			if (language == boots.Lang.English)
			{
				return eng;
			}
			else if(language == boots.Lang.Russian)
			{
				// Languages other than English and Russian fall through to an empty string, as
				// does an unmatched Russian lookup.
				foreach (var tv in translatedValues)
				{
					if (tv.engValue == eng)
					{
						return tv.rusValue;
					}
				}
			}
			return string.Empty;
		}

		void UpdateImage(string sys, Sprite sp)
		{
			int atIndex = 0;
			for (int i = 0; i < persistedImages.Count; i++)
			{
				PersistedImage _pi = persistedImages[i];
				if(_pi.sys_name == sys)
				{
					atIndex = i;
					break;
				}
			}
			// A new PersistedImage replaces the list element at the found index.
			PersistedImage it = new PersistedImage();
			it.image = sp;
			it.sys_name = sys;
			persistedImages[atIndex] = it;
		}

		public void LoadImages()
		{
			foreach (var tale in taleList)
			{
				// The image arrives by callback, possibly after BuildCompleTaleList has already
				// run, so the list is built again with it.
				ImagePersitance.GetImg(tale.sys_name, tale.imgVer, spr=>
				                       {
					UpdateImage(tale.sys_name, spr);
					BuildCompleTaleList();
				});
			}
		}

		public static void CheckImages()
		{
			// Static and independent of instance. It downloads the list and requests the image of
			// each tale marked use, only logging the title when the image arrives.
			JsonPersistance.BeginJsonDownload(lst=>
			                                       {
				foreach (var t in lst)
				{
					if(t.use)
					{
						ImagePersitance.GetImg(t.sys_name, t.imgVer, sp=>
						                       {
							Debug.Log("Img:" + t.title);
						});
						
					}
				}
			});
		}
	}
}
