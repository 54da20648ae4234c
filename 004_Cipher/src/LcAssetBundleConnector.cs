/*
 * Fetches one asset bundle through Unity's cache, takes the requested asset out of it, then calls
 * the callback and destroys its own GameObject. Run stores the request and starts Connect. A
 * failed fetch shows an error dialog through the loader, waits until that dialog ends, and then
 * retries the same URL, for as many attempts as it takes.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// アセットバンドル1件の通信。ダウンロード(キャッシュ)してアセットを取り出し、終わったら自身を破棄する
/// </summary>
public class LcAssetBundleConnector : MonoBehaviour
{
	private string m_url;
	private LcAssetBundleReqInfo m_reqInfo;
	private System.Action<LcAssetBundleReqInfo> m_callback;
	private bool m_downLoadOnly;

	public void Run(string aUrl, LcAssetBundleReqInfo aReqInfo, System.Action<LcAssetBundleReqInfo> aCallback, bool aDownLoadOnly = false)
	{
		m_url = aUrl;
		m_reqInfo = aReqInfo;
		m_callback = aCallback;
		m_downLoadOnly = aDownLoadOnly;
		StartCoroutine(Connect());
	}

	private IEnumerator Connect()
	{
		while (true)
		{
			// Version is the cache version: a cached copy with the same URL and version is reused
			// instead of downloaded.
			WWW www = WWW.LoadFromCacheOrDownload(m_url, m_reqInfo.Version);
			yield return www;

			if (string.IsNullOrEmpty(www.error) && www.assetBundle != null)
			{
				AssetBundle assetBundle = www.assetBundle;
				if (!m_downLoadOnly)
				{
					m_reqInfo.LoadObj = ConvertTextAsset(assetBundle.Load(m_reqInfo.AssetName));
				}
				// Unload(false) frees the bundle but keeps the asset already loaded into LoadObj.
				assetBundle.Unload(false);
				www.Dispose();
				break;
			}

			// 通信エラー : ダイアログで応答を待ってからリトライする
			LcLogger.Error("[LcAssetBundleConnector] " + m_url + " : " + www.error);
			www.Dispose();
			LcAssetBundleLoader.Instance.ErrorNotification(
				AcMasterDataText.GetText("TX_ERROR_CONNECTION_TITLE"),
				AcMasterDataText.GetText("TX_ERROR_CONNECTION_TEXT"),
				0);
			while (LcAssetBundleLoader.Instance.IsErrorProc())
			{
				yield return null;
			}
		}

		if (m_callback != null)
		{
			m_callback(m_reqInfo);
		}
		Destroy(gameObject);
	}

	/// <summary>
	/// テキストは暗号化されているので復号して AcTextAsset にする
	/// </summary>
	private Object ConvertTextAsset(Object aObj)
	{
		// Anything that is not a TextAsset, null included, is returned unchanged.
		TextAsset textAsset = aObj as TextAsset;
		if (textAsset == null)
		{
			return aObj;
		}
		AcTextAsset acTextAsset = ScriptableObject.CreateInstance<AcTextAsset>();
		acTextAsset.SetDecryptText(textAsset.text);
		return acTextAsset;
	}
}
