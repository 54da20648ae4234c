/*
 * One dungeon with its list of floor ranges. GetRecordFloor maps a floor number to the range that
 * contains it, and IsValidate checks the dungeon header plus every floor.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// ダンジョン1つ。フロア構成 (FloorList) はフロア範囲ごとに持つ
/// </summary>
public class AcMasterDataDungeonOriginalRecord : AiDataRecord
{
	public uint Id;
	public string NameKey;
	public string InfoKey;
	/// <summary>ダンジョンベースの開始フロア</summary>
	public uint StartFloorId;
	/// <summary>1フロアで進むダンジョンベースのフロア数</summary>
	public float StepFloor;
	public List<AcMasterDataDungeonOriginalRecordFloor> FloorList;

	public AcMasterDataDungeonOriginalRecord()
	{
		NameKey = string.Empty;
		InfoKey = string.Empty;
		// Default used when the field is not set after construction.
		StepFloor = 1.0f;
		FloorList = new List<AcMasterDataDungeonOriginalRecordFloor>();
	}

	/// <summary>
	/// aFloorNo を含むフロア範囲 (無ければ null)
	/// </summary>
	public AcMasterDataDungeonOriginalRecordFloor GetRecordFloor(uint aFloorNo)
	{
		// Both ends are inclusive. With ranges 1–5 and 6–10, floor 6 returns the second range and
		// floor 11 returns null; overlapping ranges resolve to the first in list order.
		return FloorList.FirstOrDefault(x => x.StartFloorId <= aFloorNo && aFloorNo <= x.EndFloorId);
	}

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			Id.ToString(), NameKey, InfoKey, StartFloorId.ToString(), StepFloor.ToString(),
			AcMasterDataDungeonOriginalRecordFloor.PlotList(FloorList)
		}, " : ");
	}

	public bool IsValidate()
	{
		if (Id == 0)
		{
			Debug.LogError("Id");
			return false;
		}
		if (StartFloorId == 0)
		{
			Debug.LogError("StartFloorId");
			return false;
		}
		// An empty FloorList fails, and so does any floor whose own IsValidate returns false.
		if (LcUtility.IsNullOrEmptyList(FloorList) || !FloorList.TrueForAll(x => x.IsValidate()))
		{
			Debug.LogError("FloorList");
			return false;
		}
		return true;
	}
}
