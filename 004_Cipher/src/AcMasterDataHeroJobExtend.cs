/*
 * Loads the sub-ability table, which names its file with a fixed resource path instead of a
 * text-table lookup, and maps each job Id to two ability types. Rows need three numeric tokens.
 * Rows whose JobId is 0 are logged and dropped, and the list is replaced only after a full pass.
 * GetRecord looks a job up once loading is complete.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// ジョブのサブアビリティ
/// </summary>
public class AcMasterDataHeroJobExtend : AcMasterDataBase<AcMasterDataHeroJobExtend>, LiMasterDataCommon, LiIsReady
{
	/// <summary>
	/// Returned as is by _getMasterDataName, so this master does not go through AcMasterDataText.
	/// </summary>
	private const string FILE_PATH = "MasterData/8bit_Param_HeroJobExtend";

	private List<AcMasterDataHeroJobExtendRecord> m_recordList = new List<AcMasterDataHeroJobExtendRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	protected override string _getMasterDataName()
	{
		return FILE_PATH;
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : JobId, AbilityType_00, AbilityType_01
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataHeroJobExtendRecord> recordList = new List<AcMasterDataHeroJobExtendRecord>();
		foreach (string[] t in aLineTokenList)
		{
			// A short row aborts the parse without touching the current list.
			if (t.Length < 3)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataHeroJobExtendRecord record = new AcMasterDataHeroJobExtendRecord();
			record.JobId = uint.Parse(t[0]);
			record.AbilityType_00 = uint.Parse(t[1]);
			record.AbilityType_01 = uint.Parse(t[2]);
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

	public static AcMasterDataHeroJobExtendRecord GetRecord(uint aJobId)
	{
		if (!Singleton<AcMasterDataHeroJobExtend>.Instance.IsReady())
		{
			return null;
		}
		// Returns null for an unknown job as well as before loading. When JobIds repeat, the first
		// match wins.
		return Singleton<AcMasterDataHeroJobExtend>.Instance.m_recordList.FirstOrDefault(x => x.JobId == aJobId);
	}
}
