/*
 * Describes one score band of a reward record: its start and end score, up to five reward ids and
 * a round step, all 0 by default. Plot and PlotList render bands as ' : '-joined text. IsValidate
 * accepts any band, so IsValidateList passes any list, including a null or empty one.
 */
using UnityEngine;
using System.Collections.Generic;

public class AcMasterDataDungeonOriginalRewardRecordRange
{
	public int ScoreStart;
	public int ScoreEnd;
	public int RewardId1;
	public int RewardId2;
	public int RewardId3;
	public int RewardId4;
	public int RewardId5;
	public int RoundStep;

	public AcMasterDataDungeonOriginalRewardRecordRange()
	{
		ScoreStart = 0;
		ScoreEnd = 0;
		RewardId1 = 0;
		RewardId2 = 0;
		RewardId3 = 0;
		RewardId4 = 0;
		RewardId5 = 0;
		RoundStep = 0;
	}

	public string Plot()
	{
		string[] aStringList = {
			ScoreStart.ToString(),
			ScoreEnd.ToString(),
			RewardId1.ToString(),
			RewardId2.ToString(),
			RewardId3.ToString(),
			RewardId4.ToString(),
			RewardId5.ToString(),
			RoundStep.ToString(),
		};

		return LcUtility.AppendStringList(aStringList, " : ");
	}

	/// <summary>
	/// Each band is followed by ' : ', so the text of the last band also ends with the separator. A
	/// null or empty list gives an empty string.
	/// </summary>
	public static string PlotList(List<AcMasterDataDungeonOriginalRewardRecordRange> aList)
	{
		if (LcUtility.IsNullOrEmptyList(aList))
		{
			return string.Empty;
		}

		string l_result = string.Empty;
		foreach (AcMasterDataDungeonOriginalRewardRecordRange l_record in aList)
		{
			l_result += l_record.Plot();
			l_result += " : ";
		}

		return l_result;
	}

	public bool IsValidate()
	{
		return true;
	}

	public static bool IsValidateList(List<AcMasterDataDungeonOriginalRewardRecordRange> aList)
	{
		if (LcUtility.IsNullOrEmptyList(aList))
		{
			return true;
		}

		foreach (AcMasterDataDungeonOriginalRewardRecordRange l_record in aList)
		{
			if (!l_record.IsValidate())
			{
				return false;
			}
		}

		return true;
	}
}
