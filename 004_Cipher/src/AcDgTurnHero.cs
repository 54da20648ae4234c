/*
 * Runs the hero's turn as a state machine driven by the game controller's process state, advanced
 * once per UpdateTurn call. While the line is being drawn, IsAddableGrid and IsChainBlockGrid
 * decide which grid may extend it. Execute then splits the finished line into a leading run of
 * enterable grids (moves) and everything after (attacks). It stores both lists and resets the step
 * index and timer, which _updateActioning consumes one timed step at a time. The damage and
 * falling stages then resolve results. After them the turn ends, or it switches to hero dying or
 * satan death. PauseProcess freezes every stage, including the step timer, until ResumeProcess.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// ヒーローのターン.
/// BEGIN: 攻撃力の表示を直し, 進み具合を保存し, 状態異常のターンを進め (毒はダメージ), 眠っていれば何もせずにダメージへ. そうでなければ
/// PROCESSING で線 (AcDgTouchManager) を待つ. 線が来たら ACTIONING: 移動のマスを 1 つずつ進み
/// (アイテムと金を拾い, 出口なら階を出る), 攻撃のマスにダメージを置く. その後 DAMAGING, FALLING を経て END.
/// 1 回の行動でパンを 1 つ減らす (無ければ体力が減る).
/// </summary>
public class AcDgTurnHero : Singleton<AcDgTurnHero>
{
	/// <summary>
	/// Charged once per action: at the end of ACTIONING, or in _stepMove when the hero reaches an
	/// exit. The exit case stops ACTIONING, so bread is never charged twice.
	/// </summary>
	private const int BREAD_PER_ACTION = 1;

	/// <summary>
	/// Grids after the line's start, up to but not including the first grid the hero can't enter;
	/// filled by Execute.
	/// </summary>
	private List<AcDgGrid>	m_moveGridList		= new List<AcDgGrid>();
	/// <summary>
	/// Grids left after the move run; empty for a pure move.
	/// </summary>
	private List<AcDgGrid>	m_attackGridList	= new List<AcDgGrid>();
	/// <summary>
	/// Index of the next move grid to step onto; _stepMove is called once per grid.
	/// </summary>
	private int				m_moveIndex;
	/// <summary>
	/// Seconds left before the next step; set to the walk time by _stepMove, so each step waits for
	/// its tween.
	/// </summary>
	private float			m_waitTime;
	private bool			m_isPaused;
	/// <summary>
	/// Set on reaching an exit; leaves ACTIONING idle so no further step, attack or bread charge
	/// follows.
	/// </summary>
	private bool			m_isExit;

	/// <summary>
	/// Resets every piece of turn state, but only when the singleton exists.
	/// </summary>
	public static void Clear()
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_moveGridList.Clear();
		Instance.m_attackGridList.Clear();
		Instance.m_moveIndex	= 0;
		Instance.m_waitTime		= 0.0f;
		Instance.m_isPaused		= false;
		Instance.m_isExit		= false;
	}

	/// <summary>
	/// ダイアログの間などは止めておく.
	/// </summary>
	public static void PauseProcess()	{ if( IsValid ) { Instance.m_isPaused = true; } }
	public static void ResumeProcess()	{ if( IsValid ) { Instance.m_isPaused = false; } }
	public static bool IsPaused()		{ return IsValid && Instance.m_isPaused; }

	public static void UpdateTurn()
	{
		// While paused, not even the step timer counts down, so a walk resumes exactly where it
		// stopped.
		if( !IsValid || Instance.m_isPaused ) {
			return;
		}
		Instance._updateTurn();
	}

	//--------------------------------------------------------------------------
	// 線の規則.

	/// <summary>
	/// 線の終わりに aGrid を足せるか: 8 方向の隣で, まだ線に無く, 移動中なら入れるマスか攻撃できるマス,
	/// 攻撃中ならつながる色のブロックか (最後の) 敵. 出口と敵の先へは伸ばせない.
	/// </summary>
	public static bool IsAddableGrid( AcDgAttackLine aLine, AcDgGrid aGrid )
	{
		// A grid already in the line, or a line with no last grid, can never be extended.
		AcDgGrid last = aLine.GetLastGrid();
		if( last == null || aGrid == null || aLine.IsContaints( aGrid.GridX, aGrid.GridY ) ) {
			return false;
		}
		// The new grid must be one of the 8 neighbours of the last grid. From (3,4), the grid
		// (4,5) is allowed but (5,4) is not.
		if( 1 < Mathf.Abs( aGrid.GridX - last.GridX ) || 1 < Mathf.Abs( aGrid.GridY - last.GridY ) ) {
			return false;
		}
		// Needs more than one grid, so the starting grid is never treated as an end point. Once an
		// exit or enemy has been added, nothing can follow it.
		if( 1 < aLine.Count && ( last.HasType( EFloorObjectType.EXIT_DOOR ) || _isEnemyGrid( last ) ) ) {
			return false;
		}
		// The line counts as attacking once any grid after the start can't be entered. For
		// example, start, floor, block is attacking, while start, floor, floor is not.
		bool isAttacking = aLine.GetSelectGridAll().Skip( 1 ).Any( elm => !elm.IsPlayerCanEnter() );
		if( !isAttacking ) {
			// While still moving, an attackable grid may be added as well; that grid is what turns
			// the move into an attack.
			return aGrid.IsPlayerCanEnter() || aGrid.IsPlayerCanAttack();
		}
		// Once attacking, only blocks of the chain's colour or attackable enemies may follow.
		return IsChainBlockGrid( aLine, aGrid ) || ( _isEnemyGrid( aGrid ) && aGrid.IsPlayerCanAttack() );
	}

	/// <summary>
	/// 線の色 (最初に繋いだブロックの色, まだ無ければどの色でも) の壊せるブロックがあるマスか.
	/// </summary>
	public static bool IsChainBlockGrid( AcDgAttackLine aLine, AcDgGrid aGrid )
	{
		if( !aGrid.HasBreakableBlock() ) {
			return false;
		}
		// A colour id of 0 means no block is chained yet, so any breakable block matches. After
		// the first block, only its colour matches.
		int chainColor = aLine.GetChainBlockColorId();
		return chainColor == 0 || aGrid.GetBreakableBlockColor() == chainColor;
	}

	/// <summary>
	/// 引き終わった線でヒーローを動かす. チュートリアルの決まった操作に合わなければ線を消して false.
	/// </summary>
	public static bool Execute( List<AcDgGrid> aGridList )
	{
		// A line needs its start grid plus at least one target.
		if( !IsValid || aGridList == null || aGridList.Count < 2 ) {
			return false;
		}
		// TakeWhile stops at the first grid the hero can't enter, and everything after it is an
		// attack, even enterable grids. For example, start, A, B, block C, D gives moves A,B and
		// attacks C,D.
		List<AcDgGrid> moveList = aGridList.Skip( 1 ).TakeWhile( elm => elm.IsPlayerCanEnter() ).ToList();
		List<AcDgGrid> attackList = aGridList.Skip( 1 + moveList.Count ).ToList();

		// A pure move is checked with CheckMove, anything else with CheckAttack. On rejection the
		// drawn line is cleared, so the player must draw again.
		bool isAccepted = ( attackList.Count == 0 ) ? AcDgDefinedDungeonOperation.CheckMove( aGridList ) : AcDgDefinedDungeonOperation.CheckAttack( aGridList );
		if( !isAccepted ) {
			Singleton<AcDgAttackLine>.Instance.Clear();
			return false;
		}

		// Index and timer are reset so ACTIONING starts at the first move grid on its next update.
		Instance.m_moveGridList		= moveList;
		Instance.m_attackGridList	= attackList;
		Instance.m_moveIndex		= 0;
		Instance.m_waitTime			= 0.0f;
		Instance.m_isExit			= false;
		AcDgGameController.Instance.SetProcessState( EDgProcessState.ACTIONING );
		return true;
	}

	//--------------------------------------------------------------------------
	// ターンの進行.

	private void _updateTurn()
	{
		AcDgGameController controller = AcDgGameController.Instance;
		AcDgFloorHero hero = AcDgHero.FloorHero;
		switch( controller.GetProcessState() ) {
		case EDgProcessState.BEGIN:
			// 前のターンが終わったところ: 攻撃力の表示を当たりの値にし, 途中から再開できるよう進み具合を保存する
			// (チュートリアルはダンジョンの前の職で始めに保存したものだけ).
			AcDgUtility.UpdateAttackPowInfo();
			if( !AcDgInfoManager.IsTutorialDungeon() ) {
				AcDgSaveData.SaveProgress( controller.GetRandomSeed(), true );
			}
			hero.UpdateBuffDebuffTurn();
			hero.UpdatePoison();
			// A sleeping hero skips input and movement and goes straight to damage; buffs and
			// poison have already been ticked above.
			if( hero.IsSleep() ) {
				AcDgGuiWindowMessage.PushMessageConvert( "TX_DG_SLEEP", false, true, "target", hero.FloorObjectName );
				controller.SetProcessState( EDgProcessState.DAMAGING_BEGIN );
				break;
			}
			// The previous line is cleared before waiting for new input.
			Singleton<AcDgAttackLine>.Instance.Clear();
			controller.SetProcessState( EDgProcessState.PROCESSING );
			break;

		case EDgProcessState.PROCESSING:
			// 線を待つ (AcDgTouchManager が Execute を呼ぶ). チュートリアルは済んだ操作の次へ進む.
			AcDgDefinedDungeonOperation.UpdateOperation();
			break;

		case EDgProcessState.ACTIONING:
			_updateActioning( hero );
			break;

		case EDgProcessState.DAMAGING_BEGIN:
			// 崩れる天井はこのターンのダメージの前に下り, 潰した物はこのターンのダメージで片付く.
			AcDgTurnFallCeiling.UpdateTurn();
			AcDgDamage.StartDamageProcess( EDgActionTurn.HERO );
			controller.SetProcessState( EDgProcessState.DAMAGING );
			break;

		case EDgProcessState.DAMAGING:
			// Stays in DAMAGING while UpdateDamage returns non-zero; a return of zero moves on to
			// falling.
			if( AcDgDamage.UpdateDamage() == 0 ) {
				controller.SetProcessState( EDgProcessState.FALLING_BEGIN );
			}
			break;

		case EDgProcessState.FALLING_BEGIN:
			AcDgTurnCommon.BeginFalling();
			controller.SetProcessState( EDgProcessState.FALLING );
			break;

		case EDgProcessState.FALLING:
			// Waits here until falling has finished.
			if( !AcDgTurnCommon.UpdateFalling() ) {
				break;
			}
			AcDgFloorMask.AdjustPosition( 0.0f );
			AcDgFloorLimit.UpdateVisible( hero );
			// The hero's death is checked before the satan kill, so if both happen in one turn the
			// hero dying state wins.
			if( hero.IsKilled ) {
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

	/// <summary>
	/// 移動のマスを 1 つずつ進み, 終わったら攻撃のマスにダメージを置く.
	/// </summary>
	private void _updateActioning( AcDgFloorHero aHero )
	{
		// Counts down the step time set by _stepMove, so the next grid waits for the walk tween to
		// end.
		if( 0.0f < m_waitTime ) {
			m_waitTime -= Time.deltaTime;
			return;
		}
		// After an exit the state stays ACTIONING and does nothing more here.
		if( m_isExit ) {
			return;
		}
		if( m_moveIndex < m_moveGridList.Count ) {
			_stepMove( aHero, m_moveGridList[m_moveIndex++] );
			return;
		}
		// Reached after the last move grid, or at once when the line began with an attack. _attack
		// returns early for a pure move, but bread is still charged.
		_attack( aHero );
		aHero.DecBread( BREAD_PER_ACTION );
		Singleton<AcDgAttackLine>.Instance.Clear();
		AcDgGameController.Instance.SetProcessState( EDgProcessState.DAMAGING_BEGIN );
	}

	private void _stepMove( AcDgFloorHero aHero, AcDgGrid aGrid )
	{
		// The hero's step uses the monster move time for the tween, the walk animation and the
		// wait.
		float moveTime = AcDgTimeDefine.MonsterMoveTime;
		aHero.LookAtGridX( aGrid.GridX );
		AcDgGridManager.MoveGrid( aHero, aGrid.GridX, aGrid.GridY );
		Vector3 position = AcDgGridManager.GridToCoord( aGrid.GridX, aGrid.GridY );
		// The hero keeps its own z, so only x and y move.
		position.z = aHero.transform.localPosition.z;
		iTween.MoveTo( aHero.gameObject, iTween.Hash( "position", position, "islocal", true, "time", moveTime, "easetype", iTween.EaseType.linear ) );
		aHero.PushAnimation( EHeroAnim.WALK, moveTime, AcDgUtility.GetWaitAnimation() );
		AcDgSoundManager.PlaySe( ESe.se_hero_footstep00 );
		m_waitTime = moveTime;

		foreach( AcDgFloorItem floorItem in aGrid.GetFloorObjectListByType( EFloorObjectType.ITEM ).OfType<AcDgFloorItem>() ) {
			// Items with a TresureKeyId of 0 are always picked up. Any other item is picked up
			// only if the inventory holds the item with that id, and is otherwise left on the
			// grid.
			if( floorItem.TresureKeyId == 0 || DataHolderNew.Instance.ItemInventory.HasItem( floorItem.TresureKeyId ) ) {
				AcDgItem.ObtainFieldGridItem( floorItem, aGrid, moveTime );
			}
		}

		// 金のギミック: その金を所持金と記録に足して消える.
		foreach( AcDgFloorGimmick gold in aGrid.GetFloorObjectListByType( EFloorObjectType.GM_GOLD ).OfType<AcDgFloorGimmick>() ) {
			int amount;
			// TryParse sets amount to 0 when Arg isn't a number, so that gold adds nothing but is
			// still removed.
			int.TryParse( gold.Arg, out amount );
			AcDgUtility.AddGold( amount );
			AcDgRecorder.AddGainGoldGimmick( amount );
			AcDgUtility.RemoveGridAndDestroyGameObject( aGrid, gold, moveTime );
		}

		// Bread is charged here because m_isExit stops _updateActioning before its own charge.
		if( aGrid.HasType( EFloorObjectType.EXIT_DOOR ) ) {
			m_isExit = true;
			aHero.DecBread( BREAD_PER_ACTION );
			Singleton<AcDgAttackLine>.Instance.Clear();
			AcDgTouchManager.CallExitFloor( true, true, 1 );
		}
	}

	/// <summary>
	/// 攻撃のマスにダメージを置く: ブロックは 1 個ごとの力で, 敵はヒーローの攻撃力 (繋いだ数, コンボを足した値) で.
	/// 攻撃力低下なら半分, クリティカルの印があれば倍率 (All: CRITICAL_HIT_HERO / 100) をかける.
	/// </summary>
	private void _attack( AcDgFloorHero aHero )
	{
		// A pure move has no attack: no animation, damage or sound.
		if( m_attackGridList.Count == 0 ) {
			return;
		}
		AcDgAttackLine line = Singleton<AcDgAttackLine>.Instance;
		int chainCount = line.GetChainBlockCount();
		int chainColor = line.GetChainBlockColorId();
		int blockDamage = line.GetAttackDamagePerBlock();
		int heroDamage = AcDgDamage.CalcCurrentDamage();
		bool isCritical = aHero.IsCritical();
		if( isCritical ) {
			// CRITICAL_HIT_HERO is read as a percentage and never goes below 1.0x. For example,
			// 150 turns 40 damage into 60, while a value under 100 leaves the damage unchanged.
			float ratio = Mathf.Max( 1.0f, Singleton<AcMasterDataAll>.Instance.GetValue( EMasterDataAllKey.CRITICAL_HIT_HERO.ToString() ) / 100.0f );
			// The cast truncates: 33 damage at 1.5x becomes 49.
			heroDamage = (int)( heroDamage * ratio );
		}
		EDamagedBy damagedBy = isCritical ? EDamagedBy.HeroCritical : EDamagedBy.Hero;

		aHero.LookAtGridX( m_attackGridList[0].GridX );
		aHero.PushAnimation( EHeroAnim.ATTACK00, -1.0f, AcDgUtility.GetWaitAnimation() );
		for( int i = 0; i < m_attackGridList.Count; i++ ) {
			AcDgGrid grid = m_attackGridList[i];
			// Grids with a breakable block take the per-block damage; every other grid takes the
			// hero's damage.
			int damage = grid.HasBreakableBlock() ? blockDamage : heroDamage;
			// Each grid is delayed 0.05 s more than the one before and gets its 1-based order. The
			// third grid gets delay 0.10 and order 3.
			grid.SetDamage( damage, 0.05f * i, damagedBy, aHero.ColoredName, null, aHero.ObjectId, i + 1 );
		}
		line.ExecAttack();
		// Block break counts are added only when blocks were chained.
		if( 0 < chainCount ) {
			AcDgSkillManager.AddBlockBreakCount( chainCount, chainColor );
		}
		AcDgSoundManager.PlaySe( ESe.se_hero_attack00 );
	}

	/// <summary>
	/// Enemies and ENEMY_MIMICRY grids are treated alike for stopping and attacking.
	/// </summary>
	private static bool _isEnemyGrid( AcDgGrid aGrid )
	{
		return aGrid.HasType( EFloorObjectType.ENEMY ) || aGrid.HasType( EFloorObjectType.ENEMY_MIMICRY );
	}
}
