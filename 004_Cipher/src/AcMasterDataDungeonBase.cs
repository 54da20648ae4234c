/*
 * Holds dungeon floor-range settings: each record covers StartFloorId to EndFloorId and carries a
 * difficulty plus lists of floor forms, monsters, items and gimmicks. One record may span several
 * rows. A row with a value in its first column opens a new record, and following rows with that
 * column empty only add list entries to it. _parse, called from the base loader's worker thread,
 * assembles these records into m_recordList. The static GetRecord overloads look records up by
 * floor once IsReady reports COMPLETE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using UnityEngine;

public class AcMasterDataDungeonBaseRecord : AiDataRecord
{
	public uint StartFloorId;
	public uint EndFloorId;
	public float JobExpRatio;
	public AcMasterDataDungeonRecordDifficulty Difficulty;
	public List<AcMasterDataDungeonBaseRecordForm> FormList;
	public List<AcMasterDataDungeonRecordMonster> MonsterList;
	public List<AcMasterDataDungeonRecordItem> ItemList;
	public List<AcMasterDataDungeonRecordGimmick> GimmickList;

	/// <summary>
	/// JobExpRatio defaults to 1.0 and the lists start empty. A record must gain at least one form
	/// during parsing, or IsValidate rejects it.
	/// </summary>
	public AcMasterDataDungeonBaseRecord()
	{
		this.StartFloorId = 0;
		this.EndFloorId = 0;
		this.JobExpRatio = 1.0f;
		this.Difficulty = new AcMasterDataDungeonRecordDifficulty();
		this.FormList = new List<AcMasterDataDungeonBaseRecordForm>();
		this.MonsterList = new List<AcMasterDataDungeonRecordMonster>();
		this.ItemList = new List<AcMasterDataDungeonRecordItem>();
		this.GimmickList = new List<AcMasterDataDungeonRecordGimmick>();
	}

	public void Clear()
	{
		//no code.
	}

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			this.StartFloorId.ToString(),
			this.EndFloorId.ToString(),
			this.JobExpRatio.ToString(),
			this.Difficulty.Plot(),
			AcMasterDataDungeonBaseRecordForm.PlotList(this.FormList),
			AcMasterDataDungeonRecordMonster.PlotList(this.MonsterList),
			AcMasterDataDungeonRecordItem.PlotList(this.ItemList),
			AcMasterDataDungeonRecordGimmick.PlotList(this.GimmickList),
		}
		,
		" : ");
	}

	/// <summary>
	/// Checks the parts in order and logs only the first one that fails. FormList must be
	/// non-empty, because the form list check rejects an empty list. JobExpRatio is never checked.
	/// </summary>
	public bool IsValidate()
	{
		if (!IsValidateStartFloorId(this.StartFloorId))
		{
			Debug.LogError("StartFloorId");
			return false;
		}
		if (!IsValidateEndFloorId(this.EndFloorId))
		{
			Debug.LogError("EndFloorId");
			return false;
		}

		if(false == this.Difficulty.IsValidate()) 
		{
			Debug.LogError("Difficulty");
			return false;
		}
		if(false == AcMasterDataDungeonBaseRecordForm.IsValidateList(this.FormList))
		{
			Debug.LogError("FormList");
			return false;
		}
		if(false == AcMasterDataDungeonRecordMonster.IsValidateList(this.MonsterList))
		{
			Debug.LogError("MonsterList");
			return false;
		}
		if(false == AcMasterDataDungeonRecordItem.IsValidateList(this.ItemList))
		{
			Debug.LogError("ItemList");
			return false;
		}
		if(false == AcMasterDataDungeonRecordGimmick.IsValidateList(this.GimmickList))
		{
			Debug.LogError("GimmickList");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Because the value is a uint, the lower test only rejects 0, so the accepted range is 1 to
	/// 999999999.
	/// </summary>
	public static bool IsValidateStartFloorId(uint aStartFloorId)
	{
		if (aStartFloorId <= 0) return false;
		if (aStartFloorId > 999999999) return false;
		return true;
	}

	public static bool IsValidateEndFloorId(uint aEndFloorId)
	{
		if (aEndFloorId <= 0) return false;
		if (aEndFloorId > 999999999) return false;
		return true;
	}
}


public class AcMasterDataDungeonBase : AcMasterDataBase<AcMasterDataDungeonBase>
	, LiMasterDataCommon
	, LiIsReady
{
	private List<AcMasterDataDungeonBaseRecord> m_recordList;



	public bool IsReady()
	{
		return (m_masterDataLoadState == EMasterDataLoadState.COMPLETE);
	}

	/// <summary>
	/// Returns null while the table is not ready. Otherwise it returns the first record in list
	/// order whose range holds the floor, counting EndFloorId itself. For example, with records
	/// 1-10 and 10-20 in that order, floor 10 gives the 1-10 record and floor 11 gives the 10-20
	/// record.
	/// </summary>
	public static AcMasterDataDungeonBaseRecord GetRecord(uint aFloorId)
	{
		if (!Singleton<AcMasterDataDungeonBase>.Instance.IsReady()) return null;

		return Singleton<AcMasterDataDungeonBase>.Instance.m_recordList.FirstOrDefault(
			x => (x.StartFloorId <= aFloorId && aFloorId < x.EndFloorId) || (aFloorId == x.EndFloorId)
			);
	}

	/// <summary>
	/// Selects by start floor only, inclusive at both ends. For 5 to 20, a record 1-10 is left out
	/// even though it covers floor 5, while a record starting at 20 is included.
	/// </summary>
	public static AcMasterDataDungeonBaseRecord[] GetRecord(uint aBeginFloorId, uint aEndFloorId)
	{
		if (!Singleton<AcMasterDataDungeonBase>.Instance.IsReady()) return null;

		return Singleton<AcMasterDataDungeonBase>.Instance.m_recordList.Where(
			x => aBeginFloorId <= x.StartFloorId && x.StartFloorId <= aEndFloorId
			).ToArray();
	}

	/// <summary>
	/// The file name is looked up as text under the enum member's name, so it depends on
	/// AcMasterDataText.
	/// </summary>
	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_DG_BASE.ToString()); ;
	}

	protected override void _clear()
	{
		base._clear();
	}
	protected override void _onStart()
	{
		this.StartLoadAsync();
	}

	/// <summary>
	/// Each row is read as 21 tab columns in fixed groups: record header (0-4), form (5-9), monster
	/// (10-12), item (13-16) and gimmick (17-20). A group is read only when its first column is
	/// non-empty, and otherwise its columns are skipped. Inside a group that is read, an empty
	/// required cell aborts the parse with false. Every row is indexed up to column 20, so shorter
	/// rows cannot be read.
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		m_recordList = new List<AcMasterDataDungeonBaseRecord>();
		// Holds the record still being assembled. It is validated and added only when the next
		// header row arrives or after the loop ends.
		AcMasterDataDungeonBaseRecord record = null;
		foreach (string[] token in aLineTokenList)
		{
			int tokenIndex = 0;
			// For example, a row "1 10 1.5 100 200 5 5 3 1 0.5 ..." opens a record for floors 1-10
			// with one form. A following row with columns 0-4 empty and "7 7 4 2 0.3" in columns
			// 5-9 adds a second form to that same record.
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				//record add.
				if (null != record)
				{
					// A new header row flushes the previous record. A record that fails validation
					// is logged with Plot and dropped, which does not count as an error.
					if (record.IsValidate())
					{
						m_recordList.Add(record);
					}
					else
					{
						Debug.Log(record.Plot());
					}
				}
				record = new AcMasterDataDungeonBaseRecord();

				record.StartFloorId = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// StartFloorId
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : EndFloorId");
					return false;
				}
				record.EndFloorId = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// EndFloorId
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : JobExpRatio");
					return false;
				}
				// InvariantCulture makes "1.5" parse with a dot as the decimal separator, whatever
				// the device locale is.
				record.JobExpRatio = float.Parse(token[tokenIndex], CultureInfo.InvariantCulture);
				tokenIndex++;	// JobExpRatio


				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : AssumptionAttackPower");
					return false;
				}
				record.Difficulty.AssumptionAttackPower = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// AssumptionAttackPower
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : AssumptionLife");
					return false;
				}
				record.Difficulty.AssumptionLife = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// AssumptionLife
			}
			else
			{
				// A continuation row skips the five header columns, so the group offsets stay the
				// same as on a header row. The first row must be a header row, because record is
				// still null until one has been read.
				tokenIndex++;	// StartFloorId
				tokenIndex++;	// EndFloorId
				tokenIndex++;	// JobExpRatio

				tokenIndex++;	// AssumptionAttackPower
				tokenIndex++;	// AssumptionLife
			}


			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				AcMasterDataDungeonBaseRecordForm form = new AcMasterDataDungeonBaseRecordForm();

				form.Width = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// Width
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : Height");
					return false;
				}
				form.Height = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// Height
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : Color Num");
					return false;
				}
				form.ColorNum = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// ColorNum
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : Floor Type");
					return false;
				}
				form.Type = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// FloorType
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : Floor Type Emit Ratio");
					return false;
				}
				form.TypeRatio = float.Parse(token[tokenIndex], CultureInfo.InvariantCulture);
				tokenIndex++;	// FloorTypeEmitRatio

				record.FormList.Add(form);
			}
			else
			{
				tokenIndex++;	// Width
				tokenIndex++;	// Height
				tokenIndex++;	// ColorNum
				tokenIndex++;	// FloorType
				tokenIndex++;	// FloorTypeEmitRatio
			}


			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				AcMasterDataDungeonRecordMonster monster = new AcMasterDataDungeonRecordMonster();

				monster.Id = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// Monster
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : Monster Ratio");
					return false;
				}
				monster.Ratio = float.Parse(token[tokenIndex], CultureInfo.InvariantCulture);
				tokenIndex++;	// MonsterRatio
				// MinCount is optional, and an empty cell leaves the value the monster's
				// constructor set.
				if (!string.IsNullOrEmpty(token[tokenIndex]))
				{
					monster.MinCount = int.Parse(token[tokenIndex]);
				}
				tokenIndex++;	// MonsterMin

				record.MonsterList.Add(monster);
			}
			else
			{
				tokenIndex++;	// Monster
				tokenIndex++;	// MonsterRatio
				tokenIndex++;	// MonsterMin
			}

			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				AcMasterDataDungeonRecordItem item = new AcMasterDataDungeonRecordItem();

				item.Id = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// Item
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : Item is Tresure");
					return false;
				}
				// This column is parsed as a number and is required once an item id is present.
				item.TresureKeyId = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// IsTresureKey
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : Item Ratio");
					return false;
				}
				item.Ratio = float.Parse(token[tokenIndex], CultureInfo.InvariantCulture);
				tokenIndex++;	// ItemRatio
				if (!string.IsNullOrEmpty(token[tokenIndex]))
				{
					item.MinCount = int.Parse(token[tokenIndex]);
				}
				tokenIndex++;	// ItemMinCount

				record.ItemList.Add(item);
			}
			else
			{
				tokenIndex++;	// Item
				tokenIndex++;	// IsTresureKey
				tokenIndex++;	// ItemRatio
				tokenIndex++;	// ItemMinCount
			}


			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				AcMasterDataDungeonRecordGimmick gimmick = new AcMasterDataDungeonRecordGimmick();

				gimmick.Id = uint.Parse(token[tokenIndex]);
				tokenIndex++;	// Gimmick
				if (string.IsNullOrEmpty(token[tokenIndex]))
				{
					Debug.LogError("null column : Gimmick Ratio");
					return false;
				}
				gimmick.Ratio = float.Parse(token[tokenIndex], CultureInfo.InvariantCulture);
				tokenIndex++;	// GimmickRatio
				if (!string.IsNullOrEmpty(token[tokenIndex]))
				{
					gimmick.MinCount = int.Parse(token[tokenIndex]);
				}
				tokenIndex++;	// GimmickMinCount
				if (!string.IsNullOrEmpty(token[tokenIndex]))
				{
					// Arg0 is kept as raw text, with no conversion.
					gimmick.Arg0 = token[tokenIndex];
				}
				tokenIndex++;   //Arg0

				record.GimmickList.Add(gimmick);
			}
			else
			{
				tokenIndex++;	// Gimmick
				tokenIndex++;	// GimmickRatio
				tokenIndex++;	// GimmickMinCount
				tokenIndex++;   //Arg0
			}
		}

		//record add.
		if (null != record)
		{
			// The last record has no following header row to flush it, so it is validated and
			// added here.
			if (record.IsValidate())
			{
				m_recordList.Add(record);
			}
			else
			{
				Debug.Log(record.Plot());
			}
		}

		// An earlier abort discards the record being assembled but keeps the records already in
		// the new list. Reaching this point returns true even if every record was dropped.
		return true;
	}
	#region LiMasterDataCommon
	void LiMasterDataCommon.RestartReloadAsync() { this.RestartReloadAsync(); }
	#endregion	// LiMasterDataCommon
}
