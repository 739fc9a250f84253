/*
 * Holds promo entries in two shapes: LocalPromoData, a serializable record with a ready sprite,
 * and PromoData, filled from a parsed JSON dictionary or copied from a local record. For a network
 * promo, Prefs compares the title and desc stored in PlayerPrefs, starts the image download, then
 * stores the current values. A downloaded texture becomes a sprite that is pushed on obsSprite
 * before the subject completes. The texture is also written as PNG bytes under the persistent data
 * path, named by sys_name.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.IO;
using UniRx;

[Serializable]
public class LocalPromoData
{
	public string title = string.Empty;
	public string desc = string.Empty;
	public string sys_name = string.Empty;
	public string ruTitle = string.Empty;
	public string ruDesc = string.Empty;
	public Sprite img;
	public string urlItunes = string.Empty;
	public string urlGplay = string.Empty;
	public string urlAmazon = string.Empty;
	public string urlFacebook = string.Empty;
}

[Serializable]
public class PromoData
{
	private Dictionary<string, object> dataConv;
	public string _id = string.Empty;	
	public string title = string.Empty;
	public string desc = string.Empty;
	public string sys_name = string.Empty;
	public string ruTitle = string.Empty;
	public string ruDesc = string.Empty;
	public Texture2D img;
	public Sprite spriteImg;
	public string urlItunes = string.Empty;
	public string urlGplay = string.Empty;
	public string urlAmazon = string.Empty;
	public string urlFacebook = string.Empty;
	public bool use;
	public Subject<Sprite> obsSprite = new Subject<Sprite>();
	/// <summary>
	/// Keys that are absent or hold null keep their defaults. A value of the wrong type makes the
	/// cast in GetItemString or GetItemBool throw.
	/// </summary>
	public PromoData(System.Object data)
	{
		this.dataConv = data as Dictionary<string, object>;
		GetItemString("_id", 		ref _id);
		GetItemString("title", 		ref title);
		GetItemString("desc", 		ref desc);
		GetItemString("sys_name", 	ref sys_name);
		GetItemString("ruTitle", 	ref ruTitle);
		GetItemString("ruDesc", 	ref ruDesc);
		GetItemString("urlItunes", 	ref urlItunes);
		GetItemString("urlGplay", 	ref urlGplay);
		GetItemString("urlAmazon", 	ref urlAmazon);
		GetItemString("urlFacebook",ref urlFacebook);
		GetItemBool("use",			ref use);
	}

	/// <summary>
	/// Local records are always marked use and carry their sprite directly; _id stays empty.
	/// </summary>
	public PromoData(LocalPromoData lData)
	{
		title = lData.title;
		ruTitle = lData.ruTitle;
		desc	= lData.desc;
		ruDesc  = lData.ruDesc;
		sys_name = lData.sys_name;
		spriteImg = lData.img;
		urlItunes  = lData.urlItunes;
		urlGplay   = lData.urlGplay;
		urlFacebook = lData.urlFacebook;
		urlAmazon = lData.urlAmazon;
		use = true;
	}

	public PromoData(string _sysName)
	{
		sys_name = _sysName;
		LoadFromSysName();
	}

	void GetItemString(string key, ref string target)
	{
		object it = null;
		dataConv.TryGetValue(key, out it);
		if(it != null)
		{
			target = (string)it;
		}
	}

	void GetItemBool(string key, ref bool target)
	{
		object it = null;
		dataConv.TryGetValue(key, out it);
		if (it != null)
		{
			target = (bool)it;
		}
	}

	public void Prefs()
	{
		// IsUpdated must read the stored values before the SetString calls below overwrite them.
		// Example: with the image on disk, stored title X and desc Y, and current title Z and desc
		// Y, isNew is false because only one field changed.
		isNew = (IsUpdated("title", title) && IsUpdated("desc", desc));
		DLImg();
		//save those curent values for next time
		PlayerPrefs.SetString(sys_name+"title", title);
		PlayerPrefs.SetString(sys_name+"desc", desc);
		PlayerPrefs.Save();
		Debug.Log("Prefs Hit");
	}

	bool isNew;

	bool IsUpdated(string s, string cur)
	{
		var pLast = PlayerPrefs.GetString(sys_name+s);
		//have no img stored, send cross connect item
		if (!File.Exists(ImgPath()))
		{
			return true;
		}
		//no last value stored or value unchanged
		if (pLast == string.Empty || pLast == cur)
		{
			return false;
		}
		//else
		return true;
	}

	void LoadFromSysName()
	{
	}

	void DLImg()
	{
		// Inactive promos and those without a sys_name start no download, so no sprite is pushed
		// for them from here.
		if (!use || sys_name == string.Empty)
		{
			return;
		}
		DownloadImg.GetWWW(CrossConnect._promoImgs+sys_name).Subscribe(
		x =>
		{
			// The sprite is built and published before img is assigned and saved, so obsSprite
			// subscribers run first.
			GenSprite(x);
			img = x;
			SaveImg();
			Debug.Log("got img");
		},
		xerr => 
		{
			Debug.LogError(xerr);
		});
	}

	void SaveImg()
	{
		var path = ImgPath();
		File.WriteAllBytes(path, img.EncodeToPNG());
	}

	void LoadImg()
	{
		img = LoadPNG(ImgPath());
		GenSprite(img);
	}

	void GenSprite(Texture2D x)
	{
		// The pivot sits at the texture centre. Completing right after the single value means each
		// subject delivers at most one sprite.
		spriteImg = Sprite.Create(x, new Rect(0, 0, x.width, x.height), new Vector2(0.5f, 0.5f));
		obsSprite.OnNext(spriteImg);
		obsSprite.OnCompleted();
	}
	string ImgPath()
	{
		// No file extension is added, so the file name is exactly the promo's sys_name.
		return string.Format("{0}/{1}", Application.persistentDataPath, sys_name);
	}

	public static Texture2D LoadPNG(string filePath) {
		
		Texture2D tex = null;
		
		return tex;
	}

}
