/*
 * Pairs an assumed attack power with an assumed life value, with a debug Plot string. IsValidate
 * accepts every value.
 */
using UnityEngine;

/// <summary>
/// ダンジョンの難易度 : 想定される攻撃力とライフ
/// </summary>
public class AcMasterDataDungeonRecordDifficulty
{
	public uint AssumptionAttackPower;
	public uint AssumptionLife;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{ AssumptionAttackPower.ToString(), AssumptionLife.ToString() }, " : ");
	}

	public bool IsValidate()
	{
		return true;
	}
}
