/*
 * Loads the dungeon event timetable master data, one event per row, and answers lookups by Id, by
 * position and by what a given facility level may enter. The record type keeps the event's dates
 * as raw strings, along with its display, ranking, rule and reward settings. Its IsRewardEvent and
 * IsRankingEvent properties classify the event. _parse builds one record per row: an empty
 * required column aborts the whole load, and a record that fails IsValidate is logged and dropped.
 * Every static accessor checks IsReady first and returns 0 or null while loading is incomplete.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class AcMasterDataDungeonOriginalTimeTableRecord : AiDataRecord
{
	public uint Id;
	public uint DispDateType;
	/// <summary>
	/// Dates are stored exactly as read. Only emptiness is checked, and no code here parses them.
	/// </summary>
	public string StartDate;
	public string EndDate;
	public uint RepeatDay;
	public uint ExtensionTime;
	public uint ResultDispDay;
	/// <summary>
	/// Minimum facility level: GetRecordListByDate keeps a record only when the caller's level is
	/// at least this value.
	/// </summary>
	public uint FacilityLevel;
	public uint DungeonId;
	public uint RankingType;
	public uint RuleType;
	public uint FloorLimit;
	public string BannerURL;
	public string RewardURL;
	public string NameKey;
	public string ConfirmTitleKey;
	public string ConfirmTextKey;
	public uint PassItemId;
	public uint PassItemCount;
	public uint RewardRankId;
	public uint RewardPointId;
	public uint SequenceId;

	/// <summary>
	/// The defaults leave Id, DungeonId, RankingType, RuleType and FloorLimit at 0 and the required
	/// strings empty. IsValidate rejects each of these, so a default record never validates.
	/// </summary>
	public AcMasterDataDungeonOriginalTimeTableRecord()
	{
		Id = 0;
		DispDateType = 0;
		StartDate = string.Empty;
		EndDate = string.Empty;
		RepeatDay = 0;
		ExtensionTime = 0;
		ResultDispDay = 0;
		FacilityLevel = 0;
		DungeonId = 0;
		RankingType = 0;
		RuleType = 0;
		FloorLimit = 0;
		BannerURL = string.Empty;
		RewardURL = string.Empty;
		NameKey = string.Empty;
		ConfirmTitleKey = string.Empty;
		ConfirmTextKey = string.Empty;
		PassItemId = 0;
		PassItemCount = 0;
		RewardRankId = 0;
		RewardPointId = 0;
		SequenceId = 0;
	}
	
	public void Clear()
	{
	}

	/// <summary>
	/// False only for RankingType 1 with an Id other than 7010, 7011 or 7012. RankingType 1 with Id
	/// 7011 gives true, RankingType 1 with Id 500 gives false, and any other RankingType gives
	/// true.
	/// </summary>
	public bool IsRewardEvent {
		get {
			if (RankingType == 1 && Id != 7010 && Id != 7011 && Id != 7012) {
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Requires IsRewardEvent and a nonzero RewardRankId. RewardRankId comes from an optional
	/// column that stays 0 when empty, so an event without it is never a ranking event.
	/// </summary>
	public bool IsRankingEvent {
		get {
			if (!IsRewardEvent) {
				return false;
			}
			if (RewardRankId == 0) {
				return false;
			}
			return true;
		}
	}

	public string Plot()
	{
		string[] aStringList = {
			Id.ToString(),
			DispDateType.ToString(),
			StartDate,
			EndDate,
			RepeatDay.ToString(),
			ExtensionTime.ToString(),
			ResultDispDay.ToString(),
			FacilityLevel.ToString(),
			DungeonId.ToString(),
			RankingType.ToString(),
			RuleType.ToString(),
			FloorLimit.ToString(),
			BannerURL,
			RewardURL,
			NameKey,
			ConfirmTitleKey,
			ConfirmTextKey,
			PassItemId.ToString(),
			PassItemCount.ToString(),
			RewardRankId.ToString(),
			RewardPointId.ToString(),
			SequenceId.ToString(),
		};

		return LcUtility.AppendStringList(aStringList, " : ");
	}

	/// <summary>
	/// Checks stop at the first failure and log that field's name. DispDateType, ExtensionTime,
	/// ResultDispDay, FacilityLevel, RewardURL, the confirm keys and the pass, reward and sequence
	/// ids are not checked here.
	/// </summary>
	public bool IsValidate()
	{
		if (!IsValidateId(Id))
		{
			Debug.LogError("Id");
			return false;
		}
		if (!IsValidateStartDate(StartDate))
		{
			Debug.LogError("StartDate");
			return false;
		}
		if (!IsValidateEndDate(EndDate))
		{
			Debug.LogError("EndDate");
			return false;
		}
		if (!IsValidateRepeatDay(RepeatDay))
		{
			Debug.LogError("RepeatDay");
			return false;
		}
		if (!IsValidateDungeonId(DungeonId))
		{
			Debug.LogError("DungeonId");
			return false;
		}
		if (!IsValidateRankingType(RankingType))
		{
			Debug.LogError("RankingType");
			return false;
		}
		if (!IsValidateRuleType(RuleType))
		{
			Debug.LogError("RuleType");
			return false;
		}
		if (!IsValidateFloorLimit(FloorLimit))
		{
			Debug.LogError("FloorLimit");
			return false;
		}
		if (!IsValidateBannerURL(BannerURL))
		{
			Debug.LogError("BannerURL");
			return false;
		}
		if (!IsValidateNameKey(NameKey))
		{
			Debug.LogError("NameKey");
			return false;
		}

		return true;
	}

	/// <summary>
	/// Only zero fails, so a row whose Id parses as 0 gets through _parse's empty test but is
	/// dropped at validation.
	/// </summary>
	public static bool IsValidateId(uint aId)
	{
		if (0 == aId)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Null and empty fail, and any other string passes whatever its format; the EndDate, BannerURL
	/// and NameKey checks follow the same rule.
	/// </summary>
	public static bool IsValidateStartDate(string aStartDate)
	{
		if (string.IsNullOrEmpty(aStartDate))
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateEndDate(string aEndDate)
	{
		if (string.IsNullOrEmpty(aEndDate))
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateRepeatDay(uint aRepeatDay)
	{
		if (0 > aRepeatDay)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateDungeonId(uint aDungeonId)
	{
		if (0 == aDungeonId)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateRankingType(uint aRankingType)
	{
		if (0 == aRankingType)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateRuleType(uint aRuleType)
	{
		if (0 == aRuleType)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateFloorLimit(uint aFloorLimit)
	{
		if (0 == aFloorLimit)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateBannerURL(string aBannerURL)
	{
		if (string.IsNullOrEmpty(aBannerURL))
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateNameKey(string aNameKey)
	{
		if (string.IsNullOrEmpty(aNameKey))
		{
			return false;
		}

		return true;
	}
}

public class AcMasterDataDungeonOriginalTimeTable : AcMasterDataBase<AcMasterDataDungeonOriginalTimeTable>, LiMasterDataCommon, LiIsReady
{
	/// <summary>
	/// constructor
	/// </summary>
	public AcMasterDataDungeonOriginalTimeTable()
		: base()
	{
	}

	/// <summary>
	/// The number of loaded records, or 0 before loading completes. Valid indexes for
	/// GetRecordByIndex are 0..Count-1.
	/// </summary>
	public static int Count {
		get{
			if(false == Instance.IsReady())
			{
				return 0;
			}

			return Instance.m_recordList.Count;
		}
	}

	/// <summary>
	/// Returns the first record with a matching Id, or null when there is none or loading is not
	/// complete.
	/// </summary>
	public static AcMasterDataDungeonOriginalTimeTableRecord GetRecord(uint aId)
	{
		if(false == Instance.IsReady())
		{
			return null;
		}
		return Instance.m_recordList.FirstOrDefault(x => x.Id == aId);
	}

	/// <summary>
	/// Indexes the list directly, so an index outside 0..Count-1 throws ArgumentOutOfRangeException
	/// rather than returning null.
	/// </summary>
	public static AcMasterDataDungeonOriginalTimeTableRecord GetRecordByIndex(int aIndex)
	{
		if(false == Instance.IsReady())
		{
			return null;
		}
		return Instance.m_recordList[aIndex];
	}

	/// <summary>
	/// Returns null while loading is incomplete and a new, possibly empty list otherwise, so
	/// callers must handle both cases. Records keep their file order.
	/// </summary>
	public static List<AcMasterDataDungeonOriginalTimeTableRecord> GetRecordListByDate(DateTime aDate, int aFacilityLevel)
	{
		if(false == Instance.IsReady())
		{
			return null;
		}

		List<AcMasterDataDungeonOriginalTimeTableRecord> l_recordList = new List<AcMasterDataDungeonOriginalTimeTableRecord>();
		int l_recordCount = Instance.m_recordList.Count;
		for(int i = 0; i < l_recordCount ; i++)
		{
			AcMasterDataDungeonOriginalTimeTableRecord l_masterData = GetRecordByIndex(i);
			// Events that AcGameUtility.IsSelectableEvent rejects are skipped before the level
			// test.
			if(false == AcGameUtility.IsSelectableEvent(l_masterData))
			{
				continue;
			}

			// The int and uint operands are compared as long. With level 3, a record needing 5 is
			// skipped and one needing 3 is kept; a negative level skips every record.
			if(aFacilityLevel < l_masterData.FacilityLevel)
			{
				continue;
			}

			l_recordList.Add(l_masterData);
		}

		return l_recordList;
	}

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	// data.
	private const string FILE_PATH = "MasterData/8bit_Param_Dungeon_Event";

	/// <summary>
	/// Replaced with a new list at the start of each _parse call, and null until the first parse.
	/// </summary>
	private List<AcMasterDataDungeonOriginalTimeTableRecord> m_recordList;

	/// <summary>
	/// Takes the resource path from a constant, whereas the reward and file-id tables look theirs
	/// up through AcMasterDataText.
	/// </summary>
	protected override string _getMasterDataName()
	{
		return FILE_PATH;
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
	/// Each row needs at least 22 columns, read in field declaration order. A shorter row throws
	/// IndexOutOfRangeException, and a non-numeric cell in a numeric column throws from uint.Parse.
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if(LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		m_recordList = new List<AcMasterDataDungeonOriginalTimeTableRecord>();

		foreach(string[] lineToken in aLineTokenList)
		{
			int index = 0;

			AcMasterDataDungeonOriginalTimeTableRecord l_record = new AcMasterDataDungeonOriginalTimeTableRecord();

			// An empty required column (Id through FloorLimit, BannerURL or NameKey) aborts the
			// whole parse with false. Records stored before the failing row stay in the list.
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.Id = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : Id");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.DispDateType = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : DispDateType");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.StartDate = lineToken[index];
			} else{
				Debug.LogError("null column : StartDate");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.EndDate = lineToken[index];
			} else{
				Debug.LogError("null column : EndDate");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.RepeatDay = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : RepeatDay");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.ExtensionTime = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : ExtensionTime");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.ResultDispDay = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : ResultDispDay");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.FacilityLevel = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : FacilityLevel");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.DungeonId = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : DungeonId");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.RankingType = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : RankingType");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.RuleType = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : RuleType");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.FloorLimit = uint.Parse(lineToken[index]);
			} else{
				Debug.LogError("null column : FloorLimit");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.BannerURL = lineToken[index];
			} else{
				Debug.LogError("null column : BannerURL");
				return false;
			}
			index++;
			// RewardURL and the columns after NameKey are optional and keep their constructor
			// defaults when empty.
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.RewardURL = lineToken[index];
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.NameKey = lineToken[index];
			} else{
				Debug.LogError("null column : NameKey");
				return false;
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.ConfirmTitleKey = lineToken[index];
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.ConfirmTextKey = lineToken[index];
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.PassItemId = uint.Parse(lineToken[index]);
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.PassItemCount = uint.Parse(lineToken[index]);
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.RewardRankId = uint.Parse(lineToken[index]);
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.RewardPointId = uint.Parse(lineToken[index]);
			}
			index++;
			if(false == string.IsNullOrEmpty(lineToken[index])){
				l_record.SequenceId = uint.Parse(lineToken[index]);
			}
			index++;

			// A row that parses but fails IsValidate, such as one with Id 0, is logged through
			// Plot and skipped, and parsing continues.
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
