/*
 * Debug and validation helpers for one job's two sub-ability types. Only JobId is checked, so
 * ability types of 0 pass.
 */
using UnityEngine;

/// <summary>
/// ジョブのサブアビリティ (HR_SUB_ABILITY_OPEN1/2 のレベルで開放される2枠)
/// </summary>
public class AcMasterDataHeroJobExtendRecord : AiDataRecord
{
	public uint JobId;
	public uint AbilityType_00;
	public uint AbilityType_01;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{ JobId.ToString(), AbilityType_00.ToString(), AbilityType_01.ToString() }, " : ");
	}

	public bool IsValidate()
	{
		if (JobId == 0)
		{
			Debug.LogError("JobId");
			return false;
		}
		return true;
	}
}
