/*
 * Wraps a WWW request in a coroutine-backed observable that emits one decoded Texture2D and
 * completes, or reports the request error. A cancelled subscription stops polling and emits
 * nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UniRx;
using boots;

public class DownloadImg {
  
	public static IObservable<Texture2D> GetWWW(string url){
    return Observable.FromCoroutine<Texture2D>(
		(observer, cancellationToken) => GetWWWCore(url, observer, cancellationToken));
  	}
 
	static IEnumerator GetWWWCore(string url, IObserver<Texture2D> observer, CancellationToken cancellationToken){
		using WWW www = new WWW(url);
		while (!www.isDone && !cancellationToken.IsCancellationRequested){
			yield return null;
		}
		if (cancellationToken.IsCancellationRequested){
			yield break;
		}

		if (www.error != null){
		observer.OnError(new Exception(www.error));
		}else{
		// The 4x4 size is only a placeholder, since LoadImageIntoTexture resizes the texture to
		// the downloaded image.
		var tex = new Texture2D(4, 4, TextureFormat.RGB24, false);
		www.LoadImageIntoTexture(tex);
		observer.OnNext(tex);
		observer.OnCompleted();
		}
  	}
}
