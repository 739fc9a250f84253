/*
 * Caches promo images per system name as PNG files under persistentDataPath, and keeps each saved
 * version in PlayerPrefs. GetImg serves the file when the stored version matches and the file
 * exists. Otherwise it downloads the image, hands the sprite to the callback, and then saves the
 * file and the version. Download errors are only logged, so the callback is not called in that
 * case.
 */
using System;
using UnityEngine;
using UniRx;
using System.IO;

namespace king{
	public class ImagePersitance{
		const string imgPref = "Image Version Saved";
		public static void GetImg(string sys_name, long version, Action<Sprite> cb){
			var savedVer = PlayerPrefs.GetInt(imgPref + sys_name, -1);

			// A value of -1 means the name was never saved, and the long version is compared after
			// casting it to int.
			if(savedVer != -1 && savedVer == (int)version && ImageExists(sys_name)){
				cb.Invoke(LoadImg(sys_name));
			}else{
				DLImg(sys_name, (int)version, cb);
			}

		}
		public static int SavedVer(string sys_name){
			return PlayerPrefs.GetInt(imgPref + sys_name, -1);
		}
		public static bool ImageExists(string sys_name){
			return System.IO.File.Exists( ImgPath( sys_name ) );
		}
		static void DLImg(string sys_name, int version, Action<Sprite> cb){
			var url = JsonPersistance._promoImgs + sys_name;
			DownloadImg.GetWWW(url).Subscribe(x => {
							
				cb.Invoke(GenSprite(x));
				// SaveImg runs after the callback, so the caller gets the sprite even if writing
				// the file fails.
				SaveImg(x, sys_name, version);
			}, xerr => {
				Debug.Log(xerr);
			});
		}
		public static void SaveImg(Texture2D img, string sys_name, int version){
			var png = img.EncodeToPNG();
			var path = ImgPath(sys_name);
			System.IO.File.WriteAllBytes(path, png);
			PlayerPrefs.SetInt(imgPref + sys_name, version);
			PlayerPrefs.Save();
		}
		public static Sprite LoadImg(string sys_name){
			var path = ImgPath(sys_name);
			var t = LoadPNG(path);
			return GenSprite(t);
		}
		static Sprite GenSprite(Texture2D x){
			return Sprite.Create(x, new Rect(0.0f, 0.0f, x.width, x.height), new Vector2(0.5f, 0.5f));
		}
		static string ImgPath(string sys_name){
			return string.Format("{0}/{1}", 
			                     Application.persistentDataPath, sys_name);
		}
		public static Texture2D LoadPNG(string filePath) {
			Texture2D tex = null;
			if(File.Exists(filePath)){
				var fileData = File.ReadAllBytes(filePath);
				tex = new Texture2D(4, 4, TextureFormat.RGB24, false);
				tex.LoadImage(fileData); 
			}
			return tex;
		}
	}
}
