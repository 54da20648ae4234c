/*
 * Spawn entry for a floor item, with a check for a single entry and helpers that plot or validate
 * a whole list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ダンジョンのフロアに出るアイテム : 宝箱の鍵 (0 は宝箱でない)、出現率と最低出現数
/// </summary>
public class AcMasterDataDungeonRecordItem
{
	public uint Id;
	public uint TresureKeyId;
	public float Ratio;
	public int MinCount;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{ Id.ToString(), TresureKeyId.ToString(), Ratio.ToString(), MinCount.ToString() }, " : ");
	}

	public bool IsValidate()
	{
		// TresureKeyId is not checked; Id must be non-zero, and Ratio and MinCount must not be
		// negative, so a NaN Ratio fails.
		return Id != 0 && 0.0f <= Ratio && 0 <= MinCount;
	}

	public static string PlotList(List<AcMasterDataDungeonRecordItem> aList)
	{
		if (LcUtility.IsNullOrEmptyList(aList))
		{
			return string.Empty;
		}
		return string.Join(" : ", aList.ConvertAll(x => x.Plot()).ToArray());
	}

	/// <summary>
	/// Returns false for null and true for an empty list.
	/// </summary>
	public static bool IsValidateList(List<AcMasterDataDungeonRecordItem> aList)
	{
		return aList != null && aList.TrueForAll(x => x.IsValidate());
	}
}
