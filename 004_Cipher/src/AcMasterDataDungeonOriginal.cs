/*
 * Builds dungeon records from a wide table in which a single row can do three things at once: open
 * a new dungeon, open a new floor range of the current dungeon, and add one monster, one item and
 * one gimmick entry to the current floor. _parse carries the current dungeon and floor across
 * rows, so empty leading cells mean the row continues the previous one. Validation runs only after
 * all rows are read, because a dungeon is not complete until its last continuation row. Invalid
 * dungeons are logged and dropped as a whole, and GetRecord finds a dungeon by Id once loading is
 * complete.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// ダンジョン (元ダンジョン) 。ダンジョンベースと同じく、空のセルの行は直前のダンジョン/フロアへの追加
/// </summary>
public class AcMasterDataDungeonOriginal : AcMasterDataBase<AcMasterDataDungeonOriginal>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataDungeonOriginalRecord> m_recordList = new List<AcMasterDataDungeonOriginalRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public static AcMasterDataDungeonOriginalRecord GetRecord(uint aDungeonId)
	{
		if (!Singleton<AcMasterDataDungeonOriginal>.Instance.IsReady())
		{
			return null;
		}
		return Singleton<AcMasterDataDungeonOriginal>.Instance.m_recordList.FirstOrDefault(x => x.Id == aDungeonId);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_DG_ORIGINAL.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// Invariant culture so that decimal points in the ratio columns parse the same on every
	/// locale.
	/// </summary>
	private static float _parseFloat(string aToken)
	{
		return float.Parse(aToken, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// 列 : [ダンジョン] Id, NameKey, InfoKey, StartFloorId, StepFloor
	/// [フロア] StartFloorId, EndFloorId, Stamina, BlockId, BgId, WallId, BgmId, FloorType, BlockColorRatio_1～5
	/// [モンスター] Id, Ratio, MinCount [アイテム] Id, TresureKeyId, Ratio, MinCount [ギミック] Id, Ratio, MinCount, Arg0
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataDungeonOriginalRecord> recordList = new List<AcMasterDataDungeonOriginalRecord>();
		AcMasterDataDungeonOriginalRecord record = null;
		AcMasterDataDungeonOriginalRecordFloor floor = null;
		foreach (string[] t in aLineTokenList)
		{
			// Every row, continuation rows included, must carry all 29 columns even when most of
			// them are empty.
			if (t.Length < 29)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}

			if (!string.IsNullOrEmpty(t[0]))
			{
				record = new AcMasterDataDungeonOriginalRecord();
				record.Id = uint.Parse(t[0]);
				record.NameKey = t[1];
				record.InfoKey = t[2];
				record.StartFloorId = uint.Parse(t[3]);
				record.StepFloor = _parseFloat(t[4]);
				recordList.Add(record);
				// Reset so a new dungeon cannot inherit the previous dungeon's floor. Its first
				// row must therefore also open a floor, or the check below fails.
				floor = null;
			}
			// Hit when the very first row has an empty Id cell.
			if (record == null)
			{
				Debug.LogError("null column : Id");
				return false;
			}

			// Example: a row with Id 5 and floors 1–10, then a row with empty Id and floor cells
			// but monster 300, then a row with empty Id and floors 11–20. Together they give
			// dungeon 5 two floor ranges, with monster 300 in the first.
			if (!string.IsNullOrEmpty(t[5]))
			{
				floor = new AcMasterDataDungeonOriginalRecordFloor();
				floor.StartFloorId = uint.Parse(t[5]);
				floor.EndFloorId = uint.Parse(t[6]);
				floor.Stamina = uint.Parse(t[7]);
				floor.BlockId = uint.Parse(t[8]);
				floor.BgId = uint.Parse(t[9]);
				floor.WallId = uint.Parse(t[10]);
				floor.BgmId = uint.Parse(t[11]);
				floor.FloorType = uint.Parse(t[12]);
				floor.BlockColorRatio_1 = _parseFloat(t[13]);
				floor.BlockColorRatio_2 = _parseFloat(t[14]);
				floor.BlockColorRatio_3 = _parseFloat(t[15]);
				floor.BlockColorRatio_4 = _parseFloat(t[16]);
				floor.BlockColorRatio_5 = _parseFloat(t[17]);
				record.FloorList.Add(floor);
			}
			if (floor == null)
			{
				Debug.LogError("null column : StartFloorId (floor)");
				return false;
			}

			if (!string.IsNullOrEmpty(t[18]))
			{
				AcMasterDataDungeonRecordMonster monster = new AcMasterDataDungeonRecordMonster();
				monster.Id = uint.Parse(t[18]);
				monster.Ratio = _parseFloat(t[19]);
				// An empty MinCount cell means 0. An empty Ratio cell next to a non-empty Id still
				// throws in float.Parse.
				monster.MinCount = string.IsNullOrEmpty(t[20]) ? 0 : int.Parse(t[20]);
				floor.AddMonsterList.Add(monster);
			}
			if (!string.IsNullOrEmpty(t[21]))
			{
				AcMasterDataDungeonRecordItem item = new AcMasterDataDungeonRecordItem();
				item.Id = uint.Parse(t[21]);
				item.TresureKeyId = uint.Parse(t[22]);
				item.Ratio = _parseFloat(t[23]);
				item.MinCount = string.IsNullOrEmpty(t[24]) ? 0 : int.Parse(t[24]);
				floor.AddItemList.Add(item);
			}
			if (!string.IsNullOrEmpty(t[25]))
			{
				AcMasterDataDungeonRecordGimmick gimmick = new AcMasterDataDungeonRecordGimmick();
				gimmick.Id = uint.Parse(t[25]);
				gimmick.Ratio = _parseFloat(t[26]);
				gimmick.MinCount = string.IsNullOrEmpty(t[27]) ? 0 : int.Parse(t[27]);
				gimmick.Arg0 = t[28];
				floor.AddGimmickList.Add(gimmick);
			}
		}

		// FindAll keeps file order. A dungeon is dropped whole if it, or any of its floors, fails
		// validation.
		m_recordList = recordList.FindAll(x =>
		{
			if (x.IsValidate())
			{
				return true;
			}
			Debug.Log(x.Plot());
			return false;
		});
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
