/*
 * Hero state restored from the suspend save: the combo, buff flags, the three skill gauges, and
 * whether and by what the hero was killed.
 */
using UnityEngine;

/// <summary>
/// 中断データから読んだヒーローの状態.
/// </summary>
public class AcDgSaveDataReturnHeroState
{
	public int					ComboCount;
	public EDgBuffDebuffFlag	BuffDebuffFlag;
	public float				SkillGaugeWeapon;
	public float				SkillGaugeShield;
	public float				SkillGaugeFriend;
	public bool					IsKilled;
	public EDamagedBy			DamagedBy;
	public uint					AttackerMonsterRecordId;
}
