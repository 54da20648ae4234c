/*
 * Loads the dungeon reward master data into an in-memory list, where one reward Id owns a list of
 * score ranges, and serves lookups by Id once loading is complete. _parse walks the rows in order
 * and carries the record it is currently building. A row with an Id starts a new record, and every
 * row adds one score range to the current record. A record is validated and stored only when the
 * next Id appears or the rows end; an invalid record is logged through Plot and dropped.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AcMasterDataDungeonOriginalRewardRecord : AiDataRecord
{
	public uint Id;
	public List<AcMasterDataDungeonOriginalRewardRecordRange> RangeList;

	public AcMasterDataDungeonOriginalRewardRecord()
	{
		Id = 0;
		RangeList = new List<AcMasterDataDungeonOriginalRewardRecordRange>();
	}

	public void Clear()
	{
	}

	public string Plot()
	{
		string[] aStringList = {
			Id.ToString(),
			AcMasterDataDungeonOriginalRewardRecordRange.PlotList(RangeList),
		};

		return LcUtility.AppendStringList(aStringList, " : ");
	}

	public bool IsValidate()
	{
		if (!IsValidateId(Id))
		{
			Debug.LogError("Id");
			return false;
		}
		if (!AcMasterDataDungeonOriginalRewardRecordRange.IsValidateList(RangeList))
		{
			Debug.LogError("RangeList");
			return false;
		}

		return true;
	}

	public static bool IsValidateId(uint aId)
	{
		if (0 == aId)
		{
			return false;
		}

		return true;
	}
}

public class AcMasterDataDungeonOriginalReward : AcMasterDataBase<AcMasterDataDungeonOriginalReward>, LiMasterDataCommon, LiIsReady
{
	/// <summary>
	/// constructor
	/// </summary>
	public AcMasterDataDungeonOriginalReward()
		: base()
	{
	}

	/// <summary>
	/// True only after the base load state reaches COMPLETE; before that, GetRecord returns null.
	/// </summary>
	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	// data.

	private List<AcMasterDataDungeonOriginalRewardRecord> m_recordList;

	/// <summary>
	/// Returns the first record whose Id matches, or null when none matches or loading is not
	/// complete.
	/// </summary>
	public static AcMasterDataDungeonOriginalRewardRecord GetRecord(uint aId)
	{
		if(false == Instance.IsReady())
		{
			return null;
		}
		return Instance.m_recordList.FirstOrDefault(x => x.Id == aId);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_DG_REWARD.ToString());
	}

	protected override void _clear()
	{
		base._clear();
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// Returns false and stops at once if the input is empty, if the first row has no Id, or if any
	/// row lacks ScoreStart or ScoreEnd. Records already added to m_recordList by then stay in it.
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if(LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		m_recordList = new List<AcMasterDataDungeonOriginalRewardRecord>();
		AcMasterDataDungeonOriginalRewardRecord l_record = null;

		// Each row needs at least nine columns: Id, two score bounds, five reward ids and
		// RoundStep. A shorter array throws IndexOutOfRangeException, and a non-numeric cell
		// throws from Parse.
		foreach(string[] lineToken in aLineTokenList)
		{
			int index = 0;

			if(false == string.IsNullOrEmpty(lineToken[index]))
			{
				// Closes the previous record before starting a new one: it is stored if valid,
				// otherwise its values are logged and it is dropped.
				if (null != l_record)
				{
					if (l_record.IsValidate())
					{
						m_recordList.Add(l_record);
					}
					else
					{
						Debug.Log(l_record.Plot());
					}
				}

				l_record = new AcMasterDataDungeonOriginalRewardRecord();

				l_record.Id = uint.Parse(lineToken[index]);
			}
			else if (null == l_record)
			{
				Debug.LogError("null column : Id");
				return false;
			}
			index++;

			// Every row, with or without an Id, adds exactly one range. For rows '1,0,100,…',
			// ',101,200,…' and '2,0,50,…', record 1 gets two ranges and record 2 gets one.
			AcMasterDataDungeonOriginalRewardRecordRange l_rangeRecord = new AcMasterDataDungeonOriginalRewardRecordRange();

			if (false == string.IsNullOrEmpty(lineToken[index])) {
				l_rangeRecord.ScoreStart = int.Parse(lineToken[index]);
			} else {
				Debug.LogError("null column : ScoreStart");
				return false;
			}
			index++;
			if (false == string.IsNullOrEmpty(lineToken[index])) {
				l_rangeRecord.ScoreEnd = int.Parse(lineToken[index]);
			} else {
				Debug.LogError("null column : ScoreEnd");
				return false;
			}
			index++;
			// The five reward ids are optional and stay 0 when their column is empty.
			if (false == string.IsNullOrEmpty(lineToken[index])) {
				l_rangeRecord.RewardId1 = int.Parse(lineToken[index]);
			}
			index++;
			if (false == string.IsNullOrEmpty(lineToken[index])) {
				l_rangeRecord.RewardId2 = int.Parse(lineToken[index]);
			}
			index++;
			if (false == string.IsNullOrEmpty(lineToken[index])) {
				l_rangeRecord.RewardId3 = int.Parse(lineToken[index]);
			}
			index++;
			if (false == string.IsNullOrEmpty(lineToken[index])) {
				l_rangeRecord.RewardId4 = int.Parse(lineToken[index]);
			}
			index++;
			if (false == string.IsNullOrEmpty(lineToken[index])) {
				l_rangeRecord.RewardId5 = int.Parse(lineToken[index]);
			}
			index++;
			// An empty RoundStep only logs a warning and stores 0, whereas an empty score bound
			// aborts the parse.
			if (false == string.IsNullOrEmpty(lineToken[index])) {
				l_rangeRecord.RoundStep = int.Parse(lineToken[index]);
			} else {
				Debug.LogWarning("null column : RoundStep");
				l_rangeRecord.RoundStep = 0;
			}
			index++;

			l_record.RangeList.Add(l_rangeRecord);
		}

		// The last record has no following Id row to close it, so it is validated and stored here.
		if(null != l_record)
		{
			if(l_record.IsValidate())
			{
				m_recordList.Add(l_record);
			}
			else
			{
				Debug.Log(l_record.Plot());
			}
		}

		return true;
	}

	/// <summary>
	/// Exposes the inherited RestartReloadAsync through the LiMasterDataCommon interface.
	/// </summary>
	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
