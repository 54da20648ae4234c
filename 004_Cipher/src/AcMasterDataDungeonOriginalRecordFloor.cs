/*
 * Holds one floor-range entry of dungeon master data: floor bounds, stamina, visual and audio ids,
 * a floor type, five block colour ratios, and lists of extra monsters, items and gimmicks. Plot
 * and PlotList turn entries into ' : '-joined text for logging, and they pass the nested lists to
 * each record type's own PlotList. IsValidate runs the static per-field checks in a fixed order,
 * logs the name of the first field that fails, and stops there. IsValidateList applies IsValidate
 * to every entry of a list.
 */
using UnityEngine;
using System.Collections.Generic;

public class AcMasterDataDungeonOriginalRecordFloor
{
	public uint StartFloorId;
	public uint EndFloorId;
	/// <summary>
	/// Plot prints Stamina, but no check in IsValidate looks at it, so 0 is accepted.
	/// </summary>
	public uint Stamina;
	public uint BlockId;
	public uint BgId;
	public uint WallId;
	public uint BgmId;
	public uint FloorType;
	/// <summary>
	/// Each ratio must lie in 0.0..1.0 inclusive, and the 1.0 default set by the constructor
	/// passes.
	/// </summary>
	public float BlockColorRatio_1;
	public float BlockColorRatio_2;
	public float BlockColorRatio_3;
	public float BlockColorRatio_4;
	public float BlockColorRatio_5;
	/// <summary>
	/// The constructor creates these lists empty, so a new entry already has lists to hand to the
	/// record types' PlotList and IsValidateList.
	/// </summary>
	public List<AcMasterDataDungeonRecordMonster> AddMonsterList;
	public List<AcMasterDataDungeonRecordItem> AddItemList;
	public List<AcMasterDataDungeonRecordGimmick> AddGimmickList;

	/// <summary>
	/// The id fields default to 0, which every id check below rejects, so a new entry is invalid
	/// until its ids are set. The ratios default to 1.0, which passes.
	/// </summary>
	public AcMasterDataDungeonOriginalRecordFloor()
	{
		StartFloorId = 0;
		EndFloorId = 0;
		Stamina = 0;
		BlockId = 0;
		BgId = 0;
		WallId = 0;
		BgmId = 0;
		FloorType = 0;
		BlockColorRatio_1 = 1.0f;
		BlockColorRatio_2 = 1.0f;
		BlockColorRatio_3 = 1.0f;
		BlockColorRatio_4 = 1.0f;
		BlockColorRatio_5 = 1.0f;
		AddMonsterList = new List<AcMasterDataDungeonRecordMonster>();
		AddItemList = new List<AcMasterDataDungeonRecordItem>();
		AddGimmickList = new List<AcMasterDataDungeonRecordGimmick>();
	}

	/// <summary>
	/// Values go to LcUtility.AppendStringList in declaration order, with the three nested lists
	/// last as their own PlotList strings, so the output columns follow the field order above.
	/// </summary>
	public string Plot()
	{
		string[] aStringList = {
			StartFloorId.ToString(),
			EndFloorId.ToString(),
			Stamina.ToString(),
			BlockId.ToString(),
			BgId.ToString(),
			WallId.ToString(),
			BgmId.ToString(),
			FloorType.ToString(),
			BlockColorRatio_1.ToString(),
			BlockColorRatio_2.ToString(),
			BlockColorRatio_3.ToString(),
			BlockColorRatio_4.ToString(),
			BlockColorRatio_5.ToString(),
			AcMasterDataDungeonRecordMonster.PlotList(AddMonsterList),
			AcMasterDataDungeonRecordItem.PlotList(AddItemList),
			AcMasterDataDungeonRecordGimmick.PlotList(AddGimmickList),
		};

		return LcUtility.AppendStringList(aStringList, " : ");
	}

	/// <summary>
	/// Returns an empty string for a null or empty list. Otherwise each entry is followed by ' : ',
	/// including the last, so entries A and B give 'A : B : '.
	/// </summary>
	public static string PlotList(List<AcMasterDataDungeonOriginalRecordFloor> aList)
	{
		if (LcUtility.IsNullOrEmptyList(aList))
		{
			return string.Empty;
		}

		string l_result = string.Empty;
		foreach (AcMasterDataDungeonOriginalRecordFloor l_record in aList)
		{
			l_result += l_record.Plot();
			l_result += " : ";
		}

		return l_result;
	}

	/// <summary>
	/// Checks run in field order and return at the first failure, logging only that field's name.
	/// For example, an entry with BlockId 0 and BgId 0 logs just 'BlockId'.
	/// </summary>
	public bool IsValidate()
	{
		if (!IsValidateStartFloorId(StartFloorId))
		{
			Debug.LogError("StartFloorId");
			return false;
		}
		if (!IsValidateEndFloorId(EndFloorId))
		{
			Debug.LogError("EndFloorId");
			return false;
		}
		if (!IsValidateBlockId(BlockId))
		{
			Debug.LogError("BlockId");
			return false;
		}
		if (!IsValidateBgId(BgId))
		{
			Debug.LogError("BgId");
			return false;
		}
		if (!IsValidateWallId(WallId))
		{
			Debug.LogError("WallId");
			return false;
		}
		if (!IsValidateBgmId(BgmId))
		{
			Debug.LogError("BgmId");
			return false;
		}
		if (!IsValidateFloorType(FloorType))
		{
			Debug.LogError("FloorType");
			return false;
		}
		if (!IsValidateBlockColorRatio(BlockColorRatio_1))
		{
			Debug.LogError("BlockColorRatio_1");
			return false;
		}
		if (!IsValidateBlockColorRatio(BlockColorRatio_2))
		{
			Debug.LogError("BlockColorRatio_2");
			return false;
		}
		if (!IsValidateBlockColorRatio(BlockColorRatio_3))
		{
			Debug.LogError("BlockColorRatio_3");
			return false;
		}
		if (!IsValidateBlockColorRatio(BlockColorRatio_4))
		{
			Debug.LogError("BlockColorRatio_4");
			return false;
		}
		if (!IsValidateBlockColorRatio(BlockColorRatio_5))
		{
			Debug.LogError("BlockColorRatio_5");
			return false;
		}
		if (!AcMasterDataDungeonRecordMonster.IsValidateList(AddMonsterList))
		{
			Debug.LogError("AddMonsterList");
			return false;
		}
		if (!AcMasterDataDungeonRecordItem.IsValidateList(AddItemList))
		{
			Debug.LogError("AddItemList");
			return false;
		}
		if (!AcMasterDataDungeonRecordGimmick.IsValidateList(AddGimmickList))
		{
			Debug.LogError("AddGimmickList");
			return false;
		}

		return true;
	}

	/// <summary>
	/// The range 1..999999999 is inclusive: 0 and 1000000000 fail, while 1 and 999999999 pass.
	/// </summary>
	public static bool IsValidateStartFloorId(uint aStartFloorId)
	{
		if (aStartFloorId < 1 || 999999999 < aStartFloorId)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateEndFloorId(uint aEndFloorId)
	{
		if (aEndFloorId < 1 || 999999999 < aEndFloorId)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Only zero is rejected and any other uint value is accepted; the Bg, Wall, Bgm and FloorType
	/// checks below follow the same rule.
	/// </summary>
	public static bool IsValidateBlockId(uint aBlockId)
	{
		if (0 == aBlockId)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateBgId(uint aBgId)
	{
		if (0 == aBgId)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateWallId(uint aWallId)
	{
		if (0 == aWallId)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateBgmId(uint aBgmId)
	{
		if (0 == aBgmId)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateFloorType(uint aFloorType)
	{
		if (0 == aFloorType)
		{
			return false;
		}

		return true;
	}

	public static bool IsValidateBlockColorRatio(float aBlockColorRatio)
	{
		if (aBlockColorRatio < 0.0f || 1.0f < aBlockColorRatio)
		{
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// A null or empty list counts as valid. Otherwise the first entry that fails IsValidate ends
	/// the scan with false.
	/// </summary>
	public static bool IsValidateList(List<AcMasterDataDungeonOriginalRecordFloor> aList)
	{
		if (LcUtility.IsNullOrEmptyList(aList))
		{
			return true;
		}

		foreach (AcMasterDataDungeonOriginalRecordFloor l_record in aList)
		{
			if (!l_record.IsValidate())
			{
				return false;
			}
		}

		return true;
	}
}
