/*
 * One row of the job level table, holding the experience threshold and three sets of bonus
 * columns. GetJobLevelBonus picks the set that matches a growth type and copies it into a new
 * AcMasterDataHeroJobLevelBonus through _setBonus. Plot and IsValidate serve the loader's logging
 * and filtering.
 */
using UnityEngine;

/// <summary>
/// ジョブレベル1段分。LevelUpExp はこのレベルを抜ける経験値、Type1～3 は成長タイプごとのボーナス
/// </summary>
public class AcMasterDataHeroJobLevelRecord : AiDataRecord
{
	public uint Level;
	public uint LevelUpExp;
	public uint Type1HpBonus;
	public uint Type1BreadBonus;
	public uint Type1AbilityLevel;
	public uint Type1LevelLimitBonus;
	public uint Type2HpBonus;
	public uint Type2BreadBonus;
	public uint Type2AbilityLevel;
	public uint Type2LevelLimitBonus;
	public uint Type3HpBonus;
	public uint Type3BreadBonus;
	public uint Type3AbilityLevel;
	public uint Type3LevelLimitBonus;

	/// <summary>
	/// 成長タイプ(ジョブの JobLevelBonusType : 1～3)のボーナス。それ以外のタイプはボーナス無し
	/// </summary>
	public AcMasterDataHeroJobLevelBonus GetJobLevelBonus(uint aGrowthType)
	{
		AcMasterDataHeroJobLevelBonus bonus = new AcMasterDataHeroJobLevelBonus();
		// GrowthType and Level are set before the switch, so even an unknown type yields a bonus
		// object that carries them.
		bonus.GrowthType = aGrowthType;
		bonus.Level = (int)Level;
		switch (aGrowthType)
		{
		case 1:
			// Example: growth type 2 with Type2HpBonus 30 gives LifeBonus 30, and the other fields
			// come from the Type2 columns.
			_setBonus(bonus, Type1HpBonus, Type1BreadBonus, Type1AbilityLevel, Type1LevelLimitBonus);
			break;
		case 2:
			_setBonus(bonus, Type2HpBonus, Type2BreadBonus, Type2AbilityLevel, Type2LevelLimitBonus);
			break;
		case 3:
			_setBonus(bonus, Type3HpBonus, Type3BreadBonus, Type3AbilityLevel, Type3LevelLimitBonus);
			break;
		// Unknown types are logged, and the bonus fields keep whatever values the new object
		// starts with.
		default:
			LcLogger.Error("[AcMasterDataHeroJobLevelRecord] unknown growth type : " + aGrowthType);
			break;
		}
		return bonus;
	}

	private static void _setBonus(AcMasterDataHeroJobLevelBonus aBonus, uint aHp, uint aBread, uint aAbilityLevel, uint aLevelLimit)
	{
		// Each cast to int assumes the value fits in an int.
		aBonus.LifeBonus = (int)aHp;
		aBonus.BreadBonus = (int)aBread;
		aBonus.AbilityLevelTotal = (int)aAbilityLevel;
		aBonus.LevelLimitBonus = (int)aLevelLimit;
	}

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			Level.ToString(),
			LevelUpExp.ToString(),
			Type1HpBonus.ToString(), Type1BreadBonus.ToString(), Type1AbilityLevel.ToString(), Type1LevelLimitBonus.ToString(),
			Type2HpBonus.ToString(), Type2BreadBonus.ToString(), Type2AbilityLevel.ToString(), Type2LevelLimitBonus.ToString(),
			Type3HpBonus.ToString(), Type3BreadBonus.ToString(), Type3AbilityLevel.ToString(), Type3LevelLimitBonus.ToString()
		}, " : ");
	}

	public bool IsValidate()
	{
		// Level 0 is the only value rejected.
		if (Level == 0)
		{
			Debug.LogError("Level");
			return false;
		}
		return true;
	}
}
