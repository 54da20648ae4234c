/// <summary>
/// 職業レベルで解放される追加アビリティ一つ分
/// </summary>
public class AcExtendAbilityInfo
{
	public uint AbilityParam;
	public int AbilityLevel;
	public int UnlockLevel;
	public AcMasterDataHeroAbilityRecord AbilityRecordLink;
	/// <summary>
	/// Created with each instance, so AbilityArgs is non-null unless reassigned.
	/// </summary>
	public AcJobAbilityArgs AbilityArgs = new AcJobAbilityArgs();
}
