/*
 * One random-message row. IsValidate rejects a zero Id or an empty text key and logs the field
 * that failed.
 */
using UnityEngine;

/// <summary>
/// ランダムメッセージのレコード。同じ GroupId のものから1つが選ばれる
/// </summary>
public class AcMasterDataRandomMsgRecord : AiDataRecord
{
	public uint Id;
	public uint GroupId;
	public string TextKey;

	public AcMasterDataRandomMsgRecord()
	{
		// The Id stays 0, so a record left unfilled fails validation.
		TextKey = string.Empty;
	}

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{ Id.ToString(), GroupId.ToString(), TextKey }, " : ");
	}

	public bool IsValidate()
	{
		if (Id == 0)
		{
			Debug.LogError("Id");
			return false;
		}
		if (string.IsNullOrEmpty(TextKey))
		{
			Debug.LogError("TextKey");
			return false;
		}
		return true;
	}
}
