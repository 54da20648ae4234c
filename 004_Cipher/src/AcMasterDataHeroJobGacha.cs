/*
 * Loads the job gacha table and answers which gachas are open at a given time. Each row of seven
 * tokens becomes a record; invalid ones are logged and dropped, and the list is replaced after the
 * whole pass. GetRecordListByDate filters the list with AcGameUtility.IsAvailableGacha, and
 * GetFreeRecordByDate builds on it to pick a free gacha.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ジョブガチャ
/// </summary>
public class AcMasterDataHeroJobGacha : AcMasterDataBase<AcMasterDataHeroJobGacha>, LiMasterDataCommon, LiIsReady
{
	/// <summary>
	/// PriceType value that marks a free gacha.
	/// </summary>
	private const uint PRICE_TYPE_FREE = 1;

	private List<AcMasterDataHeroJobGachaRecord> m_recordList = new List<AcMasterDataHeroJobGachaRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	/// <summary>
	/// aDate に開催中のガチャ
	/// </summary>
	public static AcMasterDataHeroJobGachaRecord[] GetRecordListByDate(DateTime aDate)
	{
		if (!Singleton<AcMasterDataHeroJobGacha>.Instance.IsReady())
		{
			// Returns an empty array instead of null, so callers can iterate without a check.
			return new AcMasterDataHeroJobGachaRecord[0];
		}
		return Singleton<AcMasterDataHeroJobGacha>.Instance.m_recordList.FindAll(x => AcGameUtility.IsAvailableGacha(x, aDate)).ToArray();
	}

	/// <summary>
	/// aDate に開催中の無料ガチャ (無ければ null)
	/// </summary>
	public static AcMasterDataHeroJobGachaRecord GetFreeRecordByDate(DateTime aDate)
	{
		// When several free gachas are open at once, the first in file order is returned.
		foreach (AcMasterDataHeroJobGachaRecord record in GetRecordListByDate(aDate))
		{
			if (record.PriceType == PRICE_TYPE_FREE)
			{
				return record;
			}
		}
		return null;
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_HERO_JOB_GACHA.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Id, PriceType, Price, BannerUrl, StartDate, EndDate, RepeatDay
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataHeroJobGachaRecord> recordList = new List<AcMasterDataHeroJobGachaRecord>();
		foreach (string[] t in aLineTokenList)
		{
			if (t.Length < 7)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataHeroJobGachaRecord record = new AcMasterDataHeroJobGachaRecord();
			int j = 0;
			record.Id = uint.Parse(t[j++]);
			record.PriceType = uint.Parse(t[j++]);
			record.Price = uint.Parse(t[j++]);
			record.BannerUrl = t[j++];
			// Dates are kept as raw strings; this parser does not check their format.
			record.StartDate = t[j++];
			record.EndDate = t[j++];
			record.RepeatDay = uint.Parse(t[j++]);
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
