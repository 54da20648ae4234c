/*
 * Runs as a state machine that advances at most one state per UpdateTurn call: BEGIN, DAMAGING,
 * FALLING_BEGIN, FALLING, then END or a change of game state. SetNextTurn only stores a value,
 * which is read back through GetNextTurn.
 */
using UnityEngine;

/// <summary>
/// 落下だけのターン (スキルの後など): 残りのダメージを片付け, 落ちる物を落としてから次のターンへ渡す.
/// 次のターンは SetNextTurn で決めておける (使うと NONE に戻る).
/// </summary>
public class AcDgTurnFall : Singleton<AcDgTurnFall>
{
	private EDgActionTurn	m_nextTurn	= EDgActionTurn.NONE;

	public static EDgActionTurn GetNextTurn()
	{
		return IsValid ? Instance.m_nextTurn : EDgActionTurn.NONE;
	}

	public static void SetNextTurn( EDgActionTurn aTurn )
	{
		if( IsValid ) {
			Instance.m_nextTurn = aTurn;
		}
	}

	public static void UpdateTurn()
	{
		AcDgGameController controller = AcDgGameController.Instance;
		switch( controller.GetProcessState() ) {
		case EDgProcessState.BEGIN:
			controller.SetProcessState( EDgProcessState.DAMAGING );
			break;
		case EDgProcessState.DAMAGING:
			// Stays in DAMAGING until UpdateDamage returns 0.
			if( AcDgDamage.UpdateDamage() == 0 ) {
				controller.SetProcessState( EDgProcessState.FALLING_BEGIN );
			}
			break;
		case EDgProcessState.FALLING_BEGIN:
			AcDgTurnCommon.BeginFalling();
			controller.SetProcessState( EDgProcessState.FALLING );
			break;
		case EDgProcessState.FALLING:
			if( !AcDgTurnCommon.UpdateFalling() ) {
				break;
			}
			AcDgFloorLimit.UpdateVisible( AcDgHero.FloorHero );
			// The hero's death is checked before the satan's, so if both die in the same fall, the
			// hero-dying state is chosen.
			if( AcDgHero.FloorHero.IsKilled ) {
				controller.ChangeGameStateHeroDying();
			}
			else if( AcDgSatanManagerNew.IsKilled() ) {
				controller.ChangeGameStateSatanDeath();
			}
			else {
				controller.SetProcessState( EDgProcessState.END );
			}
			break;
		}
	}
}
