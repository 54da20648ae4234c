/// <summary>
/// アイテムマスターの種別 (Type) のうち装備品
/// </summary>
public enum EMasterDataItemRecordType
{
	WEAPON = 1000,
	SHIELD = 2000,
}
