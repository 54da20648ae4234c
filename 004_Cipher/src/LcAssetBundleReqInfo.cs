/*
 * Copies a bundle's info and adds a completion callback plus LoadObj, which starts null and is
 * filled by LcAssetBundleConnector unless it runs download-only.
 */
using UnityEngine;

/// <summary>
/// アセットバンドルのロード要求。ロードしたアセットと完了時のコールバックを持つ
/// </summary>
public class LcAssetBundleReqInfo : LcAssetBundleInfo
{
	public System.Action<Object> LoadCompletedCallback { get; private set; }
	public Object LoadObj { get; set; }

	public LcAssetBundleReqInfo(LcAssetBundleInfo aInfo, System.Action<Object> aCallback)
		: base(aInfo.FileName, aInfo.AssetName, aInfo.Version, aInfo.Common, aInfo.Depend)
	{
		LoadCompletedCallback = aCallback;
		LoadObj = null;
	}
}
