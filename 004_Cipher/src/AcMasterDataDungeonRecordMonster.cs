/*
 * Spawn entry for a floor monster, with a check for a single entry and helpers that plot or
 * validate a whole list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ダンジョンのフロアに出るモンスター : 出現率と最低出現数
/// </summary>
public class AcMasterDataDungeonRecordMonster
{
	public uint Id;
	public float Ratio;
	public int MinCount;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{ Id.ToString(), Ratio.ToString(), MinCount.ToString() }, " : ");
	}

	public bool IsValidate()
	{
		// Id 0, a negative or NaN Ratio, or a negative MinCount each make the entry invalid.
		return Id != 0 && 0.0f <= Ratio && 0 <= MinCount;
	}

	/// <summary>
	/// Null and empty lists both plot as an empty string.
	/// </summary>
	public static string PlotList(List<AcMasterDataDungeonRecordMonster> aList)
	{
		if (LcUtility.IsNullOrEmptyList(aList))
		{
			return string.Empty;
		}
		return string.Join(" : ", aList.ConvertAll(x => x.Plot()).ToArray());
	}

	public static bool IsValidateList(List<AcMasterDataDungeonRecordMonster> aList)
	{
		return aList != null && aList.TrueForAll(x => x.IsValidate());
	}
}
