/*
 * Loads reward records and looks them up by Id once loading is complete. _parse reads seven
 * numeric columns per row, keeps rows that pass IsValidate, logs the rest and swaps in the new
 * list at the end.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 報酬
/// </summary>
public class AcMasterDataReward : AcMasterDataBase<AcMasterDataReward>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataRewardRecord> m_recordList = new List<AcMasterDataRewardRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public AcMasterDataRewardRecord GetRecord(uint aId)
	{
		if (!IsReady())
		{
			return null;
		}
		// Null when the table is not ready or no record has this Id; with duplicate Ids the
		// earliest row wins.
		return m_recordList.FirstOrDefault(x => x.Id == aId);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_REWARD.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Id, TypeId, ItemId, ItemCount, GoldCount, GemCount, StaminaCount
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataRewardRecord> recordList = new List<AcMasterDataRewardRecord>();
		foreach (string[] t in aLineTokenList)
		{
			// A row shorter than seven cells aborts the parse with false and keeps the previous
			// list.
			if (t.Length < 7)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataRewardRecord record = new AcMasterDataRewardRecord();
			int j = 0;
			// All seven cells must be unsigned integers, even in unused columns; uint.Parse throws
			// on a blank or bad cell.
			record.Id = uint.Parse(t[j++]);
			record.TypeId = uint.Parse(t[j++]);
			record.ItemId = uint.Parse(t[j++]);
			record.ItemCount = uint.Parse(t[j++]);
			record.GoldCount = uint.Parse(t[j++]);
			record.GemCount = uint.Parse(t[j++]);
			record.StaminaCount = uint.Parse(t[j++]);
			if (record.IsValidate())
			{
				recordList.Add(record);
			}
			else
			{
				Debug.Log(record.Plot());
			}
		}
		m_recordList = recordList;
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
