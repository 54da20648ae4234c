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
/// アイテムの種類 (アイテムレコードの Type). 千の位が種類, 百の位が同じ種類の中の違い.
/// </summary>
public enum EItemType
{
	WEAPON					= 1000,
	SHIELD					= 2000,
	RECOVERY_HP				= 3000,
	RECOVERY_BREAD			= 4000,
	RECOVERY_BREAD_SKILLMAX	= 4100,
	RECOVERY_BREAD_LEVELUP	= 4200,
	KEY						= 5000,
	REBIRTH					= 6000,
	BOOK					= 7000,
}
