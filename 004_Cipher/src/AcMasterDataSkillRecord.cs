/*
 * One skill row: numeric ids for icon, target colour, range, effects and sound, plus text keys.
 * SkillName and SkillInfo translate their keys through AcMasterDataText on every read, and
 * IconName resolves IconNameId through AcMasterDataFileId. IsValidate requires a nonzero Id and a
 * name key.
 */
using UnityEngine;

/// <summary>
/// スキルのレコード
/// </summary>
public class AcMasterDataSkillRecord : AiDataRecord
{
	public uint Id;
	public string NameKey;
	public string InfoKey;
	public uint IconNameId;
	/// <summary>対象のブロック色</summary>
	public uint TargetColorNo;
	/// <summary>範囲 (AcDgGuiSkillConfirmWindow の範囲タイプ)</summary>
	public uint RangeId;
	/// <summary>効果 (AcDgSkill の効果番号)</summary>
	public uint EffectId;
	public uint EmitEffectId;
	public uint AdaptEffectId;
	public uint SeId;
	public string UseTextKey;
	public string Param00;

	/// <summary>
	/// Every field starts at 0 or empty, so a record left unfilled fails IsValidate on its Id.
	/// </summary>
	public AcMasterDataSkillRecord()
	{
		Id = 0;
		NameKey = string.Empty;
		InfoKey = string.Empty;
		IconNameId = 0;
		TargetColorNo = 0;
		RangeId = 0;
		EffectId = 0;
		EmitEffectId = 0;
		AdaptEffectId = 0;
		SeId = 0;
		UseTextKey = string.Empty;
		Param00 = string.Empty;
	}

	/// <summary>名前(翻訳済み)</summary>
	public string SkillName { get { return AcMasterDataText.GetText(NameKey); } }

	/// <summary>説明(翻訳済み)</summary>
	public string SkillInfo { get { return AcMasterDataText.GetText(InfoKey); } }

	/// <summary>
	/// The file name is resolved on every access; nothing is cached.
	/// </summary>
	public string IconName { get { return AcMasterDataFileId.GetFileName(IconNameId); } }

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			Id.ToString(), NameKey, InfoKey, IconNameId.ToString(), TargetColorNo.ToString(), RangeId.ToString(),
			EffectId.ToString(), EmitEffectId.ToString(), AdaptEffectId.ToString(), SeId.ToString(), UseTextKey, Param00
		}, " : ");
	}

	public bool IsValidate()
	{
		if (Id == 0)
		{
			Debug.LogError("Id");
			return false;
		}
		if (string.IsNullOrEmpty(NameKey))
		{
			Debug.LogError("NameKey");
			return false;
		}
		return true;
	}
}
