/*
 * Spawn entry for a floor gimmick, with a check for a single entry and helpers that plot or
 * validate a whole list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ダンジョンのフロアに出るギミック : 出現率、最低出現数と引数
/// </summary>
public class AcMasterDataDungeonRecordGimmick
{
	public uint Id;
	public float Ratio;
	public int MinCount;
	public string Arg0 = string.Empty;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{ Id.ToString(), Ratio.ToString(), MinCount.ToString(), Arg0 }, " : ");
	}

	public bool IsValidate()
	{
		// Requires a non-zero Id and a non-negative Ratio and MinCount. A NaN Ratio fails, because
		// comparisons with NaN are false.
		return Id != 0 && 0.0f <= Ratio && 0 <= MinCount;
	}

	public static string PlotList(List<AcMasterDataDungeonRecordGimmick> aList)
	{
		if (LcUtility.IsNullOrEmptyList(aList))
		{
			return string.Empty;
		}
		return string.Join(" : ", aList.ConvertAll(x => x.Plot()).ToArray());
	}

	/// <summary>
	/// A null list fails. An empty list passes, because TrueForAll is true when there are no
	/// elements.
	/// </summary>
	public static bool IsValidateList(List<AcMasterDataDungeonRecordGimmick> aList)
	{
		return aList != null && aList.TrueForAll(x => x.IsValidate());
	}
}
