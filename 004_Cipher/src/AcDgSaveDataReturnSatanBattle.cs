/*
 * Satan battle state restored from the suspend save, including life and sequence positions.
 */
using UnityEngine;

/// <summary>
/// 中断データから読んだ魔王戦の状態.
/// </summary>
public class AcDgSaveDataReturnSatanBattle
{
	public bool		IsSatanBattle;
	public int		Life;
	public int		SequenceState;
	public int		BattleSequenceState;
	public bool		IsLifeAreaChanged;
	public int		WaitTurnCount;
	public int		AttackGroupIndex;
}
