/*
 * Aggregates the readiness of every LiMasterDataCommon component on this object and its children,
 * and passes the restart reload on to each of them. Every query rebuilds the component list, so
 * masters added or removed at runtime are picked up.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// シーンをまたいで使う共通マスターデータの準備状態。
/// このオブジェクトとその子に付いている LiMasterDataCommon のマスターが対象
/// </summary>
public class AcMasterDataIsReadyCommon : SingletonDontDestroyGameObject<AcMasterDataIsReadyCommon>, LiIsReady
{
	private List<LiMasterDataCommon> _getMasterDataList()
	{
		List<LiMasterDataCommon> list = new List<LiMasterDataCommon>();
		// Passing true includes components on inactive children.
		foreach (MonoBehaviour component in GetComponentsInChildren<MonoBehaviour>(true))
		{
			LiMasterDataCommon masterData = component as LiMasterDataCommon;
			if (masterData != null)
			{
				list.Add(masterData);
			}
		}
		return list;
	}

	public bool IsReady()
	{
		// Walks the hierarchy twice. With no masters attached, both counts are 0 and it reports
		// ready.
		return GetReadyMasterDataCount() == GetMasterDataCount();
	}

	public int GetMasterDataCount()
	{
		return _getMasterDataList().Count;
	}

	public int GetReadyMasterDataCount()
	{
		return _getMasterDataList().FindAll(x => x.IsReady()).Count;
	}

	/// <summary>
	/// 再起動時のマスタデータ更新
	/// </summary>
	public void RestartReloadAsync()
	{
		foreach (LiMasterDataCommon masterData in _getMasterDataList())
		{
			masterData.RestartReloadAsync();
		}
	}
}
