using UnityEngine;

/// <summary>
/// ゲーム全体の定義.
/// </summary>
public static class AcGameDefine
{
	/// <summary>
	/// 装備の種類 (アイテムレコードの Type). Buki: 武器, Ttuyo: 防具.
	/// </summary>
	public enum EItemType
	{
		Buki	= global::EItemType.WEAPON,
		Ttuyo	= global::EItemType.SHIELD,
	}
}

/// <summary>
/// アイテムの種類 (アイテムレコードの Type). 使うものは EMasterDataId の IT_ と同じ値 (AcGameUtility.IsUseItemType).
/// </summary>
public enum EItemType
{
	WEAPON					= 1000,
	SHIELD					= 2000,
	RECOVERY_HP				= 100,
	RECOVERY_BREAD			= 200,
	RECOVERY_BREAD_SKILLMAX	= 220,
	RECOVERY_BREAD_LEVELUP	= 210,
	KEY						= 600,
	REBIRTH					= 320,
	BOOK					= 7000,
}
