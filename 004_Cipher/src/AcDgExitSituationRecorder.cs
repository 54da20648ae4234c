/*
 * Remembers one situation and parameter for the result screen. Each setter overwrites both, so the
 * last event before leaving wins, and a dungeon start resets them to NORMAL and 0. Item use stores
 * the item id, and a long fall stores the fall grid count.
 */
using UnityEngine;
using Protocol;

/// <summary>
/// ダンジョンを出た時の状況 (結果画面の一言) を記録する. 最後に起きた出来事が残る.
/// </summary>
public class AcDgExitSituationRecorder : LcSingleton<AcDgExitSituationRecorder>
{
	private ResultDungeonSituation	m_situation	= ResultDungeonSituation.NORMAL;
	private uint					m_param;

	/// <summary>
	/// ダンジョンの始め (新規でも再開でも) に記録を空にする.
	/// </summary>
	public static void SetIsDungeonResume( bool aIsResume )
	{
		Instance._set( ResultDungeonSituation.NORMAL, 0 );
	}

	public static void SetSituationUseItem( uint aItemId )		{ Instance._set( ResultDungeonSituation.GET_ITEM, aItemId ); }
	public static void SetSituationLongFall( int aFallGridCount )	{ Instance._set( ResultDungeonSituation.STAIR, (uint)aFallGridCount ); }
	public static void SetSituationMultiDamage()				{ Instance._set( ResultDungeonSituation.MONSTER, 0 ); }
	public static void SetSituationSieged()						{ Instance._set( ResultDungeonSituation.MONSTER, 0 ); }

	/// <summary>
	/// 階を踏破して出た時は踏破, それ以外は最後の出来事.
	/// </summary>
	public static ResultDungeonSituation GetResultDungeonSituation( bool aIsFloorClear )
	{
		// A cleared floor reports MAP_CLEAR whatever event was recorded; GetParam still returns
		// the last stored value.
		return aIsFloorClear ? ResultDungeonSituation.MAP_CLEAR : Instance.m_situation;
	}

	public static uint GetParam()
	{
		return Instance.m_param;
	}

	private void _set( ResultDungeonSituation aSituation, uint aParam )
	{
		m_situation	= aSituation;
		m_param		= aParam;
	}
}
