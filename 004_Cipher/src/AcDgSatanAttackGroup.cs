/*
 * Holds one attack group's three stage actions together with the life area and group ids it
 * belongs to. Every value is set once in the constructor and is read-only afterwards. Any of the
 * three stages may be null, so each must be null-checked before use.
 */
using UnityEngine;

/// <summary>
/// 魔王の攻撃 1 グループ: 予告, 予告ループ, 攻撃の 3 段の行動 (データに無い段は null).
/// </summary>
public class AcDgSatanAttackGroup
{
	public int										LifeAreaIndex	{ get; private set; }
	public uint										GroupId			{ get; private set; }
	public int										GroupIndex		{ get; private set; }
	public AcMasterDataSatanRecordPatternAction		Warning			{ get; private set; }
	public AcMasterDataSatanRecordPatternAction		WarningLoop		{ get; private set; }
	public AcMasterDataSatanRecordPatternAction		Attack			{ get; private set; }

	public AcDgSatanAttackGroup( int aLifeAreaIndex, uint aGroupId, int aGroupIndex, AcMasterDataSatanRecordPatternAction aWarning, AcMasterDataSatanRecordPatternAction aWarningLoop, AcMasterDataSatanRecordPatternAction aAttack )
	{
		LifeAreaIndex	= aLifeAreaIndex;
		GroupId			= aGroupId;
		GroupIndex		= aGroupIndex;
		Warning			= aWarning;
		WarningLoop		= aWarningLoop;
		Attack			= aAttack;
	}
}
