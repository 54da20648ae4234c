/*
 * Holds one boss as a tree: the record owns patterns, and each pattern owns an ordered list of
 * actions that the table parser fills row by row. Plot flattens the tree into one line separated
 * by " : " for logs. IsValidate accepts a boss only when its Id is nonzero, it has at least one
 * pattern, and every pattern has at least one action.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔王 (ボス) 1体。ライフの区切りごとの行動パターン (PatternList) を持つ
/// </summary>
public class AcMasterDataSatanRecord : AiDataRecord
{
	/// <summary>モンスター Id (中ボスマスターの MonsterId)</summary>
	public uint Id;
	/// <summary>StartLifeRatio の降順</summary>
	public List<AcMasterDataSatanRecordPattern> PatternList = new List<AcMasterDataSatanRecordPattern>();

	public string Plot()
	{
		// The pattern texts follow the Id, and each pattern lists its ratio first and then its
		// actions.
		return Id.ToString() + " : " + string.Join(" : ", PatternList.ConvertAll(x => x.Plot()).ToArray());
	}

	public bool IsValidate()
	{
		if (Id == 0)
		{
			Debug.LogError("Id");
			return false;
		}
		// Fails on a null or empty pattern list, or on any pattern whose action list is empty.
		if (LcUtility.IsNullOrEmptyList(PatternList) || !PatternList.TrueForAll(x => x.ActionList.Count > 0))
		{
			Debug.LogError("PatternList");
			return false;
		}
		return true;
	}
}

/// <summary>
/// 魔王のライフが StartLifeRatio 以下の間の行動
/// </summary>
public class AcMasterDataSatanRecordPattern
{
	/// <summary>
	/// Parsed with the invariant culture; a blank cell in the table gives 0.
	/// </summary>
	public float StartLifeRatio;
	public List<AcMasterDataSatanRecordPatternAction> ActionList = new List<AcMasterDataSatanRecordPatternAction>();

	public string Plot()
	{
		// float.ToString uses the current culture, so this log text may show a comma as the
		// decimal separator.
		return StartLifeRatio.ToString() + " : " + string.Join(" : ", ActionList.ConvertAll(x => x.Plot()).ToArray());
	}
}

/// <summary>
/// 魔王の行動1つ。ActionId は行動の種類 (300/400 : 予告, 310/410 : 予告ループ, 320/420 : 攻撃, 500 : ダメージ ...) 、
/// GroupId は予告と攻撃の組、MotionIdList はモーションのファイル Id、AdaptEffectId/AdaptSeId は攻撃が当たったマスのエフェクトと SE のファイル Id
/// </summary>
public class AcMasterDataSatanRecordPatternAction
{
	public uint ActionId;
	public uint GroupId;
	/// <summary>
	/// Motion file ids in the order they appear in the table cell.
	/// </summary>
	public List<uint> MotionIdList = new List<uint>();
	/// <summary>
	/// Raw cell strings kept as they are; a blank cell gives an empty string.
	/// </summary>
	public string Param00 = string.Empty;
	public string Param01 = string.Empty;
	public string Param02 = string.Empty;
	public string Param03 = string.Empty;
	public uint AdaptEffectId;
	public uint AdaptSeId;
	public uint EmitSeId;
	public float EmitSeDelay;
	public uint VoiceId;
	public float VoiceDelay;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			ActionId.ToString(), GroupId.ToString(), string.Join(",", MotionIdList.ConvertAll(x => x.ToString()).ToArray()),
			Param00, Param01, Param02, Param03, AdaptEffectId.ToString(), AdaptSeId.ToString(), EmitSeId.ToString(), EmitSeDelay.ToString(), VoiceId.ToString(), VoiceDelay.ToString()
		}, " : ");
	}
}
