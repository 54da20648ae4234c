/*
 * Holds one quest row with defaults of 0 and empty strings. Plot joins all nine fields with " : "
 * for logging, and IsValidate rejects a zero quest number or an empty quest-name key, logging
 * which field failed.
 */
using UnityEngine;

/// <summary>
/// クエストのレコード
/// </summary>
public class AcMasterDataQuestRecord : AiDataRecord
{
	/// <summary>クエスト番号</summary>
	public uint QuestNnmber;
	public uint CategoryId;
	/// <summary>カテゴリ内の並び順と表示番号</summary>
	public uint Param;
	public uint NpcId;
	public string NpcName;
	public string QuestNameKey;
	public string ExplanationKey;
	public string MessageKey;
	/// <summary>報酬マスターの Id (0 は報酬無し)</summary>
	public uint RewardId;

	/// <summary>
	/// With these defaults, a record left unfilled fails IsValidate on its quest number.
	/// </summary>
	public AcMasterDataQuestRecord()
	{
		QuestNnmber = 0;
		CategoryId = 0;
		Param = 0;
		NpcId = 0;
		NpcName = string.Empty;
		QuestNameKey = string.Empty;
		ExplanationKey = string.Empty;
		MessageKey = string.Empty;
		RewardId = 0;
	}

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			QuestNnmber.ToString(), CategoryId.ToString(), Param.ToString(), NpcId.ToString(), NpcName,
			QuestNameKey, ExplanationKey, MessageKey, RewardId.ToString()
		}, " : ");
	}

	public bool IsValidate()
	{
		if (QuestNnmber == 0)
		{
			Debug.LogError("QuestNnmber");
			return false;
		}
		if (string.IsNullOrEmpty(QuestNameKey))
		{
			Debug.LogError("QuestNameKey");
			return false;
		}
		return true;
	}
}
