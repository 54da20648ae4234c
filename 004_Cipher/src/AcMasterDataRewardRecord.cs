/*
 * One reward row of seven unsigned fields. Plot joins them with " : " for logs, and IsValidate
 * accepts any row whose Id is nonzero.
 */
using UnityEngine;

/// <summary>
/// 報酬のレコード。TypeId (MasterDataSequence.ERewardType) の種類の数だけが意味を持つ
/// </summary>
public class AcMasterDataRewardRecord : AiDataRecord
{
	public uint Id;
	public uint TypeId;
	public uint ItemId;
	public uint ItemCount;
	public uint GoldCount;
	public uint GemCount;
	public uint StaminaCount;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			Id.ToString(), TypeId.ToString(), ItemId.ToString(), ItemCount.ToString(),
			GoldCount.ToString(), GemCount.ToString(), StaminaCount.ToString()
		}, " : ");
	}

	public bool IsValidate()
	{
		// The counts are not checked, so zeros in unused columns are allowed.
		if (Id == 0)
		{
			Debug.LogError("Id");
			return false;
		}
		return true;
	}
}
