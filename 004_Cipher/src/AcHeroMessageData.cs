/*
 * Holds the hero's one-line remarks in an array indexed by EHeroMessageId, filled from the
 * server's UserComment; each named property reads its slot through GetMessage.
 */
using Protocol;

/// <summary>
/// 主人公のつぶやき (EHeroMessageId の順)
/// </summary>
public class AcHeroMessageData
{
	/// <summary>
	/// Sized to ID_MAX so every id below it has a slot; slots stay null until ApplyServerData fills
	/// them.
	/// </summary>
	public string[] MessageList = new string[(int)EHeroMessageId.ID_MAX];

	public string Dying { get { return GetMessage(EHeroMessageId.DYING); } }
	public string Hungry { get { return GetMessage(EHeroMessageId.HUNGRY); } }
	public string Heal { get { return GetMessage(EHeroMessageId.HEAL); } }
	public string Eat { get { return GetMessage(EHeroMessageId.EAT); } }
	public string Grave { get { return GetMessage(EHeroMessageId.GRAVE); } }
	public string Treasure { get { return GetMessage(EHeroMessageId.TREASURE); } }
	public string Idle { get { return GetMessage(EHeroMessageId.IDLE); } }

	public string GetMessage(EHeroMessageId aId)
	{
		int index = (int)aId;
		// Out-of-range ids and unfilled slots both give an empty string, so callers never receive
		// null.
		if (index < 0 || MessageList.Length <= index || MessageList[index] == null)
		{
			return string.Empty;
		}
		return MessageList[index];
	}

	/// <summary>
	/// A null comment returns early and leaves the previous remarks untouched.
	/// </summary>
	public void ApplyServerData(UserComment aComment)
	{
		if (aComment == null)
		{
			return;
		}
		MessageList[(int)EHeroMessageId.DYING] = aComment.danger;
		MessageList[(int)EHeroMessageId.HUNGRY] = aComment.hungry;
		MessageList[(int)EHeroMessageId.HEAL] = aComment.use_recover_item;
		MessageList[(int)EHeroMessageId.EAT] = aComment.use_food;
		MessageList[(int)EHeroMessageId.GRAVE] = aComment.get_coffin;
		MessageList[(int)EHeroMessageId.TREASURE] = aComment.get_treasure;
		MessageList[(int)EHeroMessageId.IDLE] = aComment.wait;
	}
}
