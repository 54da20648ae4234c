/*
 * Loads the quest table and serves lookups by quest number on the instance. _onStart starts the
 * asynchronous load from a path read through AcMasterDataText. _parse turns each nine-column row
 * into a record, keeps those that pass IsValidate, logs the rest and then swaps in the finished
 * list. The lookup returns null until loading is complete.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// クエスト
/// </summary>
public class AcMasterDataQuest : AcMasterDataBase<AcMasterDataQuest>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataQuestRecord> m_recordList = new List<AcMasterDataQuestRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public AcMasterDataQuestRecord GetRecordByQuestNumber(uint aQuestNumber)
	{
		if (!IsReady())
		{
			return null;
		}
		// Returns the first record with that number, or null. _parse does not reject duplicate
		// numbers, so a later duplicate is never returned.
		return m_recordList.FirstOrDefault(x => x.QuestNnmber == aQuestNumber);
	}

	// 全レコード (読み込み前は空)
	public List<AcMasterDataQuestRecord> RecordList
	{
		// Returns the live list with no readiness check. It is empty before the first parse, and a
		// reference taken earlier keeps pointing at the old list after a reload swaps it.
		get { return m_recordList; }
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_QUEST.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : QuestNnmber, CategoryId, Param, NpcId, NpcName, QuestNameKey, ExplanationKey, MessageKey, RewardId
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataQuestRecord> recordList = new List<AcMasterDataQuestRecord>();
		foreach (string[] t in aLineTokenList)
		{
			// One short row fails the whole parse with false and leaves the current list
			// untouched; rows that are complete but invalid are only skipped.
			if (t.Length < 9)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataQuestRecord record = new AcMasterDataQuestRecord();
			int j = 0;
			// Numeric cells go through uint.Parse, so an empty, negative or non-numeric cell
			// throws instead of returning false.
			record.QuestNnmber = uint.Parse(t[j++]);
			record.CategoryId = uint.Parse(t[j++]);
			record.Param = uint.Parse(t[j++]);
			record.NpcId = uint.Parse(t[j++]);
			record.NpcName = t[j++];
			record.QuestNameKey = t[j++];
			record.ExplanationKey = t[j++];
			record.MessageKey = t[j++];
			record.RewardId = uint.Parse(t[j++]);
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
