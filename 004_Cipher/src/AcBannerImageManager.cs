/*
 * Fetches banner textures with WWW and caches each one by URL: a cached URL calls back at once,
 * otherwise a coroutine downloads the image, stores it, then calls back.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// バナー画像を URL から読み込む. 読んだ画像は URL 毎に持っておく.
/// </summary>
public class AcBannerImageManager : Singleton<AcBannerImageManager>
{
	private Dictionary<string, Texture2D>	m_dictTexture = new Dictionary<string, Texture2D>();

	/// <summary>
	/// 画像を読み込んで aCallback に渡す (読めなければ渡さない)
	/// </summary>
	public void RequestBannerImage(string aUrl, Action<Texture2D> aCallback)
	{
		Texture2D tex;
		if (m_dictTexture.TryGetValue(aUrl, out tex))
		{
			aCallback(tex);
			return;
		}
		StartCoroutine(LoadImage(aUrl, aCallback));
	}

	IEnumerator LoadImage(string aUrl, Action<Texture2D> aCallback)
	{
		WWW www = new WWW(aUrl);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			LcLogger.Error("BannerImage : load error.[ " + aUrl + " ] " + www.error);
			// On error nothing is cached and the callback is never called, so a later request
			// tries the download again.
			yield break;
		}
		Texture2D tex = www.texture;
		m_dictTexture[aUrl] = tex;
		aCallback(tex);
	}
}
