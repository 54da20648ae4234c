/*
 * Drives the Satan boss fight as a per-turn state machine. Each UpdateTurn call reads the shared
 * process state (BEGIN, PROCESSING, ACTIONING, then the damage and falling steps) from
 * AcDgGameController and advances one step of the current sequence state. Setting BEGIN chains
 * into the next sub-state, while setting END stops work for the turn. The sequence runs the
 * scripted entry performance and then battle, with detours to Dizzy, Entry or Death whenever
 * _checkLifeArea sees the life area change at a BEGIN step. Battle cycles AddBlock, Warning,
 * WarningWait, Attack, AttackEnd and Wait, with m_waitTurnCountWarning counting turns and one
 * m_waitTimer gating animations, coroutines and GUI effects. The static getters and SetResume save
 * and restore the states, wait count and attack group as ints, and InitializeResume then rebuilds
 * the visuals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

/// <summary>
/// サタン戦のターン処理
/// </summary>
public class AcDgTurnSatanNew : Singleton< AcDgTurnSatanNew >
{
	//-------------------------------------------------------
	// constants

	/// <summary>
	/// サタンの表示状態
	/// </summary>
	private enum ESatanVisitState
	{
		FirstTime,	//初回表示
		/// <summary>
		/// Set by _setRevisit; Entry's PROCESSING step shows the Satan, slides the GUI in and opens
		/// the status window only in this state, then switches back to FirstTime.
		/// </summary>
		Revisit,	//再表示
	}

	/// <summary>
	/// サタンのターンのシーケンス
	/// </summary>
	private enum ESatanSequenceState
	{
		/// <summary>
		/// These values are cast to and from int by GetSequenceState and _setResume, so reordering
		/// the members changes the meaning of saved resume data; 0 is EntryPerformance, which the
		/// getter also returns when IsValid is false.
		/// </summary>
		EntryPerformance,	//登場演出
		Entry,				//登場
		EntryWait,			//登場待機
		Battle,				//戦闘
		Death,				//死亡
		Dizzy,				//ふらつき
		/// <summary>
		/// Counts m_waitTurnCountWarning down once per turn after a Dizzy step, then returns to
		/// Entry.
		/// </summary>
		DizzyWait,
	}

	/// <summary>
	/// サタンのバトルシーケンスステート
	/// </summary>
	private enum EBattleSequenceState
	{
		/// <summary>
		/// Stored as an int for resume like the sequence enum, so member order matters; battle
		/// cycles AddBlock, Warning, WarningWait, Attack, AttackEnd, Wait and back to AddBlock.
		/// </summary>
		Warning,	//攻撃予告
		WarningWait,//攻撃予告待機
		Attack,		//攻撃
		AttackEnd,	//攻撃終わり
		Wait,		//待機
		/// <summary>
		/// Entered at battle start, after a life-area change, when the Wait countdown runs out and
		/// from _setRevive.
		/// </summary>
		AddBlock,	//床追加
	};

	
	//Lwf のパス
	private enum ELwfSatan : int
	{
		/// <summary>
		/// Member names are turned into asset names with ToString and appended to the LWF path, so
		/// renaming a member changes which asset is loaded.
		/// </summary>
		fx_st_golem00_1stTime,
		fx_bossClear,
	}
	//-------------------------------------------------------
	// variables

	[SerializeField]
	private Transform m_tfGuiAnchorCenter = null;		// GUI:アンカー中央

	//System
	private ESatanSequenceState m_satanSequenceState = ESatanSequenceState.EntryPerformance;
	/// <summary>
	/// Used only while the sequence state is Battle; _crtnEmitDamage also reads it to restore the
	/// matching loop animation.
	/// </summary>
	private EBattleSequenceState m_battleSequenceState = EBattleSequenceState.Warning;
	/// <summary>
	/// One timer shared by every state, the damage reaction and the attack handlers; whichever step
	/// last calls SetTime decides what the next Update call waits for.
	/// </summary>
	private LcWaitTimer m_waitTimer = null;
	/// <summary>
	/// -1 means not yet read, so the first BEGIN after Awake or _clear always differs from the
	/// manager's value and _checkLifeArea stores the real index then.
	/// </summary>
	private int m_lifeAreaIndex = -1;
	/// <summary>
	/// Set when the life area changes outside the entry performance; EntryWait consumes it so the
	/// battle restarts with AddBlock instead of Warning.
	/// </summary>
	private bool m_isLifeAreaIndexChanged = false;
	/// <summary>
	/// Shared countdown: turns left in WarningWait, in Wait (taken from PlayWaitAnimation's result
	/// in AttackEnd) and in DizzyWait (taken from the dizzy record's Param00).
	/// </summary>
	private int m_waitTurnCountWarning = 0;
	/// <summary>
	/// Attack group picked in the Warning step and kept through WarningWait and Attack; its Warning
	/// params shape the area and its Attack params choose what the attack does.
	/// </summary>
	private AcDgSatanAttackGroup m_satanActionGroup = null;
	private bool m_isRight = true;
	/// <summary>
	/// Animation info for the first motion of the attack; supplies DamageEmitDelay and the left or
	/// right offset used when moving into position.
	/// </summary>
	private AcDgSatanAttackAnimationInfoParam m_satanAttackAnimationInfoParamLink = null;
	/// <summary>
	/// Reused Point holding the pivot of the current attack area; the Attack BEGIN step also aims
	/// the camera at it.
	/// </summary>
	private Point m_attackPivot = new Point();
	/// <summary>
	/// Grids marked in Warning and hit in Attack; when null or empty the apply methods log a
	/// warning and do nothing.
	/// </summary>
	private List<AcDgGrid> m_attackTargetGridList = null;

	/// <summary>
	/// Index into the eleven entry-performance steps 0 to 10; after step 10 it reads 11, which no
	/// step handles, but by then the sequence state is already Battle.
	/// </summary>
	private int m_entryPerformanceSequenceIndex = 0;
	/// <summary>
	/// Start means the current step has not run its setup; each step switches to Update after setup
	/// and back to Start when it advances.
	/// </summary>
	private ETaskType m_entryPerformanceTaskType = ETaskType.Start;

	/// <summary>
	/// True after a damage reaction started; WarningWait and DizzyWait wait out the damage
	/// animation and replay their loop animation before clearing it.
	/// </summary>
	private bool m_isEmitDamage = false;

	private ESatanVisitState m_visitState = ESatanVisitState.FirstTime;

	// 死亡処理用
	private ELoadState m_loadState = ELoadState.None;
	/// <summary>
	/// Moves from Waiting to Complete when the defeat LWF calls _cbLwfSatanDefeat.
	/// </summary>
	private EWaitState m_waitState = EWaitState.None;
	/// <summary>
	/// Holds the single LWF instance in use; the name effect destroys any earlier instance before
	/// creating a new one.
	/// </summary>
	private GameObject m_goLwf = null;
	private GameObject m_pfbLwfSatan1StTime = null;				// Lwf 登場
	private GameObject m_pfbLwfSatanDefeat = null;				// Lwf 討伐
	private AcLwfPlayerLoopPoint m_lwfPlayer = null;
	/// <summary>
	/// Step index of _updateTurnDeathAction, reset to 0 in the Death PROCESSING step.
	/// </summary>
	private int m_deathActionIndex = 0;

	/// <summary>
	/// Filled by _getPathEffectSatan on the first non-empty lookup and reused after that.
	/// </summary>
	private string m_pathEffectSatanResource = string.Empty;		//エフェクトパス


	//-------------------------------------------------------
	// accessor

	//-------------------------------------------------------
	// function - samples

	/// <summary>
	/// クリア
	/// </summary>
	/// <param name="aIsResetActionRecord">アクションレコードもリセットするか</param>
	public static void Clear( bool aIsResetActionRecord )
	{
		// Clear, UpdateTurn, UpdateDeathTurn and EmitDamage use Instance directly, while the
		// remaining wrappers first check IsValid and return defaults.
		Instance._clear( aIsResetActionRecord );
	}
	
	/// <summary>
	/// ターンを実行
	/// </summary>
	public static void UpdateTurn()
	{
		Instance._updateTurn();
	}

	/// <summary>
	/// 死亡時のターンを実行
	/// </summary>
	public static void UpdateDeathTurn()
	{
		// Runs the same dispatcher as UpdateTurn; it is the Death sequence state that selects the
		// death handling.
		Instance._updateTurn();
	}

	/// <summary>
	/// ダメージを受け
	/// </summary>
	public static void EmitDamage( int aDamage )
	{
		Instance._emitDamage( aDamage );
	}

	/// <summary>
	/// ライフエリアの変化チェック
	/// </summary>
	public static bool IsLifeAreaIndexChange()
	{
		if( !IsValid )
		{
			return false;
		}
		// Compares the index recorded at the last BEGIN step with the manager's current one, so it
		// stays true until the next _checkLifeArea call stores the new value.
		return( Instance.m_lifeAreaIndex != AcDgSatanManagerNew.GetLifeAreaIndex() );
	}

	/// <summary>
	/// エリア移動による再出現
	/// </summary>
	public static void SetRevisit()
	{
		if( !IsValid )
		{
			return;
		}
		// Only sets Revisit and Entry; the Entry steps do the actual showing on later UpdateTurn
		// calls.
		Instance._setRevisit();
	}

	/// <summary>
	/// 行動途中で戻ってきた時の表示
	/// </summary>
	public static void SetRevive()
	{
		if( !IsValid )
		{
			return;
		}
		Instance._setRevive();
	}

	/// <summary>
	/// 離脱時の状態をセット
	/// </summary>
	public static void SetResume( int aSequenceState , int aBattleSequenceState ,
		bool aIsLifeAreaChanged , int aWaitTurnCount , int aAttackGroupIndex )
	{
		if( !IsValid )
		{
			return;
		}
		// The ints are expected to come from the matching Get accessors below, since _setResume
		// casts them straight back to the enums.
		Instance._setResume( aSequenceState , aBattleSequenceState ,
			aIsLifeAreaChanged , aWaitTurnCount , aAttackGroupIndex );
	}

	/// <summary>
	/// シーケンスステートを取得
	/// </summary>
	public static int GetSequenceState()
	{
		if( !IsValid )
		{
			return 0;
		}
		// Cast to int so it can be stored; _setResume casts it back using the same enum order.
		return ( int )Instance.m_satanSequenceState;
	}

	/// <summary>
	/// バトルシーケンスステートを取得
	/// </summary>
	public static int GetBattleSequenceState()
	{
		if( !IsValid )
		{
			return 0;
		}
		return( int )Instance.m_battleSequenceState;
	}

	/// <summary>
	/// エリアステートが切り替わったかどうかを取得
	/// </summary>
	public static bool GetIsLifeAreaChanged()
	{
		if( !IsValid )
		{
			return false;
		}
		return Instance.m_isLifeAreaIndexChanged;
	}

	/// <summary>
	/// 待機ターン数を取得
	/// </summary>
	public static int GetWaitTurnCount()
	{
		if( !IsValid )
		{
			return 0;
		}
		return Instance.m_waitTurnCountWarning;
	}

	/// <summary>
	/// 攻撃グループのインデックスを取得
	/// </summary>
	public static int GetAttackGroupIndex()
	{
		if( !IsValid )
		{
			return 0;
		}
		// Before any attack has been chosen, index 0 is reported, which _setResume later passes to
		// GetAttackGroupDirect.
		if( Instance.m_satanActionGroup == null )
		{
			return 0;
		}
		return Instance.m_satanActionGroup.GroupIndex;
	}

	/// <summary>
	/// リジューム初期化
	/// </summary>
	public static void InitializeResume()
	{
		if( !IsValid )
		{
			return;
		}
		// Reads the states and attack group restored by SetResume, so it has to run after that
		// call.
		Instance._initializeResume();
	}
	
	//-------------------------------------------------------
	// funciton - overrides

	/// <summary>
	/// 初期化
	/// </summary>
	protected override void Awake() 
	{
		// Resets every field to its starting value once the singleton base has run; the timer is
		// created only here, so _clear keeps the same instance.
		base.Awake();

		m_satanSequenceState = ESatanSequenceState.EntryPerformance;
		m_battleSequenceState = EBattleSequenceState.Warning;
		m_waitTimer = new LcWaitTimer();
		m_lifeAreaIndex = -1;
		m_isLifeAreaIndexChanged = false;
		m_waitTurnCountWarning = 0;
		m_satanActionGroup = null;
		m_isRight = true;
		m_satanAttackAnimationInfoParamLink = null;
		m_attackPivot = new Point();
		m_attackTargetGridList = null;
		m_entryPerformanceSequenceIndex = 0;
		m_entryPerformanceTaskType = ETaskType.Start;
		m_isEmitDamage = false;
		m_visitState = ESatanVisitState.FirstTime;
		m_loadState = ELoadState.None;
		m_goLwf = null;
		m_pfbLwfSatan1StTime = null;
		m_lwfPlayer = null;
		m_deathActionIndex = 0;
		m_pathEffectSatanResource = string.Empty;
	}

	//-------------------------------------------------------
	// private - samples

	/// <summary>
	/// クリア
	/// </summary>
	/// <param name="aIsResetAction">アクションレコードもリセットするか</param>
	private void _clear( bool aIsResetAction )
	{
		// Returns the turn logic to entry-performance step 0, resets the life area to unread and
		// drops the chosen attack; m_visitState, the LWF fields and the timer are left as they
		// are, and warning markers are destroyed.
		m_satanSequenceState = ESatanSequenceState.EntryPerformance;
		m_battleSequenceState = EBattleSequenceState.Warning;
		m_lifeAreaIndex = -1;
		m_isLifeAreaIndexChanged = false;
		m_waitTurnCountWarning = 0;
		m_satanActionGroup = null;
		m_isRight = true;
		m_satanAttackAnimationInfoParamLink = null;
		m_attackTargetGridList = null;
		m_entryPerformanceSequenceIndex = 0;
		m_entryPerformanceTaskType = ETaskType.Start;
		m_isEmitDamage = false;

		AcDgSatanMarkerManager.DestroyMarker();
	}

	/// <summary>
	/// ダメージ演出を無視して次の攻撃に切り替えるかどうか
	/// </summary>
	private bool _isIgnoreDamageMotion()
	{
		// Reads Param03 of the current attack; only the exact text "1" turns the damage reaction
		// off, and a null group, attack or text counts as false.
		if( m_satanActionGroup == null )
		{
			return false;
		}
		if( m_satanActionGroup.Attack == null )
		{
			return false;
		}
		if( string.IsNullOrEmpty( m_satanActionGroup.Attack.Param03 ) )
		{
			return false;
		}
		return m_satanActionGroup.Attack.Param03 == "1";
	}

	/// <summary>
	/// ダメージを受け
	/// </summary>
	private void _emitDamage( int aDamage )
	{
		//攻撃の最中で、準無敵状態はダメージモーションを演出しない
		if( m_battleSequenceState == EBattleSequenceState.Attack && _isIgnoreDamageMotion() )
		{
			// While attacking with this flag set, the damage animation, timer change, flag and
			// blink are all skipped.
			return;
		}

		// The animation length becomes the wait time, so states that check m_isEmitDamage hold
		// until the reaction finishes.
		float tAnimationTime = AcDgSatanManagerNew.PlayDamageAnimation( m_lifeAreaIndex , aDamage , AcDgSatanManagerNew.GetCrossFadeTimeDamage() );

		m_waitTimer.SetTime( tAnimationTime );

		m_isEmitDamage = true;

		//演出の途中でアクションターンに変わるとダメージモーションがキャンセルされるので、それのケア
		if( Singleton<AcDgGameController>.Instance.GetActionTurn() != EDgActionTurn.SATAN )
		{
			// Outside the Satan's turn a coroutine restores the state's loop animation half a
			// second before the damage animation ends; for a 2.0 second animation it acts after
			// 1.5 seconds.
			StartCoroutine( _crtnEmitDamage( tAnimationTime - 0.5f ) );
		}

		AcDgSatanManagerNew.PlayDamageBlink();
	}

	/// <summary>
	/// サタンのダメージ
	/// </summary>
	private IEnumerator _crtnEmitDamage( float aWaitTime )
	{
		//待つ
		yield return new WaitForSeconds( aWaitTime );

		//サタンのターンならば抜ける
		if( Singleton<AcDgGameController>.Instance.GetActionTurn() != EDgActionTurn.SATAN )
		{
			// The turn is checked again after the wait because it may have changed; only DizzyWait
			// and the battle sub-states WarningWait and Wait get a replacement animation, other
			// states are left as they are.
			switch( m_satanSequenceState )
			{
			case ESatanSequenceState.DizzyWait:
				AcDgSatanManagerNew.PlayDizzyAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
				break;

			case ESatanSequenceState.Battle:
				switch( m_battleSequenceState )
				{
				case EBattleSequenceState.WarningWait:
					AcDgSatanManagerNew.PlayWarningLoopAnimation( m_lifeAreaIndex , m_isRight , m_satanActionGroup.GroupId , AcDgSatanManagerNew.GetCrossFadeTime() );
					break;

				case EBattleSequenceState.Wait:
					AcDgSatanManagerNew.PlayWaitAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
					break;
				}
				break;
			}
		}

		yield break;
	}

	/// <summary>
	/// プロセスステートを変更
	/// </summary>
	private void _changeProcess( EDgProcessState aProcess )
	{
		// The process state lives in AcDgGameController and is read back at the next UpdateTurn,
		// so a change made here takes effect on the following call.
		Singleton< AcDgGameController >.Instance.SetProcessState( aProcess );
	}

	/// <summary>
	/// ライフエリアのチェック
	/// </summary>
	private void _checkLifeArea()
	{
		// Runs only at BEGIN steps; when the index is unchanged nothing else happens, not even the
		// marker removal.
		int tLifeAreaIndex = AcDgSatanManagerNew.GetLifeAreaIndex();
		if( m_lifeAreaIndex == tLifeAreaIndex )
		{
			return;
		}

		m_lifeAreaIndex = tLifeAreaIndex;

		// The last area leads to Death even during the entry performance; other changes during the
		// entry performance only update the stored index.
		if( AcDgSatanManagerNew.IsLastLifeAreaIndex( tLifeAreaIndex ) )
		{
			//最終エリアになったら、死亡状態
			m_satanSequenceState = ESatanSequenceState.Death;
		}
		else if( m_satanSequenceState != ESatanSequenceState.EntryPerformance )
		{
			m_isLifeAreaIndexChanged = true;

			// Dizzy areas open the dizzy sequence and other areas replay the entry; in both cases
			// the changed flag later makes the battle restart at AddBlock.
			if( AcDgSatanManagerNew.IsDizzy( tLifeAreaIndex ) )
			{
				m_satanSequenceState = ESatanSequenceState.Dizzy;
			}
			else
			{
				m_satanSequenceState = ESatanSequenceState.Entry;
			}
		}

		// Any warning marker belongs to an attack that will not run now, so it is removed on every
		// index change.
		AcDgSatanMarkerManager.DestroyMarker();
	}

	/// <summary>
	/// 初回初期化処理
	/// </summary>
	private void _initializeFirstLoop()
	{
		if( m_lifeAreaIndex != -1 )
		{
			return;
		}
	}

	/// <summary>
	/// 攻撃範囲をマーキング
	/// </summary>
	private void _markingAttackArea()
	{
		if( m_satanActionGroup == null )
		{
			LcLogger.Warning( "null m_satanActionGroup" );
			return;
		}

		// Warning.Param01 is the area type used for both the pivot and the grid shape; Param02 is
		// the grid count for the random type and becomes 0 when empty.
		uint tAttackAreaType = uint.Parse( m_satanActionGroup.Warning.Param01 );

		m_attackTargetGridList = _getAttackAreaGridList(
			tAttackAreaType ,
			string.IsNullOrEmpty( m_satanActionGroup.Warning.Param02 ) ? 0 : int.Parse( m_satanActionGroup.Warning.Param02 ) );
		// An unlisted type returns null and the random type can return null, so an empty result
		// leaves no markers and the later apply step skips the attack.
		if( LcUtility.IsNullOrEmptyList( m_attackTargetGridList ) )
		{
			LcLogger.Warning( "null m_attackTargetGridList" );
			return;
		}

		AcDgSatanMarkerManager.EmitMarker(
			EDgSatanMarkerType.ENEMY_ATTACK ,
			m_attackTargetGridList ,
			_isAttackMarkCombine( tAttackAreaType ) );
	}

	/// <summary>
	/// 攻撃範囲のグリッドリストを取得
	/// </summary>
	private List<AcDgGrid> _getAttackAreaGridList( uint aAttackAreaType , int aCount )
	{
		// The pivot is zeroed first because _getAttackAreaGridPivot leaves it untouched when there
		// is no floor hero or the type is unlisted.
		m_attackPivot.Set( 0 , 0 );
		_getAttackAreaGridPivot( aAttackAreaType , m_attackPivot );

		switch( aAttackAreaType )
		{
		// Types 10, 20 and 30 are square areas from a left-top pivot with sides 2, 3 and 3; the
		// other types are rows, columns, skipped lines, crosses or random grids built around the
		// pivot.
		case 10:
			return AcDgGridManager.GetGridAreaPivotLeftTop( m_attackPivot.x , m_attackPivot.y , 2 );

		case 20:
			return AcDgGridManager.GetGridAreaPivotLeftTop( m_attackPivot.x , m_attackPivot.y , 3 );

		case 30:
			return AcDgGridManager.GetGridAreaPivotLeftTop( m_attackPivot.x , m_attackPivot.y , 3 );

		case 100:
			return _getAttackAreaGridRandom( aCount );

		case 110:
			return AcDgGridManager.GetGridHorizon( m_attackPivot.y , true , 0 , 0 );

		case 120:
			return AcDgGridManager.GetGridHorizon( m_attackPivot.y , true , 1 , 0 );

		case 130:
			return AcDgGridManager.GetGridHorizon( m_attackPivot.y , true , 1 , 1 );

		case 210:
			return AcDgGridManager.GetGridVirtical( m_attackPivot.x , true , 0 , 0 );

		case 220:
			// Random.Range with int arguments excludes the upper bound, so this shifts the column
			// by 0 or 1.
			return AcDgGridManager.GetGridVirtical( m_attackPivot.x + UnityEngine.Random.Range( 0 , 2 ) , true , 1 , 0 );

		case 230:
			return AcDgGridManager.GetGridVirtical( m_attackPivot.x , true , 1 , 1 );

		case 240:
			return AcDgGridManager.GetGridVirtical( m_attackPivot.x + UnityEngine.Random.Range( 0 , 2 ) , true , 2 , 1 );

		case 250:
			return AcDgGridManager.GetGridVirtical( m_attackPivot.x , true , 2 , 2 );

		case 310:
			return AcDgGridManager.GetGridHorizonSkip( m_attackPivot.y , true , 0 , 1 );

		case 320:
			return AcDgGridManager.GetGridHorizonSkip( m_attackPivot.y , true , 0 , 2 );
			
		case 330:
			return AcDgGridManager.GetGridHorizonSkip( m_attackPivot.y , true , 0 , 3 );
			
		case 410:
			return AcDgGridManager.GetGridVirticalSkip( m_attackPivot.x , true , 1 , 1 );

		case 420:
			return AcDgGridManager.GetGridVirticalSkip( m_attackPivot.x , true , 2 , 2 );
			
		case 430:
			return AcDgGridManager.GetGridVirticalSkip( m_attackPivot.x , true , 3 , 3 );

		case 510:
			return AcDgGridManager.GetGridXross( m_attackPivot.x , m_attackPivot.y , ( int )AcDgInfoManager.GetFloorWidth() );

		case 520:
			return AcDgGridManager.GetGridXrossWidth( m_attackPivot.x , m_attackPivot.y , ( int )AcDgInfoManager.GetFloorWidth() , 3 );

		// Unlisted types give null, which _markingAttackArea treats as having no target.
		default:
			return null;
		}
	}

	/// <summary>
	/// 攻撃範囲のグリッドピボットを取得
	/// </summary>
	private void _getAttackAreaGridPivot( uint aAttackAreaType , Point aPivot )
	{
		AcDgFloorHero tFloorHero = AcDgHero.FloorHero;
		if( tFloorHero == null )
		{
			return;
		}
		
		int tFloorHeight = ( int )AcDgInfoManager.GetFloorHeight();
		int tHeroX = tFloorHero.GridX;
		// The pivot row is the floor height minus 8, not the hero's GridY; only the column follows
		// the hero.
		int tHeroY = tFloorHeight - 8;

		switch( aAttackAreaType )
		{
		// The square types get a random pivot up to the given range minus 1 grids left of and
		// above the hero position through _getValidAttackAreaGridPivot.
		case 10:
			_getValidAttackAreaGridPivot( aAttackAreaType , tHeroX , tHeroY , 2 , aPivot );
			break;

		case 20:
			_getValidAttackAreaGridPivot( aAttackAreaType , tHeroX , tHeroY , 3 , aPivot );
			break;

		case 30:
			_getValidAttackAreaGridPivot( aAttackAreaType , tHeroX , tHeroY , 4 , aPivot );
			break;
			
		case 100:
		case 110:
		case 120:
		case 130:
		case 210:
		case 220:
		case 230:
		case 240:
		case 250:
		case 310:
		case 320:
		case 330:
		case 410:
		case 420:
		case 430:
		case 510:
		case 520:
			// All other types use the hero column and the derived row directly as the pivot.
			aPivot.x = tHeroX;
			aPivot.y = tHeroY;
			break;
		}
	}
	
	/// <summary>
	/// Warning のマーキングを結合するか
	/// </summary>
	private bool _isAttackMarkCombine( uint aAttackAreaType )
	{
		return false;
	}
	
	/// <summary>
	/// 攻撃範囲のグリッドピボットを取得(攻撃範囲内にキャラクターが含まれるもの)
	/// </summary>
	private void _getValidAttackAreaGridPivot( uint aAttackAreaType , int aHeroGridX , int aHeroGridY , int aRange , Point aPivot )
	{
		// Random.Range on ints is exclusive at the top, so both offsets lie in 0 to aRange - 1;
		// with aRange 2 and a start of (5, 12) the pivot is one of (5, 12), (4, 12), (5, 11) or
		// (4, 11).
		int tAddX = UnityEngine.Random.Range( 0 , aRange );
		int tAddY = UnityEngine.Random.Range( 0 , aRange );

		aPivot.x = aHeroGridX - tAddX;
		aPivot.y = aHeroGridY - tAddY;
	}

	/// <summary>
	/// 攻撃範囲を取得（ランダム攻撃）
	/// </summary>
	private List<AcDgGrid> _getAttackAreaGridRandom( int aCount )
	{
		AcDgFloorHero tFloorHero = AcDgHero.FloorHero;
		if( tFloorHero == null )
		{
			return null;
		}
		// Starts from every grid, drops grids masked from the hero's position and empty grids,
		// then samples the rest without repeats.
		List<AcDgGrid> tGridList = AcDgGridManager.GetGridAll();

		//隠されているグリッドを除去
		tGridList = AcDgGridManager.RemoveMaskedGrid( tFloorHero.GridX , tFloorHero.GridY , tGridList );

		//空のグリッドを除去
		tGridList = tGridList.Where( elm => !elm.IsEmpty() ).ToList();

		if( LcUtility.IsNullOrEmptyList( tGridList ) )
		{
			return null;
		}
		else if( tGridList.Count <= aCount )
		{
			// When there are no more candidates than requested, all of them are returned in list
			// order with no random pick.
			return tGridList;
		}

		//指定した数だけ抜き出す
		List<AcDgGrid> tTargetGridList = new List< AcDgGrid >();
		// Each pick removes its grid from the candidates, so no grid is chosen twice; for 6
		// candidates and aCount 3 the index ranges are 0 to 5, 0 to 4 and 0 to 3.
		for( int i = 0 ; i < aCount ; i++ )
		{
			int tIndex = UnityEngine.Random.Range( 0 , tGridList.Count );
			tTargetGridList.Add( tGridList[ tIndex ] );
			tGridList.RemoveAt( tIndex );
		}
		return tTargetGridList;
	}

	/// <summary>
	/// 攻撃技能対応の攻撃処理
	/// </summary>
	private void _applyAttack()
	{
		//攻撃の種類別
		int tAttackType = int.Parse( m_satanActionGroup.Attack.Param00 );
		// Param00 selects the kind of attack; a value outside the four cases applies nothing,
		// though the attack animation and the damage and falling steps still run.
		switch( tAttackType )
		{
		case 20:	//ダメージ
			_applyDamageToTargetGrid();
			break;

		case 10:	//即死
			_applyDeathToTargetGrid();
			break;

		case 40:	//システムギミック変化
			_applyChangeGimmickToTargetGrid();
			break;

		case 30:	//モンスター変化
			_applyChangeMonsterToTargetGrid();
			break;
		}
	}
	
	/// <summary>
	/// 攻撃エリアがランダムかどうか
	/// </summary>
	private bool _getIsRandomAttackArea()
	{
		if( m_satanActionGroup == null )
		{
			return false;
		}
		if( m_satanActionGroup.Warning == null )
		{
			return false;
		}
		if( string.IsNullOrEmpty( m_satanActionGroup.Warning.Param01 ) )
		{
			return false;
		}
		// Type 100 is the random-grid area; with it, effects are shown on every damaged grid, even
		// ones holding breakable blocks.
		return( uint.Parse( m_satanActionGroup.Warning.Param01 ) == 100 );
	}
	

	/// <summary>
	/// ターゲットグリッドに死亡を差し入れる
	/// </summary>
	private void _applyDeathToTargetGrid()
	{
		if( LcUtility.IsNullOrEmptyList( m_attackTargetGridList ) )
		{
			LcLogger.Warning( "null m_attackTargetGridList" );
			return;
		}

		float tDamageDelay = m_satanAttackAnimationInfoParamLink.DamageEmitDelay;
		float tDamageDelayBlock = m_satanAttackAnimationInfoParamLink.DamageEmitDelay;

		string tEffectPath = AcMasterDataFileId.GetFileName( m_satanActionGroup.Attack.AdaptEffectId );
		if( !string.IsNullOrEmpty( tEffectPath ) )
		{
			tEffectPath = _getPathEffectSatan() + tEffectPath;
		}

		bool tIsRandomAttackArea = _getIsRandomAttackArea();

		// Grids with nothing damageable are skipped and get no effect either.
		foreach( AcDgGrid tGrid in m_attackTargetGridList )
		{
			if( !tGrid.HasDamageable() )
			{
				continue;
			}

			// Uses a fixed damage of 999999999 rather than _getDamage; block grids and other grids
			// both take DamageEmitDelay from the attack animation info.
			tGrid.SetDamage(
				999999999 ,
				tGrid.HasType( EFloorObjectType.BLOCK ) ? tDamageDelayBlock : tDamageDelay ,
				EDamagedBy.Satan ,
				AcDgSatanManagerNew.GetSatanName() ,
				AcDgSatanManagerNew.GetMonsterRecord() ,
				0 , 0 );

			//ランダムが有効であれば、普通に表示すればOK
			if( tIsRandomAttackArea || !tGrid.HasBreakableBlock() )
			{
				//エフェクト表示
				AcDgEffect.InvokeEffect( tEffectPath , tGrid.transform );
			}
		}

		//SE処理
		string tSeName = AcMasterDataFileId.GetFileName( m_satanActionGroup.Attack.AdaptSeId );
		// The sound plays once per attack, whether or not any grid was hit.
		AcDgSoundManager.PlaySe( tSeName );
	}

	/// <summary>
	/// ターゲットグリッドにダメージを差し入れる
	/// </summary>
	private void _applyDamageToTargetGrid()
	{
		if( LcUtility.IsNullOrEmptyList( m_attackTargetGridList ) )
		{
			LcLogger.Warning( "null m_attackTargetGridList" );
			return;
		}

		float tDamageDelay = m_satanAttackAnimationInfoParamLink.DamageEmitDelay;
		float tDamageDelayBlock = m_satanAttackAnimationInfoParamLink.DamageEmitDelay;

		string tEffectPath = AcMasterDataFileId.GetFileName( m_satanActionGroup.Attack.AdaptEffectId );
		if( !string.IsNullOrEmpty( tEffectPath ) )
		{
			tEffectPath = _getPathEffectSatan() + tEffectPath;
		}

		// Param02 gives the damage amount, 3 when empty.
		int tDamage = _getDamage();
		bool tIsRandomAttackArea = _getIsRandomAttackArea();
		foreach( AcDgGrid tGrid in m_attackTargetGridList )
		{
			if( !tGrid.HasDamageable() )
			{
				continue;
			}

			// The same delay is passed to the effect below so the visual appears with the damage;
			// the death variant starts its effect at once instead.
			float tDelay = tGrid.HasType( EFloorObjectType.BLOCK ) ? tDamageDelayBlock : tDamageDelay;
			tGrid.SetDamage(
				tDamage ,
				tDelay ,
				EDamagedBy.Satan , AcDgSatanManagerNew.GetSatanName() , AcDgSatanManagerNew.GetMonsterRecord() ,
				0 , 0 );

			//ランダムが有効であれば、普通に表示すればOK
			if( tIsRandomAttackArea || !tGrid.HasBreakableBlock() )
			{
				//エフェクト表示
				AcDgEffect.InvokeEffect(
					tEffectPath ,
					tGrid.transform ,
					Vector3.zero , true , Quaternion.identity ,
					tDelay );
			}
		}

		//SE処理
		string tSeName = AcMasterDataFileId.GetFileName( m_satanActionGroup.Attack.AdaptSeId );
		AcDgSoundManager.PlaySe( tSeName );
	}

	/// <summary>
	/// ターゲットグリッドにモンスターを差し入れる
	/// </summary>
	private void _applyChangeMonsterToTargetGrid()
	{
		if( LcUtility.IsNullOrEmptyList( m_attackTargetGridList ) )
		{
			LcLogger.Warning( "null m_attackTargetGridList" );
			return;
		}

		// The shared timer is raised to at least the emit delay so the DAMAGING step cannot finish
		// before the coroutine replaces the grids; a longer remaining time is kept.
		float tDamageDelay = m_satanAttackAnimationInfoParamLink.DamageEmitDelay;
		if( m_waitTimer.GetLeftTime() < tDamageDelay )
		{
			m_waitTimer.SetTime( tDamageDelay );
		}

		StartCoroutine( _crtnApplyChangeMonsterToTargetGrid( tDamageDelay ) );
	}

	/// <summary>
	/// モンスター変化をひと時待機
	/// </summary>
	private IEnumerator _crtnApplyChangeMonsterToTargetGrid( float aDelay )
	{
		yield return new WaitForSeconds( aDelay );

		// Param02 is read as the monster id, 100 when empty.
		uint tMonsterId = _getMonsterId();
		string tEffectName = AcMasterDataFileId.GetFileName( m_satanActionGroup.Attack.AdaptEffectId );
		if( !string.IsNullOrEmpty( tEffectName ) )
		{
			tEffectName = _getPathEffectSatan() + tEffectName;
		}
		foreach( AcDgGrid tGrid in m_attackTargetGridList )
		{
			// The hero's grid is never replaced; every other target grid has all its objects
			// removed before the new enemy is created on it.
			if( tGrid.HasType( EFloorObjectType.HERO ) )
			{
				continue;
			}
			tGrid.RemoveObjectAll( true );
			AcDgDungeonGenerator.CreateFieldEnemy( tMonsterId , tGrid.GridX , tGrid.GridY );

			AcDgEffect.InvokeEffect(
				tEffectName ,
				tGrid.transform
				);
		}

		//SE処理
		string tSeName = AcMasterDataFileId.GetFileName( m_satanActionGroup.Attack.AdaptSeId );
		AcDgSoundManager.PlaySe( tSeName );
	}
	
	/// <summary>
	/// ターゲットグリッドにシステムギミックを差し入れる
	/// </summary>
	private void _applyChangeGimmickToTargetGrid()
	{
		if( LcUtility.IsNullOrEmptyList( m_attackTargetGridList ) )
		{
			LcLogger.Warning( "null m_attackTargetGridList" );
			return;
		}

		// Same timer rule as the monster change: the wait is raised to at least the emit delay
		// before the coroutine runs.
		float tDamageDelay = m_satanAttackAnimationInfoParamLink.DamageEmitDelay;
		if( m_waitTimer.GetLeftTime() < tDamageDelay )
		{
			m_waitTimer.SetTime( tDamageDelay );
		}
		
		StartCoroutine( _crtnApplyChangeGimmickToTargetGrid( tDamageDelay ) );
	}

	
	/// <summary>
	/// ギミック変化をひと時待機
	/// </summary>
	private IEnumerator _crtnApplyChangeGimmickToTargetGrid( float aDelay )
	{
		yield return new WaitForSeconds( aDelay );

		// Param02 is read as the gimmick id, 600 when empty; the gimmick record supplies the
		// DefineId used to create it.
		uint tGimmickId = _getGimmickId();
		AcMasterDataGimmickRecord tRecord = AcMasterDataGimmick.GetRecordById( tGimmickId );
		string tEffectName = AcMasterDataFileId.GetFileName( m_satanActionGroup.Attack.AdaptEffectId );
		if( !string.IsNullOrEmpty( tEffectName ) )
		{
			tEffectName = _getPathEffectSatan() + tEffectName;
		}
		foreach( AcDgGrid tGrid in m_attackTargetGridList )
		{
			if( tGrid.HasType( EFloorObjectType.HERO ) )
			{
				continue;
			}

			tGrid.RemoveObjectAll( true );
			// Param03 of the attack is forwarded to the new gimmick, the same field
			// _isIgnoreDamageMotion reads; the direction comes from the gimmick id and the grid's
			// column.
			AcDgDungeonGenerator.CreateFieldGimmick(
				tRecord.DefineId ,
				tGrid.GridX ,
				tGrid.GridY ,
				m_satanActionGroup.Attack.Param03 ,
				AcDgUtility.GetGimmickDir( tGimmickId , tGrid.GridX )
				);
			
			AcDgEffect.InvokeEffect(
				tEffectName ,
				tGrid.transform
				);
		}
		
		//SE処理
		string tSeName = AcMasterDataFileId.GetFileName( m_satanActionGroup.Attack.AdaptSeId );
		AcDgSoundManager.PlaySe( tSeName );
	}


	/// <summary>
	/// ダメージ量取得
	/// </summary>
	private int _getDamage()
	{
		if( string.IsNullOrEmpty( m_satanActionGroup.Attack.Param02 ) )
		{
			return 3;
		}
		return int.Parse( m_satanActionGroup.Attack.Param02 );
	}
	
	/// <summary>
	/// 変化対象のモンスターIDを取得
	/// </summary>
	private uint _getMonsterId()
	{
		if( string.IsNullOrEmpty( m_satanActionGroup.Attack.Param02 ) )
		{
			return 100;
		}
		return uint.Parse( m_satanActionGroup.Attack.Param02 );
	}
		
	/// <summary>
	/// 変化対象のギミックIDを取得
	/// </summary>
	private uint _getGimmickId()
	{
		if( string.IsNullOrEmpty( m_satanActionGroup.Attack.Param02 ) )
		{
			return 600;
		}
		return uint.Parse( m_satanActionGroup.Attack.Param02 );
	}

	/// <summary>
	/// 攻撃の開始位置に移動
	/// </summary>
	private void _moveToAttackPosition( float aTime , bool aIsRight )
	{
		// The target is the hero's local position at height 0; for IsLR attacks it moves OffsetLR
		// toward the chosen side, so hero x 2.0 and offset 1.5 give 3.5 on the right and 0.5 on
		// the left.
		Vector3 tPos = AcDgHero.FloorHero.transform.localPosition;
		tPos.y = 0.0f;

		if( m_satanAttackAnimationInfoParamLink.IsLR )
		{
			float tOffsetLR = m_satanAttackAnimationInfoParamLink.OffsetLR;
			tPos.x += aIsRight ? tOffsetLR : -tOffsetLR;
		}

		AcDgSatanManagerNew.MoveToPosition( tPos , aTime );
	}

	/// <summary>
	/// 攻撃関連設定
	/// </summary>
	private void _setupAttackInfo()
	{
		// Picks a random attack group for the current life area, the side from the hero's column
		// and the animation info from the first motion id, so the motion list needs at least one
		// entry.
		m_satanActionGroup = AcDgSatanManagerNew.GetAttackGroupRandom( m_lifeAreaIndex );
		m_isRight = AcDgGridManager.IsRight( AcDgHero.FloorHero.GridX );
		string tChangeMotionName = AcDgSatanManagerNew.GetAnimationName( m_satanActionGroup.Attack.MotionIdList[ 0 ] );
		m_satanAttackAnimationInfoParamLink = AcDgSatanManagerNew.GetAttackAnimationInfoParam( tChangeMotionName );
	}

	/// <summary>
	/// 再出現
	/// </summary>
	private void _setRevisit()
	{
		m_visitState = ESatanVisitState.Revisit;
		m_satanSequenceState = ESatanSequenceState.Entry;
	}

	/// <summary>
	/// エフェクトのパスを取得
	/// </summary>
	private string _getPathEffectSatan()
	{
		// An empty lookup result leaves the field empty, so the lookup repeats on each call until
		// it returns text.
		if( string.IsNullOrEmpty( m_pathEffectSatanResource ) )
		{
			m_pathEffectSatanResource = AcMasterDataText.GetText(EResourcePathKey.PATH_D_DG_EFFECT_SATAN.ToString());
		}
		return m_pathEffectSatanResource;
	}
	//-------------------------------------------------------
	// private - functions

	/// <summary>
	/// ターンを実行
	/// </summary>
	private void _updateTurn()
	{
		// While the mid-boss GUI runs, the whole turn is held; m_waitTimer advances only inside
		// the handlers, so it holds too.
		if( AcDgGuiMidBoss.IsRunning() )
		{
			return;
		}
		EDgProcessState tProcessState = Singleton< AcDgGameController >.Instance.GetProcessState();

		//開始状態時に初期化判定
		if( tProcessState == EDgProcessState.BEGIN )
		{
			//初回初期化
			_initializeFirstLoop();

			//エリア変化検知
			_checkLifeArea();
		}

		//シーケンスステートに応じて処理
		switch( m_satanSequenceState )
		{
		// Each handler runs one process step per call; a sub-state chained with BEGIN continues on
		// the next call of the same turn.
		case ESatanSequenceState.EntryPerformance:
			_updateTurnEntryPerformance( tProcessState );
			break;
			
		case ESatanSequenceState.Entry:
			_updateTurnEntry( tProcessState );
			break;

		case ESatanSequenceState.EntryWait:
			_updateTurnEntryWait( tProcessState );
			break;

		case ESatanSequenceState.Battle:
			_updateTurnBattle( tProcessState );
			break;

		case ESatanSequenceState.Death:
			_updateTurnDeath( tProcessState );
			break;

		case ESatanSequenceState.Dizzy:
			_updateTurnDizzy( tProcessState );
			break;

		case ESatanSequenceState.DizzyWait:
			_updateTurnDizzyWait( tProcessState );
			break;
		}
	}

	/// <summary>
	/// ターンを実行( ESatanSequenceState.Entry )
	/// </summary>
	private void _updateTurnEntry( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		// The wait uses whatever the timer holds; coming from DizzyWait it is the 1 second set
		// there while the camera moves to the Satan.
		case EDgProcessState.BEGIN:

			//待機(カメラが移動しきるまで)
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}

			//カメラ切り替え
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.SATAN );
			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:

			//初回処理
			if( m_visitState == ESatanVisitState.Revisit )
			{
				//登場処理
				AcDgSatanManagerNew.SetIsVisible( true );
				// A revisit has to make the Satan and its GUI visible again before the start
				// animation; the animation length becomes the ACTIONING wait.
				m_waitTimer.SetTime( AcDgSatanManagerNew.PlayStartAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() ) );

				//画面GUIのスライドイン
				AcDgGuiBaseTop.SlideIn();
				AcDgGuiBaseBottom.SlideIn();

				//画面GUI(サタンステータス)
				AcDgGuiSatanStatus.Open();

				m_visitState = ESatanVisitState.FirstTime;
			}
			else
			{
				m_waitTimer.SetTime( AcDgSatanManagerNew.PlayStartAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() ) );
			}
			

			_changeProcess( EDgProcessState.ACTIONING );
			break;

		case EDgProcessState.ACTIONING:

			//待機
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}

			//次シーケンスへ
			m_satanSequenceState = ESatanSequenceState.EntryWait;
			_changeProcess( EDgProcessState.BEGIN );
			break;
		}
	}
	
	/// <summary>
	/// ターンを実行( ESatanSequenceState.EntryWait )
	/// </summary>
	private void _updateTurnEntryWait( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			_changeProcess( EDgProcessState.PROCESSING );
			break;
			
		case EDgProcessState.PROCESSING:

			//待機モーション再生
			AcDgSatanManagerNew.PlayWaitAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
			// The wait animation gets half a second before the battle starts.
			m_waitTimer.SetTime( 0.5f );

			_changeProcess( EDgProcessState.ACTIONING );
			break;
			
		case EDgProcessState.ACTIONING:

			//待機
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}

			//次シーケンスへ
			m_satanSequenceState = ESatanSequenceState.Battle;

			// After a life-area change the battle restarts at AddBlock; otherwise it goes straight
			// to a new warning.
			if( m_isLifeAreaIndexChanged )
			{
				m_isLifeAreaIndexChanged = false;
				m_battleSequenceState = EBattleSequenceState.AddBlock;
			}
			else
			{
				m_battleSequenceState = EBattleSequenceState.Warning;
			}
			_changeProcess( EDgProcessState.BEGIN );
			break;
		}
	}

	/// <summary>
	/// ターンを実行( ESatanSequenceState.Death )
	/// </summary>
	private void _updateTurnDeath( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			//死亡モーション再生
			m_waitTimer.SetTime( AcDgSatanManagerNew.PlayDeathAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() ) );
			AcDgSatanMarkerManager.DestroyMarker();

			// GUIスライドアウト
			AcDgGuiBaseTop.SlideOut();
			AcDgGuiBaseBottom.SlideOut();

			// サタンのステータスGUI
			AcDgGuiSatanStatus.Close();

			m_deathActionIndex = 0;

			_changeProcess( EDgProcessState.ACTIONING );
			break;

		case EDgProcessState.ACTIONING:
			//アクション
			//完了判定
			if( !_updateTurnDeathAction() )
			{
				return;
			}
			
			_changeProcess( EDgProcessState.END );
			break;
		}
	}

	/// <summary>
	/// 死亡アクション
	/// </summary>
	/// <returns>true…演出終了</returns>
	private bool _updateTurnDeathAction()
	{
		// Step 0 waits for the death animation, step 1 starts loading the defeat LWF, step 2 shows
		// it once loaded and step 3 waits for it to finish before leaving the floor; only step 3
		// can return true.
		switch( m_deathActionIndex )
		{
		case 0:
			//運動の次のアクションまでの時間待ち
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return false;
			}
			m_deathActionIndex ++;
			break;

		case 1:
			//lwfのロード開始
			m_loadState = ELoadState.Loading;
			// The load runs asynchronously; its callback switches the camera to the clear view and
			// hides the attack icon, while step 2 polls m_loadState.
			LcAssetBundleLoader.Instance.Load(
				AcMasterDataText.GetText(EResourcePathKey.PATH_D_LWF.ToString()) + ELwfSatan.fx_bossClear.ToString() ,
				( UnityEngine.Object aObj ) =>
				{
					m_pfbLwfSatanDefeat = aObj as GameObject;
					m_loadState = ELoadState.Complete;

					//カメラをクリア用に切り替え
					Singleton< AcDgCameraTarget >.Instance.SetLimitPosY( 0.0f );
					Singleton< AcDgCameraTarget >.Instance.MoveToHeroDirect();
					Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.CLEAR );

					//攻撃アイコンを非表示
					AcDgGuiAttack.SetIsVisible( false );
				} ,
				false
			);
			m_deathActionIndex ++;
			break;

		case 2:
			//ロード待ち
			if( m_loadState != ELoadState.Complete )
			{
				return false;
			}

			// The instance is parented to the GUI anchor centre, and playback reports its end
			// through _cbLwfSatanDefeat.
			m_goLwf = UnityEngine.Object.Instantiate( m_pfbLwfSatanDefeat ) as GameObject;

			LcUtility.SetTransformParent( m_goLwf.transform , m_tfGuiAnchorCenter );

			m_lwfPlayer = m_goLwf.GetComponentInChildren< AcLwfPlayerLoopPoint >();
			m_lwfPlayer.Play( false , false , _cbLwfSatanDefeat );

			AcDgSoundManager.PlayJingle( EJingle.jingle_kill_satan00 );

			// 命乞いのポーズ
			AcDgHero.FloorHero.SetAnimationDirect( EHeroAnim.DG_CLEAR00 );


			m_waitState = EWaitState.Waiting;
			m_deathActionIndex ++;
			break;

		case 3:
			// Holds until the LWF callback sets Complete, then exits the floor and ends the death
			// sequence.
			if( m_waitState != EWaitState.Complete )
			{
				return false;
			}

			//全滅なので完了時に冒険者ステータスを表示する
			AcDgTouchManager.CallExitFloor( true , true , 1 );

			//一連の処理が終了
			return true;
		}

		return false;
	}


	/// <summary>
	/// Called when the defeat LWF playback ends, releasing step 3 of the death action.
	/// </summary>
	private void _cbLwfSatanDefeat()
	{
		m_waitState = EWaitState.Complete;
	}

	/// <summary>
	/// ターンを実行( ESatanSequenceState.Dizzy )
	/// </summary>
	private void _updateTurnDizzy( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			//カメラのモード設定
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.SATAN );
			Singleton< AcDgCameraTarget >.Instance.MoveToMidBoss( _getDizzyCameraTargetPos() );
			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			// PlayDizzyAnimation returns the action record for this area; without one the dizzy
			// phase is skipped and Entry starts at the next call.
			AcMasterDataSatanRecordPatternAction tActionRecord = AcDgSatanManagerNew.PlayDizzyAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
			if( tActionRecord == null )
			{
				m_satanSequenceState = ESatanSequenceState.Entry;
				_changeProcess( EDgProcessState.BEGIN );
				break;
			}
			// Param00 of the record sets how many DizzyWait turns follow.
			m_waitTurnCountWarning = int.Parse( tActionRecord.Param00 );
			_changeWeak( tActionRecord );
			// Three seconds for the weak-point changes and message before the camera returns to
			// the hero.
			m_waitTimer.SetTime( 3.0f );
			_changeProcess( EDgProcessState.ACTIONING );
			break;

		case EDgProcessState.ACTIONING:
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}

			//カメラのモード設定
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.NORMAL );
			Singleton< AcDgCameraTarget >.Instance.MoveToHero();

			//次の状態へ
			m_satanSequenceState = ESatanSequenceState.DizzyWait;
			_changeProcess( EDgProcessState.BEGIN );
			break;
		}
	}

	/// <summary>
	/// 指定数の FloorEnemy を返す
	/// </summary>
	private List<AcDgFloorEnemy> _getFloorEnemyListRandom( int aCount )
	{
		// Picks up to aCount enemies at random without repeats, removing each pick from the list
		// it got and stopping once that list is empty; aCount 0 gives an empty list and no enemies
		// gives null.
		List<AcDgFloorEnemy> tEnemyList = AcDgGridManager.GetFloorEnemyList();

		if( LcUtility.IsNullOrEmptyList( tEnemyList ) )
		{
			return null;
		}

		List<AcDgFloorEnemy> tResultList = new List< AcDgFloorEnemy >();

		for( int i = 0 ; i < aCount ; i++ )
		{
			int tIndex = UnityEngine.Random.Range( 0 , tEnemyList.Count );
			tResultList.Add( tEnemyList[ tIndex ] );
			tEnemyList.RemoveAt( tIndex );

			if( tEnemyList.Count <= 0 )
			{
				break;
			}
		}

		return tResultList;
	}

	/// <summary>
	/// 指定数の FloorBlock を返す
	/// </summary>
	private List<AcDgFloorBlock> _getFloorBlcokListRandom( int aCount )
	{
		// Same sampling as _getFloorEnemyListRandom, applied to floor blocks.
		List<AcDgFloorBlock> tEnemyList = AcDgGridManager.GetFloorBlockList();

		if( LcUtility.IsNullOrEmptyList( tEnemyList ) )
		{
			return null;
		}
		
		List<AcDgFloorBlock> tResultList = new List< AcDgFloorBlock >();
		
		for( int i = 0 ; i < aCount ; i++ )
		{
			int tIndex = UnityEngine.Random.Range( 0 , tEnemyList.Count );
			tResultList.Add( tEnemyList[ tIndex ] );
			tEnemyList.RemoveAt( tIndex );
			
			if( tEnemyList.Count <= 0 )
			{
				break;
			}
		}
		
		return tResultList;
	}

	/// <summary>
	/// 短役処理
	/// </summary>
	private void _changeWeak( AcMasterDataSatanRecordPatternAction aActionRecord )
	{
		// Each enemy whose record's BaseActionId is not 900 shows an escape effect and has its
		// grid turned into a weak point; the message is pushed whenever the enemy list is
		// non-empty, even if no enemy passed the filter.
		List<AcDgFloorEnemy> tEnemyList = AcDgGridManager.GetFloorEnemyList();

		if( !LcUtility.IsNullOrEmptyList( tEnemyList ) )
		{
			foreach( AcDgFloorEnemy tEnemy in tEnemyList.Where( elm => elm.RecordLink.BaseActionId != 900 ) )
			{
				AcDgEffect.InvokeEnemyEscape( tEnemy.transform.parent , tEnemy.transform.localPosition );

				//短役にすり替えるエフェクトは、2D側に置くことにしました
				AcDgUtility.ChangeToSatanWeakPoint( tEnemy.GridX , tEnemy.GridY );
			}

			AcDgGuiWindowMessage.PushMessageConvert( "TX_DG_SATAN_DIZZY01" , false , true );
		}
	}

	//ふらつき時のカメラの注視点
	private Vector3 _getDizzyCameraTargetPos()
	{
		// Targets column 0 two rows above the highest popup row, with x then forced to 0.
		Vector3 tPos = AcDgGridManager.GridToCoord( 0 , _getPopupMaxY() + 2 );
		tPos.x = 0.0f;
		return tPos;
	}

	/// <summary>
	/// ターンを実行( ESatanSequenceState.DizzyWait )
	/// </summary>
	private void _updateTurnDizzyWait( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			_changeProcess( EDgProcessState.ACTIONING );
			break;
			
		case EDgProcessState.ACTIONING:

			//ダメージ演出処理がたまたま完了しているタイミングの時は、焦らずまた再生する
			if( m_isEmitDamage )
			{
				// If a damage reaction started, its timer is waited out and the dizzy loop is
				// replayed before the countdown; otherwise the timer left from earlier steps is
				// waited out.
				if( !m_waitTimer.Update( Time.deltaTime ) )
				{
					return;
				}
				AcDgSatanManagerNew.PlayDizzyAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
				m_isEmitDamage = false;
			}
			else
			{
				if( !m_waitTimer.Update( Time.deltaTime ) )
				{
					return;
				}
			}

			// The countdown message shows only while at least two turns remain; with Param00 3 the
			// first two turns show it and the third returns to Entry.
			if( 2 <= m_waitTurnCountWarning )
			{
				AcDgGuiWindowMessage.PushMessageConvert( "TX_DG_SATAN_DIZZY00" , false , true , "satan" , AcDgSatanManagerNew.GetSatanName() );
			}

			m_waitTurnCountWarning --;
			if( m_waitTurnCountWarning <= 0 )
			{
				// On the last turn the camera moves to the Satan, and the 1 second set here is
				// what Entry's BEGIN step waits for.
				Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.SATAN );
				Singleton< AcDgCameraTarget >.Instance.MoveToMidBoss( _getDizzyCameraTargetPos() );
				m_waitTimer.SetTime( 1.0f );

				AcDgGuiWindowMessage.PushMessageConvert( "TX_DG_SATAN_DIZZY10" , false , true , "satan" , AcDgSatanManagerNew.GetSatanName() );
				m_satanSequenceState = ESatanSequenceState.Entry;
				_changeProcess( EDgProcessState.BEGIN );
			}
			else
			{
				_changeProcess( EDgProcessState.END );
			}
			break;
		}
	}
	
	/// <summary>
	/// ターンを実行( ESatanSequenceState.Battle )
	/// </summary>
	private void _updateTurnBattle( EDgProcessState aProcessState )
	{
		switch( m_battleSequenceState )
		{
		case EBattleSequenceState.Warning:
			_updateTurnBattleWarning( aProcessState );
			break;

		case EBattleSequenceState.WarningWait:
			_updateTurnBattleWarningWait( aProcessState );
			break;
			
		case EBattleSequenceState.Attack:
			_updateTurnBattleAttack( aProcessState );
			break;
			
		case EBattleSequenceState.AttackEnd:
			_updateTurnBattleAttackEnd( aProcessState );
			break;
			
		case EBattleSequenceState.Wait:
			_updateTurnBattleWait( aProcessState );
			break;
			
		case EBattleSequenceState.AddBlock:
			_updateTurnBattleAddBlock( aProcessState );
			break;
		}
	}

	/// <summary>
	/// ターンを実行( EBattleSequenceState.Warning )
	/// </summary>
	private void _updateTurnBattleWarning( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			//カメラのモード設定
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.MONSTER );
			// Each battle sub-state that acts plays the enemy turn banner at its BEGIN step.
			AcDgGuiTurnChange.Play( EDgActionTurn.ENEMY );
			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			//攻撃設定
			_setupAttackInfo();

			//マーキング
			_markingAttackArea();

			//移動
			_moveToAttackPosition( 1.0f , m_isRight );

			//警告モーションに変更
			float tChangeTime = AcDgSatanManagerNew.PlayWarningAnimation(
				m_lifeAreaIndex , m_isRight ,
				m_satanActionGroup.GroupId , AcDgSatanManagerNew.GetCrossFadeTime() );
			// The warning animation's change time is the ACTIONING wait before the loop animation
			// starts.
			m_waitTimer.SetTime( tChangeTime );

			_changeProcess( EDgProcessState.ACTIONING );
			break;
			
		case EDgProcessState.ACTIONING:
			//待機
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}

			//警告待機ループモーションに変更
			AcDgSatanManagerNew.PlayWarningLoopAnimation(
				m_lifeAreaIndex , m_isRight ,
				m_satanActionGroup.GroupId , AcDgSatanManagerNew.GetCrossFadeTime() );

			//状態を進ませる
			m_battleSequenceState = EBattleSequenceState.WarningWait;
			// The wait count comes from the manager for this area and group; the turn then ends,
			// and WarningWait decrements it once per later turn.
			m_waitTurnCountWarning = AcDgSatanManagerNew.GetWarningWaitTurnCount(
				m_lifeAreaIndex , m_satanActionGroup.GroupId );

			_changeProcess( EDgProcessState.END );
			break;
		}
	}

	
	/// <summary>
	/// ターンを実行( EBattleSequenceState.WarningWait )
	/// </summary>
	private void _updateTurnBattleWarningWait( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			//カメラのモード設定
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.MONSTER );
			AcDgGuiTurnChange.Play( EDgActionTurn.ENEMY );

			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			_changeProcess( EDgProcessState.ACTIONING );
			break;

		case EDgProcessState.ACTIONING:

			//ダメージ演出処理がたまたま完了しているタイミングの時は、焦らずまた再生する
			if( m_isEmitDamage )
			{
				// A damage reaction replaced the warning loop, so once it finishes the loop is
				// replayed; the countdown below still runs in the same call.
				if( !m_waitTimer.Update( Time.deltaTime ) )
				{
					return;
				}

				AcDgSatanManagerNew.PlayWarningLoopAnimation(
					m_lifeAreaIndex , m_isRight ,
					m_satanActionGroup.GroupId , AcDgSatanManagerNew.GetCrossFadeTime() );
				m_waitTimer.SetTime( 1.0f );
				m_isEmitDamage = false;
			}
			else if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}

			m_waitTurnCountWarning --;
			// With a count of 2, the first WarningWait turn leaves 1 and ends; the second reaches
			// 0 and starts Attack in the same turn.
			if( m_waitTurnCountWarning <= 0 )
			{
				m_battleSequenceState = EBattleSequenceState.Attack;
				_changeProcess( EDgProcessState.BEGIN );
			}
			else
			{
				_changeProcess( EDgProcessState.END );
			}
			break;
		}
	}
	
	/// <summary>
	/// ターンを実行( EBattleSequenceState.Attack )
	/// </summary>
	private void _updateTurnBattleAttack( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			//カメラのモード設定
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.MONSTER );
			AcDgGuiTurnChange.Play( EDgActionTurn.ENEMY );
			// The camera is aimed at the pivot chosen for this attack's area.
			Singleton< AcDgCameraTarget >.Instance.MoveToMidBoss( AcDgGridManager.GridToCoord( m_attackPivot.x , m_attackPivot.y ) );
			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			//攻撃モーションに変更
			float tChangeTime = AcDgSatanManagerNew.PlayAttackAnimation(
				m_lifeAreaIndex , m_isRight ,
				m_satanActionGroup.GroupId , AcDgSatanManagerNew.GetCrossFadeTime() );
			// The attack animation length is the minimum time before DAMAGING can finish; monster
			// and gimmick attacks may raise it to their emit delay.
			m_waitTimer.SetTime( tChangeTime );

			//攻撃の供給
			_applyAttack();

			_changeProcess( EDgProcessState.ACTIONING );
			break;
			
		case EDgProcessState.ACTIONING:
			_changeProcess( EDgProcessState.DAMAGING_BEGIN );
			break;

		case EDgProcessState.DAMAGING_BEGIN:
			//ダメージ演出開始
			_updateTurnDamagingBegin();
			break;

		case EDgProcessState.DAMAGING:
			//ダメージ演出進行
			_updateTurnDamaging();
			break;

		case EDgProcessState.FALLING_BEGIN:

			//待機
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}

			//待機モーションに変更
			AcDgSatanManagerNew.PlayWaitAnimation(
				m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );

			//落下開始
			_updateTurnFallingBegin();
			break;
			
		case EDgProcessState.FALLING:
			//落下進行
			_updateTurnFalling();
			break;
		}
	}
	
	/// <summary>
	/// ターンを実行( EBattleSequenceState.AttackEnd )
	/// </summary>
	private void _updateTurnBattleAttackEnd( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			//カメラのモード設定
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.MONSTER );

			//位置を予想戻しておく
			Singleton< AcDgCameraTarget >.Instance.MoveToHero();

			//ターンチェンジ
			AcDgGuiTurnChange.Play( EDgActionTurn.ENEMY );

			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			_changeProcess( EDgProcessState.ACTIONING );
			break;

		case EDgProcessState.ACTIONING:
			//通常行動に切り替え
			m_waitTurnCountWarning =
				AcDgSatanManagerNew.PlayWaitAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
			// PlayWaitAnimation's return value becomes the number of Wait turns before the next
			// AddBlock.
			m_battleSequenceState = EBattleSequenceState.Wait;
			_changeProcess( EDgProcessState.BEGIN );
			break;
		}
	}
	
	/// <summary>
	/// ターンを実行( EBattleSequenceState.Wait )
	/// </summary>
	private void _updateTurnBattleWait( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:
			_changeProcess( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			_changeProcess( EDgProcessState.ACTIONING );
			break;
			
		case EDgProcessState.ACTIONING:
			// A count of 1 or less reaches AddBlock in the same turn; a higher count ends the turn
			// after decrementing.
			m_waitTurnCountWarning --;
			if( m_waitTurnCountWarning <= 0 )
			{
				m_battleSequenceState = EBattleSequenceState.AddBlock;
				_changeProcess( EDgProcessState.BEGIN );
			}
			else
			{
				_changeProcess( EDgProcessState.END );
			}
			break;
		}
	}
	
	/// <summary>
	/// ターンを実行( EBattleSequenceState.AddBlock )
	/// </summary>
	private void _updateTurnBattleAddBlock( EDgProcessState aProcessState )
	{
		switch( aProcessState )
		{
		case EDgProcessState.BEGIN:

			//カメラのモード設定
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.NORMAL );
			AcDgGuiTurnChange.Play( EDgActionTurn.ENEMY );

			_changeProcess( EDgProcessState.PROCESSING );
			break;
			
		case EDgProcessState.PROCESSING:
			AcDgSatanManagerNew.PlayAddBlockAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );

			//増殖
			_addBlock();

			_changeProcess( EDgProcessState.ACTIONING );
			break;

		case EDgProcessState.ACTIONING:
			//感覚を挟んで増殖
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}

			// The wait set by _addBlock covers the popup coroutine before the next warning starts.
			m_battleSequenceState = EBattleSequenceState.Warning;
			_changeProcess( EDgProcessState.BEGIN );
			break;
		}
	}

	
	/// <summary>
	/// ブロック増殖
	/// </summary>
	private void _addBlock()
	{
		Point tCurrentHeroGridPos = AcDgHero.GetCurrentGridXY();
		int tMaxY = _getPopupMaxY();

		// Nothing rises while the hero's row is below the popup limit; in that case no wait time
		// is set here, so AddBlock's ACTIONING step waits on whatever the timer still holds.
		if( tCurrentHeroGridPos.y < tMaxY )
		{
			return;
		}

		// Rows to raise are how far the hero's row is past the limit, clamped to 0 through tMaxY;
		// for a limit of 10 and hero row 13 this is 3, and the wait is 1.0 + 0.5 × 3 = 2.5
		// seconds, matching the coroutine's 1 second lead plus 0.5 seconds per row.
		int tPopupCount = LcUtility.ClampValue<int>( tCurrentHeroGridPos.y - tMaxY , 0 , tMaxY );

		//終了待機時間を取る
		m_waitTimer.SetTime( 1.0f + ( 0.5f * tPopupCount ) );

		StartCoroutine( _popupLineAsync( tPopupCount ) );
	}

	/// <summary>
	/// POPUP 可能な最大 Y を返す
	/// </summary>
	private int _getPopupMaxY()
	{
		// The highest grid row minus the fixed popup height from AcDgDefine.
		return AcDgGridManager.GetGridMaxY() - AcDgDefine.SATAN_BATTLE_POPUP_HEIGHT;
	}

	/// <summary>
	/// 地形上昇演出
	/// </summary>
	private IEnumerator _popupLineAsync( int aPopupCount )
	{
		//待機
		yield return new WaitForSeconds( 1.0f );

		for( int i = 0 ; i < aPopupCount ; i ++ )
		{
			// Each pass raises the grid by one row with shake, sound, camera follow and mask
			// adjustment, half a second apart.
			AcDgGridManager.Popup( 1 );

			//シェイク
			AcDgGuiEffect.ShakeCamera( 0.2f , 0.2f , 0.0f );
			AcDgMiddleBgShaker.PlayAnimation( 0.0f );
			AcDgSoundManager.PlaySe( ESe.se_satan_common_action00 );

			//カメラを寄せる
			Singleton< AcDgCameraTarget >.Instance.MoveToHero();

			//マスクの調整
			AcDgFloorMask.AdjustPosition( 0.0f );

			yield return new WaitForSeconds( 0.5f );
		}

		//注目を解除
		Singleton< AcDgCameraTarget >.Instance.ExitMoveToHero();
	}

	/// <summary>
	/// ターンを実行( EDgProcessState.DAMAGING_BEGIN )
	/// </summary>
	private void _updateTurnDamagingBegin()
	{
		AcDgDamage.StartDamageProcess( EDgActionTurn.SATAN );
		_changeProcess( EDgProcessState.DAMAGING );
	}

	/// <summary>
	/// ターンを実行( EDgProcessState.DAMAGING )
	/// </summary>
	private void _updateTurnDamaging()
	{
		// The && short-circuits, so the timer only advances on calls where UpdateDamage returns 0;
		// both must finish before the markers are removed and falling begins.
		if( AcDgDamage.UpdateDamage() == 0 && m_waitTimer.Update( Time.deltaTime ) )
		{
			AcDgSatanMarkerManager.DestroyMarker();
			_changeProcess( EDgProcessState.FALLING_BEGIN );
		}
	}

	/// <summary>
	/// ターンを実行( EDgProcessState.FALLING_BEGIN )
	/// </summary>
	private void _updateTurnFallingBegin()
	{
		AcDgTurnCommon.BeginFalling();
		_changeProcess( EDgProcessState.FALLING );
	}

	/// <summary>
	/// ターンを実行( EDgProcessState.FALLING )
	/// </summary>
	private void _updateTurnFalling()
	{
		if( !AcDgTurnCommon.UpdateFalling() )
		{
			return;
		}
		
		AcDgFloorLimit.UpdateVisible( AcDgHero.FloorHero );

		// The hero's death is checked before the Satan's, so if both are killed the hero's dying
		// state is chosen.
		if( AcDgHero.FloorHero.IsKilled )
		{
			//主人公死亡
			Singleton< AcDgGameController >.Instance.ChangeGameStateHeroDying();
		}
		else if( AcDgSatanManagerNew.IsKilled() )
		{
			//サタン死亡
			Singleton< AcDgGameController >.Instance.ChangeGameStateSatanDeath();
		}
		else
		{
			//次に進める
			m_battleSequenceState = EBattleSequenceState.AttackEnd;
			Singleton< AcDgGameController >.Instance.SetProcessState( EDgProcessState.BEGIN );
		}
	}

	/// <summary>
	/// 次の登場演出を実行
	/// </summary>
	private void _toNextEntryPerformanceSequence()
	{
		// Advancing always resets the task type, so the next step runs its setup first.
		m_entryPerformanceSequenceIndex ++;
		m_entryPerformanceTaskType = ETaskType.Start;
	}

	/// <summary>
	/// 現在の登場演出を開始ステートかどうか
	/// </summary>
	private bool _isEntryPerformanceTaskTypeStart()
	{
		return m_entryPerformanceTaskType == ETaskType.Start;
	}

	/// <summary>
	/// 登場演出のを開始ステートから更新ステートにする
	/// </summary>
	private void _toEntryPerformanceTaskTypeUpdate()
	{
		m_entryPerformanceTaskType = ETaskType.Update;
	}

	/// <summary>
	/// ターンを実行( ESatanSequenceState.EntryPerformance )
	/// </summary>
	private void _updateTurnEntryPerformance( EDgProcessState aProcessState )
	{
		// Most steps take at least two calls, one for setup and one or more to check completion;
		// steps 0 and 10 advance in a single call.
		switch( m_entryPerformanceSequenceIndex )
		{
		case 0:
			//戦闘開始に必要な変数を設定
			_toNextEntryPerformanceSequence();
			break;

		case 1:
			//カメラ
			_entryPerformanceSatanCamera();
			break;

		case 2:
			//ひと時待機
			_entryPerformanceWaitInterval( 1.5f );
			break;

		case 3:
			//冒険者のセリフ
			_entryPerformanceHeroTweets();
			break;

		case 4:
			//サタンの登場モーション
			_entryPerformanceSatanEntry();
			break;

		case 5:
			//名前表示演出
			_entryPerformancePlayNameEffect();
			break;

		case 6:
			//任意タップ待機
			_entryPerformanceWaitTap();
			break;

		case 7:
			//名前表示終了
			_entryPerformanceEndNameEffect();
			break;

		case 8:
			//画面GUIのスライドイン
			_entryPerformanceStartPreparation();
			break;

		case 9:
			//サタン暴れ待ち
			_entryPerformanceWaitInterval( 0.5f );
			break;
			
		case 10:
			//バトルの開始
			_entryPerformanceStartBattle();
			break;
		}
	}

	/// <summary>
	/// 登場演出( ESatanSequenceState.EntryPerformance )(カメラ)
	/// </summary>
	private void _entryPerformanceSatanCamera()
	{
		if( _isEntryPerformanceTaskTypeStart() )
		{
			//カメラ切り替え
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.SATAN );

			_toEntryPerformanceTaskTypeUpdate();
		}
		else
		{
			_toNextEntryPerformanceSequence();
		}
	}

	/// <summary>
	/// 登場演出( ESatanSequenceState.EntryPerformance )(ひと時待機)
	/// </summary>
	private void _entryPerformanceWaitInterval( float aWaitTime )
	{
		// Used for steps 2 and 9, with 1.5 and 0.5 seconds.
		if( _isEntryPerformanceTaskTypeStart() )
		{
			//待機
			m_waitTimer.SetTime( aWaitTime );

			_toEntryPerformanceTaskTypeUpdate();
		}
		else
		{
			//待機
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}
			_toNextEntryPerformanceSequence();
		}
	}

	/// <summary>
	/// 登場演出( ESatanSequenceState.EntryPerformance )(冒険者のセリフ)
	/// </summary>
	private void _entryPerformanceHeroTweets()
	{
		if( _isEntryPerformanceTaskTypeStart() )
		{
			//サタンの名前を呼んだ
			AcDgGuiHeroPopupMessage.TweetSatanEntry();
			
			//セリフの表示を待つ
			m_waitTimer.SetTime( 0.5f );

			_toEntryPerformanceTaskTypeUpdate();
		}
		else
		{
			//待機
			if( !m_waitTimer.Update( Time.deltaTime ) )
			{
				return;
			}
			_toNextEntryPerformanceSequence();
		}
	}

	/// <summary>
	/// 登場演出( ESatanSequenceState.EntryPerformance )(サタン登場)
	/// </summary>
	private void _entryPerformanceSatanEntry()
	{
		if( _isEntryPerformanceTaskTypeStart() )
		{
			//登場
			AcDgSatanManagerNew.SetPositionImmediate( Vector3.zero );
			AcDgSatanManagerNew.SetIsVisible( true );
			// The Satan is placed at the origin and made visible first; the start animation length
			// is the wait for this step.
			m_waitTimer.SetTime( AcDgSatanManagerNew.PlayStartAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() ) );

			//キャラクターのネームドキュメントをセットしておく
			AcDgGuiSatanName.SetName( AcDgSatanManagerNew.GetSatanName() , AcDgSatanManagerNew.GetSatanNickname() );

			_toEntryPerformanceTaskTypeUpdate();
		}
		else if( m_waitTimer.Update( Time.deltaTime ) )
		{
			AcDgSatanManagerNew.PlayWaitAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
			_toNextEntryPerformanceSequence();
		}
	}

	
	/// <summary>
	/// 登場演出( ESatanSequenceState.EntryPerformance )(名前表示演出)
	/// </summary>
	private void _entryPerformancePlayNameEffect()
	{
		if( _isEntryPerformanceTaskTypeStart() )
		{
			//演出のロード
			m_loadState = ELoadState.Loading;
			// The callback _cbEntryPerformancePlayNameEffect sets a 1 second timer and marks
			// Complete on every path, so the update half waits for the load and then for that
			// timer.
			LcAssetBundleLoader.Instance.Load(
				AcMasterDataText.GetText(EResourcePathKey.PATH_D_LWF.ToString()) + ELwfSatan.fx_st_golem00_1stTime.ToString() ,
				_cbEntryPerformancePlayNameEffect ,
				false
				);

			_toEntryPerformanceTaskTypeUpdate();
		}
		else
		{
			//ロード待ち
			if( m_loadState != ELoadState.Complete )
			{
				return;
			}

			//演出終了待ち
			if( m_waitTimer.Update( Time.deltaTime ) )
			{
				_toNextEntryPerformanceSequence();
			}
		}
	}

	/// <summary>
	/// 名前表示演出のコールバック
	/// </summary>
	private void _cbEntryPerformancePlayNameEffect( UnityEngine.Object aObj )
	{
		// The name GUI plays even if the prefab failed to load or instantiate; those cases only
		// skip the LWF.
		AcDgGuiSatanName.Play();
		
		//演出終了
		m_waitTimer.SetTime( 1.0f );

		//演出開始
		m_pfbLwfSatan1StTime = aObj as GameObject;
		if( m_pfbLwfSatan1StTime == null )
		{
			m_loadState = ELoadState.Complete;
			return;
		}

		//プレハブがロードできたら、生成
		if( m_goLwf != null )
		{
			// DestroyImmediate removes any earlier instance so m_goLwf holds just one LWF.
			UnityEngine.Object.DestroyImmediate( m_goLwf );
		}
		m_goLwf = UnityEngine.Object.Instantiate( m_pfbLwfSatan1StTime ) as GameObject;
		if( m_goLwf == null )
		{
			m_loadState = ELoadState.Complete;
			return;
		}

		LcUtility.SetTransformParent( m_goLwf.transform , Singleton< AcDgGuiSatanName >.Instance.transform );

		m_lwfPlayer = m_goLwf.GetComponentInChildren< AcLwfPlayerLoopPoint >();
		if( m_lwfPlayer == null )
		{
			m_loadState = ELoadState.Complete;
			return;
		}

		m_lwfPlayer.Play( false , false , null );

		m_loadState = ELoadState.Complete;
	}
		
	/// <summary>
	/// 登場演出( ESatanSequenceState.EntryPerformance )(任意タップ処理)
	/// </summary>
	private void _entryPerformanceWaitTap()
	{
		// GetMouseButtonDown is true only in the frame the button goes down, so after setup the
		// step waits for a new press.
		if( _isEntryPerformanceTaskTypeStart() )
		{
			_toEntryPerformanceTaskTypeUpdate();
		}
		else if( Input.GetMouseButtonDown( 0 ) )
		{
			//名前表示演出終了
			_toNextEntryPerformanceSequence();
		}
	}

	/// <summary>
	/// 登場演出( ESatanSequenceState.EntryPerformance )(名前表示終了)
	/// </summary>
	private void _entryPerformanceEndNameEffect()
	{
		if( _isEntryPerformanceTaskTypeStart() )
		{
			//演出終了
			AcDgGuiSatanName.End();

			if( m_lwfPlayer != null )
			{
				// The LWF is told to stop looping, and it gets 0.5 seconds before the instance is
				// destroyed.
				m_lwfPlayer.SetHasLoop( false , true );
			}

			m_waitTimer.SetTime( 0.5f );

			_toEntryPerformanceTaskTypeUpdate();
		}
		else if( m_waitTimer.Update( Time.deltaTime ) )
		{
			//登録データを消す
			m_pfbLwfSatan1StTime = null;
			m_lwfPlayer = null;

			//Lwf インスタンス破棄
			if( m_goLwf != null )
			{
				UnityEngine.Object.Destroy( m_goLwf );
			}

			_toNextEntryPerformanceSequence();
		}
	}

	/// <summary>
	/// 登場演出( ESatanSequenceState.EntryPerformance )(準備)
	/// </summary>
	private void _entryPerformanceStartPreparation()
	{
		if( _isEntryPerformanceTaskTypeStart() )
		{
			//カメラ切り替え
			Singleton< AcDgCamera >.Instance.SetMode( EDgCameraMode.NORMAL );

			//画面GUIのスライドイン
			AcDgGuiBaseTop.SlideIn();
			AcDgGuiBaseBottom.SlideIn();

			_toEntryPerformanceTaskTypeUpdate();
		}
		else
		{
			_toNextEntryPerformanceSequence();
		}
	}

	/// <summary>
	/// バトル開始( ESatanSequenceState.EntryPerformance )
	/// </summary>
	private void _entryPerformanceStartBattle()
	{
		//攻撃アイコンを表示
		AcDgGuiAttack.SetIsVisible( true );

		//画面GUI(サタンステータス)
		AcDgGuiSatanStatus.Open();

		//ウィジェットのリフレッシュ
		AcDgGuiCommon.RefreshAllWidget();

		//状況をサタンターンに変更
		m_satanSequenceState = ESatanSequenceState.Battle;
		// The battle begins with AddBlock, not Warning; the step index then moves to 11, which the
		// step switch never reaches because the state is now Battle.
		m_battleSequenceState = EBattleSequenceState.AddBlock;

		_toNextEntryPerformanceSequence();
	}

	/// <summary>
	/// リジューム
	/// </summary>
	private void _setResume( int aSequenceState , int aBattleSequenceState ,
		bool aIsLifeAreaChanged , int aWaitTurnCount , int aAttackGroupIndex )
	{
		// The ints are cast straight back to the enums, so they must come from the matching
		// getters.
		m_satanSequenceState = ( ESatanSequenceState )aSequenceState;
		m_battleSequenceState = ( EBattleSequenceState )aBattleSequenceState;
		m_isLifeAreaIndexChanged = aIsLifeAreaChanged;
		m_waitTurnCountWarning = aWaitTurnCount;

		//攻撃グループを特定
		int tLifeAreaIndex = AcDgSatanManagerNew.GetLifeAreaIndex();
		// Storing the manager's current index keeps the next BEGIN from seeing a life-area change.
		m_lifeAreaIndex = tLifeAreaIndex;
		// Only the group index is restored; side, animation info and markers are rebuilt by
		// _initializeResume.
		m_satanActionGroup = AcDgSatanManagerNew.GetAttackGroupDirect( m_lifeAreaIndex , aAttackGroupIndex );
	}
	
	/// <summary>
	/// リジューム初期化
	/// </summary>
	private void _initializeResume()
	{
		// Outside a Satan battle, and in a battle past the entry states, the GUI slides in and the
		// Satan is shown; in the entry states nothing is done, since those steps show everything
		// themselves.
		if( !AcDgInfoManager.IsSatanBattle() )
		{
			//GUI のスライドイン
			AcDgGuiBaseTop.SlideIn();
			AcDgGuiBaseBottom.SlideIn();
		}
		else if( m_satanSequenceState != ESatanSequenceState.Entry &&
				 m_satanSequenceState != ESatanSequenceState.EntryWait &&
				 m_satanSequenceState != ESatanSequenceState.EntryPerformance )
		{
			//バトル後
			AcDgGuiBaseTop.SlideIn();
			AcDgGuiBaseBottom.SlideIn();
		}
		else
		{
			//初出現
			//重ねて処理しない
			return;
		}

		//攻撃アイコンを表示
		AcDgGuiAttack.SetIsVisible( true );

		//画面GUI(サタンステータス)
		AcDgGuiSatanStatus.Open();

		AcDgSatanManagerNew.SetPositionImmediate( Vector3.zero );
		AcDgSatanManagerNew.SetIsVisible( true );

		if( m_satanSequenceState == ESatanSequenceState.Battle )
		{
			if( m_battleSequenceState == EBattleSequenceState.WarningWait )
			{
				//攻撃設定
				m_isRight = AcDgGridManager.IsRight( AcDgHero.FloorHero.GridX );
				// These repeat _setupAttackInfo without choosing a new group; marking goes through
				// the same random pivot and grid picks, so the marked area can differ from the one
				// shown before leaving.
				string tChangeMotionName = AcDgSatanManagerNew.GetAnimationName( m_satanActionGroup.Attack.MotionIdList[ 0 ] );
				m_satanAttackAnimationInfoParamLink = AcDgSatanManagerNew.GetAttackAnimationInfoParam( tChangeMotionName );

				//マーキング
				_markingAttackArea();

				//移動
				_moveToAttackPosition( 1.0f , m_isRight );


				//警告待機ループモーションに変更
				AcDgSatanManagerNew.PlayWarningLoopAnimation(
					m_lifeAreaIndex , m_isRight ,
					m_satanActionGroup.GroupId , AcDgSatanManagerNew.GetCrossFadeTime() );
			}
			else
			{
				AcDgSatanManagerNew.PlayWaitAnimation( m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
			}
		}
		else if( m_satanSequenceState == ESatanSequenceState.DizzyWait )
		{
			// A resumed dizzy phase only needs its loop animation; the countdown was restored by
			// _setResume.
			AcDgSatanManagerNew.PlayDizzyAnimation(
				m_lifeAreaIndex , AcDgSatanManagerNew.GetCrossFadeTime() );
		}
	}

	/// <summary>
	/// 行動途中で戻ってきた時の表示
	/// </summary>
	private void _setRevive()
	{
		// Plays the wait animation for life area 0, moves the next battle step to AddBlock and
		// removes warning markers; the process state is left unchanged.
		AcDgSatanManagerNew.PlayWaitAnimation( 0 , AcDgSatanManagerNew.GetCrossFadeTime() );
		m_battleSequenceState = EBattleSequenceState.AddBlock;

		AcDgSatanMarkerManager.DestroyMarker();
	}
}
