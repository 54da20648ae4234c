/*
 * Loads the names offered at random during character creation into m_nameList. _onStart starts the
 * load, and _parse fills a new list from the first cell of each row.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// キャラクター作成のランダムな名前
/// </summary>
public class AcMasterDataRandomName : AcMasterDataBase<AcMasterDataRandomName>, LiMasterDataCommon, LiIsReady
{
	private List<string> m_nameList = new List<string>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_RANDOM_NAME.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Name
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<string> nameList = new List<string>();
		foreach (string[] t in aLineTokenList)
		{
			// Unlike the record tables, a single empty name fails the whole parse, and the names
			// already loaded stay in place.
			if (t.Length < 1 || string.IsNullOrEmpty(t[0]))
			{
				Debug.LogError("null column : Name");
				return false;
			}
			nameList.Add(t[0]);
		}
		// Replaced only after every row has passed.
		m_nameList = nameList;
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
