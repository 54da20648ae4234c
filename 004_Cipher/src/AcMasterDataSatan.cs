/*
 * Loads boss behaviour tables in which one boss spans several rows. A row with an Id starts a new
 * boss, a row with a StartLifeRatio starts a new pattern under the current boss, and every row
 * adds one action to the current pattern. _parse builds the whole tree first and validates each
 * boss afterwards. The static GetRecord looks up a boss by Id on the singleton.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// 魔王 (ボス) の行動。空のセルの行は直前の魔王/パターンへの追加
/// </summary>
public class AcMasterDataSatan : AcMasterDataBase<AcMasterDataSatan>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataSatanRecord> m_recordList = new List<AcMasterDataSatanRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public static AcMasterDataSatanRecord GetRecord(uint aMonsterId)
	{
		// Null until the table is complete, or when no boss has this Id.
		if (!Singleton<AcMasterDataSatan>.Instance.IsReady())
		{
			return null;
		}
		return Singleton<AcMasterDataSatan>.Instance.m_recordList.FirstOrDefault(x => x.Id == aMonsterId);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_SATAN.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// An empty cell reads as 0, so optional numeric columns may be left blank. Floats are parsed
	/// with the invariant culture, so "0.5" reads the same under every locale.
	/// </summary>
	private static float _parseFloat(string aToken)
	{
		return string.IsNullOrEmpty(aToken) ? 0.0f : float.Parse(aToken, CultureInfo.InvariantCulture);
	}

	private static uint _parseUInt(string aToken)
	{
		return string.IsNullOrEmpty(aToken) ? 0 : uint.Parse(aToken);
	}

	/// <summary>
	/// 列 : Id, StartLifeRatio, ActionId, GroupId, MotionIdList (',' 区切り), Param00, Param01, Param02, Param03,
	/// AdaptEffectId, AdaptSeId, EmitSeId, EmitSeDelay, VoiceId, VoiceDelay
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataSatanRecord> recordList = new List<AcMasterDataSatanRecord>();
		AcMasterDataSatanRecord record = null;
		AcMasterDataSatanRecordPattern pattern = null;
		foreach (string[] t in aLineTokenList)
		{
			if (t.Length < 15)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			// For example, the rows "7, 1.0, 300…", ", , 320…" and ", 0.5, 400…" give boss 7 a
			// pattern 1.0 holding actions 300 and 320, and a pattern 0.5 holding 400. A new Id
			// resets the current pattern, so the first row of each boss must also carry a ratio.
			if (!string.IsNullOrEmpty(t[0]))
			{
				record = new AcMasterDataSatanRecord();
				record.Id = uint.Parse(t[0]);
				recordList.Add(record);
				pattern = null;
			}
			// A ratio that appears before any Id leaves the pattern null, and the row fails at the
			// check below.
			if (!string.IsNullOrEmpty(t[1]) && record != null)
			{
				pattern = new AcMasterDataSatanRecordPattern();
				pattern.StartLifeRatio = _parseFloat(t[1]);
				record.PatternList.Add(pattern);
			}
			if (pattern == null)
			{
				Debug.LogError("null column : Id / StartLifeRatio");
				return false;
			}

			AcMasterDataSatanRecordPatternAction action = new AcMasterDataSatanRecordPatternAction();
			// ActionId is required and throws if blank; the other id cells may be empty.
			action.ActionId = uint.Parse(t[2]);
			action.GroupId = _parseUInt(t[3]);
			// A comma list with empty entries dropped: "3,,5" gives [3, 5], and an empty cell
			// gives an empty list.
			action.MotionIdList = t[4].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => uint.Parse(x)).ToList();
			action.Param00 = t[5];
			action.Param01 = t[6];
			action.Param02 = t[7];
			action.Param03 = t[8];
			action.AdaptEffectId = _parseUInt(t[9]);
			action.AdaptSeId = _parseUInt(t[10]);
			action.EmitSeId = _parseUInt(t[11]);
			action.EmitSeDelay = _parseFloat(t[12]);
			action.VoiceId = _parseUInt(t[13]);
			action.VoiceDelay = _parseFloat(t[14]);
			pattern.ActionList.Add(action);
		}

		// Validation runs after parsing because a boss is complete only once its last row has been
		// read; invalid bosses are logged and left out.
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
