/*
 * Runs the enemy phase of a turn as a state machine that advances once per frame. UpdateTurn reads
 * the controller's process state and moves it from BEGIN to PROCESSING, ACTIONING, DAMAGING_BEGIN,
 * DAMAGING, FALLING_BEGIN and FALLING, then back to PROCESSING for the next enemy or on to END. At
 * BEGIN the floor's sorted enemy ids are fetched and walked by index. Each enemy in active range
 * picks one action in _setEnemyAction: wait, flee, attack by its record's attack type, dig, or
 * step toward an item or the hero. Every action sets the shared countdown m_monsterWaitTime, which
 * ACTIONING drains before damage is resolved.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/**
 *	@class	AcDgTurnEnemy
 *	@brief	敵のターン処理クラス
 */
public class AcDgTurnEnemy : SingletonSceneRequire<AcDgTurnEnemy>
{
	//攻撃時の上下移動量
	[SerializeField]	private float m_enemyAttackY = 0.3f;

	//Enemy Object
	[SerializeField]	private GameObject m_enemyFireLeftPrefab;
	[SerializeField]	private GameObject m_enemyFireRightPrefab;
	[SerializeField]	private GameObject m_explosionPrefab;
	[SerializeField]	private Transform m_fieldObjectContainer;

	//敵移動Ease
	[SerializeField]	private iTween.EaseType m_monsterMoveEase = iTween.EaseType.linear;

	//Status
	private float m_monsterWaitTime = 0;	/// 敵のターン待機時間

	//計算用ワーク
	private int[] m_actionEnemyIdList = null;	/// 行動する敵リスト
	/// <summary>
	/// Position in m_actionEnemyIdList of the next enemy to act, not an object id. It rises only
	/// when that enemy has used up its action steps or is skipped.
	/// </summary>
	private int m_nowActionEnemyID = 0;			/// 現在行動する敵ID
	/// <summary>
	/// Position in m_actionEnemyIdList of the enemy whose action is playing out.
	/// _checkFloorItemSteal reads it after m_nowActionEnemyID may already have moved on.
	/// </summary>
	private int m_currentActioningEnemyId = 0;	/// 現在行動している敵ID

	/// <summary>
	/// Separates the first enemy to act in a turn from the rest, so the turn-change banner and
	/// monster camera start only once per enemy phase.
	/// </summary>
	private enum EActionOrder
	{
		First,
		Other,
	}
	/// <summary>
	/// Set to First in _updateTurnBegin and switched to Other by the first enemy whose action needs
	/// the ACTIONING state.
	/// </summary>
	private EActionOrder m_actionOrder;


	#region アクセサ


	/** ターン更新をする. */
	public static void UpdateTurn()
	{
		// Meant to be called every frame. The nested calls only do work when the controller's
		// process state matches one of the handled states.
		AcDgTurnEnemy.Instance._updateTurn();
	}

	/** 敵を移動する. */
	public static void MoveEnemy(GameObject aGoEnemy , Vector3 aMoveTo )
	{
		// Public entry to the same tween used by the move actions, so outside callers animate
		// enemies with the same duration and easing.
		AcDgTurnEnemy.Instance._moveEnemy( aGoEnemy, aMoveTo );
	}

	/** 待機時間をセットする. */
	public static void SetWaitTime( float aWaitTime )
	{
		// Keeps the larger of the stored and requested wait. With 0.5 s stored, a request of 0.3
		// is ignored and a request of 0.8 replaces it, so several callers can ask for a wait and
		// the longest one wins.
		if (aWaitTime <= AcDgTurnEnemy.Instance.m_monsterWaitTime)
		{
			return;
		}
		AcDgTurnEnemy.Instance.m_monsterWaitTime = aWaitTime;
	}

	/** 待機時間を取得する. */
	public static float GetWaitTime()
	{
		return AcDgTurnEnemy.Instance.m_monsterWaitTime;
	}

	/** 移動時間を取得する. */
	public static float GetMoveTime()
	{
		// Duration shared by every enemy move tween and by the wait that follows a move.
		return AcDgTimeDefine.MonsterMoveTime;
	}

	#endregion // アクセサ


	/** Awake. */
	protected override void Awake()
	{
		base.Awake();

		// Clears the wait so the first BEGIN state does not hold the turn back.
		m_monsterWaitTime = 0.0f;
		m_actionEnemyIdList = null;
		m_nowActionEnemyID = 0;
	}

	/** ターンを実行できるか. */
	private bool _isTurnExecable()
	{
		// 確認ウィンドウを開いていたら実行しない
		if (AcDgGuiWindowMessage.IsOpenConfirm() || AcDgGuiFloorStarGet.IsPlaying())
		{
			// The enemy phase pauses while a confirm window is open or the floor star sequence
			// plays. Every state, including the BEGIN countdown, stays frozen until both are gone.
			return false;
		}
		return true;
	}

	/** 敵のターンの更新. */
	private void _updateTurn()
	{
		// The mid-boss GUI blocks the whole enemy phase, checked before the other pause
		// conditions.
		if (AcDgGuiMidBoss.IsRunning())
		{
			return;
		}

		if (!this._isTurnExecable())
		{
			return;
		}

		// The state is read once into a local. Changes made later in this call do not reach the
		// switch below until the next frame.
		EDgProcessState process = AcDgGameController.Instance.GetProcessState();

		//待機時間減少
		if (process == EDgProcessState.BEGIN)
		{
			// Wait time set before the turn, for example by SetWaitTime, is drained first. With
			// 0.2 s left and a 0.016 s frame, BEGIN repeats for about 13 frames before the turn
			// begins.
			if (0 < m_monsterWaitTime)
			{
				m_monsterWaitTime -= Time.deltaTime;

				if (0 < m_monsterWaitTime)
				{
					return;
				}
			}

			// _updateTurnBegin changes the state to PROCESSING or END, but the switch below still
			// sees the local value BEGIN, which has no case. Enemy processing therefore starts on
			// the next frame.
			this._updateTurnBegin();
		}

		//敵のターンの更新
		switch (process)
		{
		// 多重if文のせいで一部の処理が何も入らずにスキップされてしまうので
		// 一つずつに分割
		case EDgProcessState.PROCESSING:
			this._updateTurnProcessing();
			break;
		case EDgProcessState.ACTIONING:
			this._updateTurnActioning();
			break;
		case EDgProcessState.DAMAGING_BEGIN:
			this._updateTurnDamagingBegin();
			break;
		case EDgProcessState.DAMAGING:
			this._updateTurnDamaging();
			break;
		case EDgProcessState.FALLING_BEGIN:
			this._updateTurnFallingBegin();
			break;
		case EDgProcessState.FALLING:
			this._updateTurnFalling();
			break;
		default: break;
		}
	}

	/** ターン開始時の更新. */
	private void _updateTurnBegin()
	{
		// Both indices go back to the head of the new list and any leftover wait is cleared, so
		// nothing carries over from the previous enemy phase.
		m_nowActionEnemyID = 0;
		m_currentActioningEnemyId = 0;
		m_monsterWaitTime = 0.0f;

		// The list order is the order in which enemies act this turn.
		m_actionEnemyIdList = AcDgGridManager.GetSortedFloorEnemyIdList();
		// With no enemies on the floor the phase ends at once and PROCESSING is never entered.
		if (LcUtility.IsNullOrEmptyArray(m_actionEnemyIdList))
		{
			this._changeProcess(EDgProcessState.END);
			return;
		}

		//ターン経過に伴う敵関連の情報を更新.
		this._resetEnemyActionCount( m_actionEnemyIdList );

		//敵ターン処理へ
		this._changeProcess(EDgProcessState.PROCESSING);
		// Set after the state change. The first enemy that really acts then triggers the banner
		// and camera.
		m_actionOrder = EActionOrder.First;
	}

	/** 敵の行動回数をリセット. */
	private void _resetEnemyActionCount( int[] aFlrEnemyIds )
	{
		// A null list is ignored. The caller has already sent an empty or null list to END.
		if (aFlrEnemyIds == null)
		{
			return;
		}
		//アクション対象の敵をループ.
		foreach ( int i in aFlrEnemyIds )
		{
			// Ids that no longer resolve to a managed object, or resolve to a non-enemy, are
			// skipped without stopping the loop.
			AcDgFloorObject obj = AcDgGridManager.GetManagedFloorObject(i);
			if (obj == null)
			{
				continue;
			}
			AcDgFloorEnemy floorEnemy = obj as AcDgFloorEnemy;
			if ( floorEnemy == null )
			{
				continue;
			}
			// ActionCount 0 marks the enemy's first action this turn. Poison damage and buff or
			// debuff turn counting depend on it.
			floorEnemy.ActionCount = 0;
		}
	}

	/** ターン処理の更新. */
	private void _updateTurnProcessing()
	{
		this._processEnemyTurnProcessing();
	}

	/** 行動中の様々な更新. */
	private void _updateTurnActioning()
	{
		// Damage is updated every frame, even while waiting, so pending damage keeps resolving
		// during the move or attack animation.
		int numDamage = AcDgDamage.UpdateDamage();

		//敵の移動終了待ち
		if (0 < m_monsterWaitTime)
		{
			// The countdown can go below zero. The next frame then falls through to the damage
			// check.
			m_monsterWaitTime -= Time.deltaTime;
			return;
		}

		// Leaves ACTIONING only when the animation wait has run out and no damage entries remain.
		// Otherwise this state repeats on the next frame.
		if (numDamage == 0)
		{
			// The steal check runs after the move has finished, so an item thief standing on an
			// item picks it up once its step lands.
			this._checkFloorItemSteal();

			// Clears any negative remainder left by the countdown, so later waits start from zero.
			m_monsterWaitTime = 0.0f;
			this._changeProcess(EDgProcessState.DAMAGING_BEGIN);
		}
	}

	/** ダメージ表示の開始. */
	private void _updateTurnDamagingBegin()
	{
		// Starts damage handling for the enemy side. Resolution is then polled each frame in
		// DAMAGING.
		AcDgDamage.StartDamageProcess(EDgActionTurn.ENEMY);
		this._changeProcess(EDgProcessState.DAMAGING);
	}

	/** ダメージ表示の終了待ち. */
	private void _updateTurnDamaging()
	{
		// The phase stays in DAMAGING until UpdateDamage reports zero open entries.
		int numDamage = AcDgDamage.UpdateDamage();
		if (numDamage == 0)
		{
			// Falling is entered even when nothing took damage. Every enemy action passes through
			// the falling checks.
			this._changeProcess(EDgProcessState.FALLING_BEGIN);
		}
	}

	/** 落下開始. */
	private void _updateTurnFallingBegin()
	{
		//ターン経過に伴う時限系のトラップ到達チェック
		AcDgTurnCommon.BeginFalling();

		this._changeProcess(EDgProcessState.FALLING);
	}

	/** 落下終了待ち. */
	private void _updateTurnFalling()
	{
		// UpdateFalling returns false while something is still falling. The outcome checks below
		// run only once it settles.
		if (!AcDgTurnCommon.UpdateFalling())
		{
			return;
		}

		// Visibility is refreshed from the hero's position after falling, before the outcome
		// checks.
		AcDgFloorLimit.UpdateVisible(AcDgHero.FloorHero);

		//=========================================
		//状態に応じて終了処理を分ける
		//=========================================
		//プレイヤー死んだ
		if (AcDgHero.FloorHero.IsKilled)
		{
			// The checks are ordered by priority. Hero death wins over boss death, which wins over
			// an area change, so only one outcome fires per settle.
			AcDgGameController.Instance.ChangeGameStateHeroDying();
		}
		//ボス死んだ
		else if (AcDgSatanManagerNew.IsKilled())
		{
			AcDgGameController.Instance.ChangeGameStateSatanDeath();
		}
		//サタン移動エリアが更新した
		else if (AcDgUtility.IsSatanLifeAreaIndexChange())
		{
			// Hands the action turn to the Satan side and resets this machine to BEGIN, so the
			// next enemy phase builds a fresh list and starts from the first enemy.
			AcDgGameController.Instance.SetActionTurn(EDgActionTurn.SATAN);
			//移動先の死亡判定を取るべきタイミングだろうから
			//ターン管理画面の開始にすぐ戻る
			this._changeProcess(EDgProcessState.BEGIN);
		}
		//未行動の敵がいない
		else if (this._isAllEnemyActioned())
		{
			// Every listed enemy has acted or been skipped, so the phase ends without another
			// PROCESSING pass.
			this._changeProcess(EDgProcessState.END);
		}
		//未行動の敵がいる
		else
		{
			// PROCESSING resumes at m_nowActionEnemyID. That is either the next enemy or the same
			// one if it still has steps left.
			this._changeProcess(EDgProcessState.PROCESSING);
		}
	}

	/** 状態を変更する. */
	private void _changeProcess(EDgProcessState aProcess)
	{
		// All state changes go through the shared game controller, so UpdateTurn sees them on its
		// next call.
		AcDgGameController.Instance.SetProcessState(aProcess);
	}

	/** 現在行動している敵. */
	private AcDgFloorEnemy _getProcessingEnemy()
	{
		// Returns null once the index reaches the end of the list. The caller treats that as an
		// error and moves the index on.
		if (m_actionEnemyIdList.Length <= m_nowActionEnemyID)
		{
			return null;
		}

		// The list holds object ids. The cast yields null when the object is gone or is not an
		// enemy.
		var id = m_actionEnemyIdList[m_nowActionEnemyID];
		return AcDgGridManager.GetManagedFloorObject( id ) as AcDgFloorEnemy;
	}

	/** 現在行動中の敵. */
	private AcDgFloorEnemy _getCurrentActioningEnemy()
	{
		// Same lookup as _getProcessingEnemy, but uses the index of the enemy whose action is
		// playing out.
		if (m_actionEnemyIdList.Length <= m_currentActioningEnemyId)
		{
			return null;
		}

		var id = m_actionEnemyIdList[m_currentActioningEnemyId];
		return AcDgGridManager.GetManagedFloorObject( id ) as AcDgFloorEnemy;
	}

	/** 敵ターン処理を判定する. */
	private void _processEnemyTurnProcessing()
	{
		// Walks the list within one frame, skipping enemies and finishing those that take no
		// animated action. It stops at the first enemy whose action needs ACTIONING, or switches
		// to DAMAGING_BEGIN once the list is used up.
		bool end = true;
		while (end)
		{
			//全敵の行動完了
			if (this._isAllEnemyActioned())
			{
				end = false;
				this._changeProcess(EDgProcessState.DAMAGING_BEGIN);
			}
			//敵の処理
			else
			{
				int actionCount = 0;

				// Each of the three skip branches below moves the index on and loops again, so
				// skipped enemies cost no frame.
				AcDgFloorEnemy enemy = this._getProcessingEnemy();
				if (enemy == null)	//処理エラー.
				{
					m_nowActionEnemyID++;
				}
				else if (!AcDgUtility.IsDungeonActiveRangeFromHero(enemy.GridY))
				{
					// Enemies outside the active rows around the hero do nothing this turn.
					m_nowActionEnemyID++;
				}
				else if (enemy.IsFloorMasked)
				{
					//暗黒の宝玉.
					enemy.IsFloorMasked = false;
					// A masked enemy loses its mask and its turn together. It acts normally on the
					// next turn.
					m_nowActionEnemyID++;
				}
				else
				{
					//敵達は毒に侵されていても一気にPP0にはならない.
					bool isFirstAction = (enemy.ActionCount == 0);
					// Poison deals 1 damage only on the enemy's first action of the turn, so an
					// enemy with several steps is not hit once per step.
					if (isFirstAction && enemy.IsPoison())
					{
						enemy.SetDamage(1, 0.0f, EDamagedBy.HeroPoison, string.Empty, null);
					}

					//眠っているなら起きるまで待つ.
					if (enemy.IsSleep())
					{
						// A sleeping enemy only shows the message and sound. is_many stays false
						// and actionCount stays 0, so the index moves on to the next enemy.
						AcDgGuiWindowMessage.PushMessageConvert("TX_DG_SLEEP", false, true, new object[] { "target", enemy.FloorObjectName });
						AcDgSoundManager.PlaySe(ESe.se_hero_sleep00);
					}
					else
					{
						// A sleep that has just ended is announced before the enemy acts in the
						// same pass.
						if (enemy.IsBuffDebufEnd(EDgBuffDebuffIndex.SLEEP))
						{
							AcDgGuiWindowMessage.PushMessageConvert("TX_DG_AWAKE", false, true, new object[] { "target", enemy.FloorObjectName });
							enemy.PlayAnimationWait();
						}

						// True means the action started an animation or tween that must be waited
						// on, so the machine has to switch to ACTIONING.
						bool is_many = this._setEnemyAction(enemy);

						//1アクションしかしなかった場合は次回も
						//同じ敵が行動できるように
						if (is_many)
						{
							// Only an enemy that really acted uses up a step.
							this._changeProcess(EDgProcessState.ACTIONING);
							enemy.ActionCount++;
							// Steps left after this action. With MoveStep 2, the first action
							// gives ActionCount 1 and 2 − 1 = 1, so the index stays put and the
							// enemy acts again. The second gives 2 − 2 = 0 and the index moves on.
							actionCount = (int)enemy.RecordLink.MoveStep - enemy.ActionCount;
						
							//敵のターン時カメラを映す
							end = false;
							// end = false leaves the while loop after this enemy, so the ACTIONING
							// state waits for its animation.
							if ( m_actionOrder == EActionOrder.First )
							{
								//敵ターンのカメラ演出を表示する
								AcDgGuiTurnChange.Play(EDgActionTurn.ENEMY);
								AcDgCamera.Instance.SetMode(EDgCameraMode.MONSTER, false);
				
								//さらなる敵の移動
								m_actionOrder = EActionOrder.Other;
							}
						}
					}
					
					//毒・睡眠ターン加算.
					if (isFirstAction)
					{
						// Buff and debuff turns advance once per enemy per turn, on its first pass
						// only, whether it acted, slept or waited.
						enemy.UpdateBuffDebuffTurn();
						if (enemy.IsBuffDebufEnd(EDgBuffDebuffIndex.POISON))
						{
							AcDgGuiWindowMessage.PushMessageConvert("TX_DG_POISON_RECOVER", false, true, new object[] { "target", enemy.FloorObjectName });
						}
					}

					// Recorded before the index may move, so the steal check after ACTIONING still
					// finds this enemy.
					m_currentActioningEnemyId = m_nowActionEnemyID;
					//複数行動の残りがなくなる、または複数行動できない場合は合わせて次に進ませる
					if ( actionCount <= 0 )
					{
						// No steps left, or the enemy took no animated action: move to the next
						// enemy. A pass that set end = false still leaves the loop afterwards.
						m_nowActionEnemyID++;
					}
				}
			}
		}
	}

	/** 敵の攻撃対象を検索する. */
	private AcDgAttackInfo[] _searchEnemyAttackTargets(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList, EMasterDataId aAttackRange)
	{
		// Collects one entry per matching hero or cell. Callers use only the first entry, except
		// the area and bomb attacks, which use all of them.
		List<AcDgAttackInfo> targets = new List<AcDgAttackInfo>();

		// World position of the enemy. The shake target for each match is derived from it.
		Vector2 basePos = new Vector2(aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y);

		// Every shape is searched with a range of 1. The throw shapes do not check distance at
		// all.
		switch (aAttackRange)
		{
		case EMasterDataId.IT_HP:	//通常攻撃.
			this._searchEnemyAttackTargetsSide(aFlrEnemy, aHeroList, 1, basePos, ref targets);
			break;
		case EMasterDataId.IT_FOOD:	//クロス攻撃.
			this._searchEnemyAttackTargetsCross(aFlrEnemy, aHeroList, 1, basePos, ref targets);
			break;
		case EMasterDataId.MS_AT_8WAY:	//8方向攻撃.
			this._searchEnemyAttackTargets8Way(aFlrEnemy, aHeroList, 1, basePos, ref targets);
			break;
		case EMasterDataId.IT_HEAL:	//投擲攻撃.
			this._searchEnemyAttackTargetsThrowSide(aFlrEnemy, aHeroList, 1, basePos, ref targets);
			break;
		case EMasterDataId.IT_EMBLEM:	//範囲攻撃.
		// The bomb shares the area search. Both hit every damageable cell in the square around the
		// enemy.
		case EMasterDataId.IT_KEY:	//爆弾攻撃.
			this._searchEnemyAttackTargetsArea(aFlrEnemy, aHeroList, 1, basePos, ref targets);
			break;
		case EMasterDataId.IT_GOLD:	//投擲クロス攻撃.
			this._searchEnemyAttackTargetsThrowCross(aFlrEnemy, aHeroList, 1, basePos, ref targets);
			break;
		case EMasterDataId.GM_PUSH_RETURN:	//投擲8方向攻撃.
			this._searchEnemyAttackTargetsThrow8Way(aFlrEnemy, aHeroList, 1, basePos, ref targets);
			break;
		case EMasterDataId.GM_PUSH_RANDOM:	//投擲X攻撃.
			this._searchEnemyAttackTargetsThrowX(aFlrEnemy, aHeroList, 1, basePos, ref targets);
			break;
		default :
			break;
		}

		return targets.ToArray();
	}

	/** 攻撃、移動対象座標を追加. */
	private void _registTargetList(ref List<AcDgAttackInfo> aTargetList, Point aCoord, AcDgFloorHero aTargetHero, Vector2 aShakePos, EDgDir aDir)
	{
		// Coord is the grid cell to hit, ShakePos the world point the lunge moves toward, Dir the
		// facing passed to projectile effects.
		var info = new AcDgAttackInfo();
		info.Coord = aCoord;
		info.Target = aTargetHero;
		info.ShakePos = aShakePos;
		info.Dir = aDir;
		aTargetList.Add(info);
	}

	/** 位置情報を取得する. */
	private bool _getTargetOffsetInfo
	(
		AcDgFloorEnemy	aFlrEnemy,
		AcDgFloorHero	aHero,
		int				aAttackRange,
		ref int			aDiffX,
		ref int			aDiffY,
		ref int			aAbsDiffX,
		ref int			aAbsDiffY,
		ref float		aDiffPosX,
		ref float		aDiffPosY
	)
	{
		// Offsets run from enemy to hero. Enemy (4,3) and hero (5,4) give diffX 1, diffY 1, and
		// both absolute values are 1.
		aDiffX = aHero.GridX - aFlrEnemy.GridX;
		aDiffY = aHero.GridY - aFlrEnemy.GridY;
		aAbsDiffX = Mathf.Abs(aDiffX);
		aAbsDiffY = Mathf.Abs(aDiffY);

		//競合チェック.
		if (aAttackRange < aAbsDiffX || aAttackRange < aAbsDiffY)
		{
			// The range is a square (Chebyshev) range. With range 1, any hero more than one cell
			// away on either axis is rejected.
			return false;
		}

		// A hero on the enemy's own cell is not a target for the melee shapes.
		if (aDiffX == 0 && aDiffY == 0)
		{
			return false;
		}

		//シェイク座標をセット.
		aDiffPosX = 0;
		if (aDiffX != 0)
		{
			// The shake offset is a half-cell push per axis toward the hero. It is added on top of
			// the grid offset when the shake position is built.
			aDiffPosX = aDiffX < 0 ? -0.5f : 0.5f;
		}
		aDiffPosY = 0;
		if (aDiffY != 0)
		{
			aDiffPosY = aDiffY < 0 ? -0.5f : 0.5f;
		}
		return true;
	}

	/** 通常攻撃. */
	private void _searchEnemyAttackTargetsSide(AcDgFloorEnemy aFlrEnemy, 
													List<AcDgFloorHero> aHeroList, 
													int aAttackRange,
													Vector2 aBasePos,
													ref List<AcDgAttackInfo> aTargetList)
	{
		foreach (var hero in aHeroList)
		{
			int diffX = 0;
			int diffY = 0;
			int absDiffX = 0;
			int absDiffY = 0;
			float diffPosX = 0.0f;
			float diffPosY = 0.0f;

			//位置情報を取得.
			if (!this._getTargetOffsetInfo(aFlrEnemy, hero, aAttackRange, ref diffX, ref diffY, ref absDiffX, ref absDiffY, ref diffPosX, ref diffPosY))
			{
				continue;
			}

			//攻撃判定
			EDgDir dir = EDgDir.None;
			// Only a hero in the same row qualifies. Together with range 1, that means only the
			// cells directly left and right. Enemy (4,3), hero (5,3): dir Right, shake x = base +
			// 1 + 0.5.
			if (diffY == 0)
			{
				dir = (0 < diffX) ? EDgDir.Right : EDgDir.Left;
			}
			if (dir == EDgDir.None)
			{
				continue;
			}

			//攻撃対象を調べる
			this._registTargetList(ref aTargetList, new Point(aFlrEnemy.GridX + diffX, aFlrEnemy.GridY + diffY), hero, new Vector2(aBasePos.x + diffX + diffPosX, aBasePos.y - diffY + diffPosY), dir);
		}
	}

	/** クロス攻撃. */
	private void _searchEnemyAttackTargetsCross(AcDgFloorEnemy aFlrEnemy, 
													List<AcDgFloorHero> aHeroList, 
													int aAttackRange, 
													Vector2 aBasePos,
													ref List<AcDgAttackInfo> aTargetList)
	{
		foreach (var hero in aHeroList)
		{
			int diffX = 0;
			int diffY = 0;
			int absDiffX = 0;
			int absDiffY = 0;
			float diffPosX = 0.0f;
			float diffPosY = 0.0f;

			//位置情報を取得.
			if (!this._getTargetOffsetInfo(aFlrEnemy, hero, aAttackRange, ref diffX, ref diffY, ref absDiffX, ref absDiffY, ref diffPosX, ref diffPosY))
			{
				continue;
			}

			//攻撃判定
			EDgDir dir = EDgDir.None;
			// A hero on the same row or the same column qualifies. Diagonal neighbours are left
			// with None and skipped.
			if (diffY == 0)
			{
				dir = (0 < diffX) ? EDgDir.Right : EDgDir.Left;
			}
			else if (diffX == 0)
			{
				dir = (0 < diffY) ? EDgDir.Bottom : EDgDir.Top;
			}
			if (dir == EDgDir.None)
			{
				continue;
			}

			//攻撃対象を調べる
			this._registTargetList(ref aTargetList, new Point(aFlrEnemy.GridX + diffX, aFlrEnemy.GridY + diffY), hero, new Vector2(aBasePos.x + diffX + diffPosX, aBasePos.y - diffY + diffPosY), dir);
		}
	}

	/** 8方向攻撃. */
	private void _searchEnemyAttackTargets8Way(	AcDgFloorEnemy aFlrEnemy, 
													List<AcDgFloorHero> aHeroList, 
													int aAttackRange, 
													Vector2 aBasePos,
													ref List<AcDgAttackInfo> aTargetList)
	{
		foreach (var hero in aHeroList)
		{
			int diffX = 0;
			int diffY = 0;
			int absDiffX = 0;
			int absDiffY = 0;
			float diffPosX = 0.0f;
			float diffPosY = 0.0f;

			//位置情報を取得.
			if (!this._getTargetOffsetInfo(aFlrEnemy, hero, aAttackRange, ref diffX, ref diffY, ref absDiffX, ref absDiffY, ref diffPosX, ref diffPosY))
			{
				continue;
			}

			//攻撃判定
			EDgDir dir = EDgDir.None;
			// With range 1 every offset that survives _getTargetOffsetInfo is diagonal, horizontal
			// or vertical, so each hero in the 3×3 block gets a direction.
			if (absDiffX == absDiffY)
			{
				if (diffX < 0 && diffY < 0)
				{
					dir = EDgDir.BottomLeft;
				}
				else if (diffX < 0 && 0 < diffY)
				{
					dir = EDgDir.TopLeft;
				}
				else if (0 < diffX && diffY < 0)
				{
					dir = EDgDir.BottomRight;
				}
				else if (0 < diffX && 0 < diffY)
				{
					dir = EDgDir.TopRight;
				}
			}
			else if (diffY == 0)
			{
				dir = (0 < diffX) ? EDgDir.Right : EDgDir.Left;
			}
			else if (diffX == 0)
			{
				dir = (0 < diffY) ? EDgDir.Bottom : EDgDir.Top;
			}

			// Registered without a None check, since at range 1 the branches above cover every
			// remaining offset.
			this._registTargetList(ref aTargetList, new Point(aFlrEnemy.GridX + diffX, aFlrEnemy.GridY + diffY), hero, new Vector2(aBasePos.x + diffX + diffPosX, aBasePos.y - diffY + diffPosY), dir);
		}
	}

	/** 投擲攻撃. */
	private void _searchEnemyAttackTargetsThrowSide(AcDgFloorEnemy aFlrEnemy, 
													List<AcDgFloorHero> aHeroList, 
													int aAttackRange, 
													Vector2 aBasePos,
													ref List<AcDgAttackInfo> aTargetList)
	{
		foreach (var hero in aHeroList )
		{
			// No distance limit: any hero on the same row, however far away, is a target.
			if ( hero.GridY != aFlrEnemy.GridY ) {
				continue;
			}
			//攻撃対象を調べる
			EDgDir dir = ( aFlrEnemy.GridX < hero.GridX ) ? EDgDir.Right : EDgDir.Left;
			// The shake point is only 0.4 units to the side, so the throw lunge stays small
			// whatever the distance.
			float targetPosX = ( aFlrEnemy.GridX < hero.GridX ) ? 0.4f : -0.4f;

			// Coord is the hero's own cell, not an adjacent one, since the projectile travels the
			// whole row.
			this._registTargetList(ref aTargetList, new Point(hero.GridX, hero.GridY), hero, new Vector2(aBasePos.x + targetPosX, aBasePos.y), dir);
		}
	}

	/** 投擲クロス攻撃. */
	private void _searchEnemyAttackTargetsThrowCross(AcDgFloorEnemy aFlrEnemy, 
														List<AcDgFloorHero> aHeroList, 
														int aAttackRange, 
														Vector2 aBasePos,
														ref List<AcDgAttackInfo> aTargetList)
	{
		// A same-row hero takes the first branch and a same-column hero the second, at any
		// distance. A hero on the enemy's own cell matches the row branch and is registered facing
		// Left.
		foreach (var hero in aHeroList)
		{
			//Yが同じ. 左右横方向に主人公が立っていたら攻撃.
			if ( aFlrEnemy.GridY == hero.GridY ) {
				//攻撃対象を調べる
				this._registTargetList(ref aTargetList, new Point(hero.GridX, hero.GridY), hero, new Vector2(aBasePos.x + (aFlrEnemy.GridX < hero.GridX ? 0.4f : -0.4f), aBasePos.y), (aFlrEnemy.GridX < hero.GridX) ? EDgDir.Right : EDgDir.Left);
			}
			//Xが同じ. 上下縦方向に主人公が立っていたら攻撃.
			else if ( aFlrEnemy.GridX == hero.GridX ) {
				//攻撃対象を調べる
				this._registTargetList(ref aTargetList, new Point(hero.GridX, hero.GridY), hero, new Vector2(aBasePos.x, aBasePos.y + (hero.GridY < aFlrEnemy.GridY ? 0.4f : -0.4f)), (aFlrEnemy.GridY < hero.GridY) ? EDgDir.Bottom : EDgDir.Top);
			}
		}
	}

	/** 投擲8方向攻撃. */
	private void _searchEnemyAttackTargetsThrow8Way(AcDgFloorEnemy aFlrEnemy, 
														List<AcDgFloorHero> aHeroList, 
														int aAttackRange, 
														Vector2 aBasePos,
														ref List<AcDgAttackInfo> aTargetList)
	{
		// The union of the cross and X searches. A hero on the enemy's own cell matches both and
		// is listed twice.
		this._searchEnemyAttackTargetsThrowCross(aFlrEnemy, aHeroList, aAttackRange, aBasePos, ref aTargetList);
		this._searchEnemyAttackTargetsThrowX(aFlrEnemy, aHeroList, aAttackRange, aBasePos, ref aTargetList);
	}

	/** 投擲X攻撃. */
	private void _searchEnemyAttackTargetsThrowX(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList, int aAttackRange, Vector2 aBasePos, ref List<AcDgAttackInfo> aTargetList)
	{
		foreach ( var hero in aHeroList )
		{
			// These offsets run from hero to enemy, the reverse of _getTargetOffsetInfo, so
			// negative values mean the hero lies right or below.
			int diffX = aFlrEnemy.GridX - hero.GridX;
			int diffY = aFlrEnemy.GridY - hero.GridY;

			//X軸、Y軸のグリッド間座標の絶対値が等しいならばX方向に主人公がいる.
			if ( Mathf.Abs( diffX ) == Mathf.Abs( diffY ) ) {
				EDgDir dir = EDgDir.None;

				//斜め攻撃に向いた方向の特定.
				if ( diffX < 0 ) {
					// Enemy (2,2) and hero (4,4) give diffX −2 and diffY −2, so dir is BottomRight
					// and the shake point moves 0.4 right and 0.4 down.
					dir = ( diffY < 0 ) ? EDgDir.BottomRight : EDgDir.TopRight;
				}
				else {
					dir = ( diffY < 0 ) ? EDgDir.BottomLeft : EDgDir.TopLeft;
				}
				//攻撃対象を調べる
				this._registTargetList(ref aTargetList, new Point( hero.GridX, hero.GridY ), 
						hero, 
						new Vector2( aBasePos.x + ( aFlrEnemy.GridX < hero.GridX ? 0.4f : -0.4f ), aBasePos.y + ( aFlrEnemy.GridY < hero.GridY ? -0.4f : 0.4f ) ),
						dir );
			}
		}
	}

	/** 範囲攻撃. */
	private void _searchEnemyAttackTargetsArea(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList, int aAttackRange, Vector2 aBasePos, ref List<AcDgAttackInfo> aTargetList)
	{
		// A hero must lie inside the square range for the scan to run. The scan is repeated once
		// per hero that passes.
		foreach (var hero in aHeroList)
		{
			//範囲外の主人公は対象外.
			if ( aAttackRange < Math.Abs( aFlrEnemy.GridX - hero.GridX ) ||
					aAttackRange < Math.Abs( aFlrEnemy.GridY - hero.GridY ) )
			{
				continue;
			}

			//敵側を起点として、マップの左上から右下に走査.
			int leftTopX = aFlrEnemy.GridX - aAttackRange;
			// With range 1 the scan covers the 3×3 block from (x−1, y−1) to (x+1, y+1), including
			// the enemy's own cell.
			int leftTopY = aFlrEnemy.GridY - aAttackRange;

			//高さ.
			for ( int j = 0 ; j < aAttackRange * 2 + 1 ; j++ ) {
				//幅.
				for ( int i = 0 ; i < aAttackRange * 2 + 1 ; i++ ) {
					int x = leftTopX + i;
					int y = leftTopY + j;
					// GetGrid gives null off the map. Those cells are skipped, so edge enemies
					// scan a smaller block.
					var grid = AcDgGridManager.GetGrid( x, y );
					if ( grid == null ) {
						continue;
					}
					//床のゴールド含めて攻撃対象が存在するか.
					bool existAttackable = grid.ObjectList.Any(obj => obj.IsDamageable());
					// Only cells holding at least one damageable object are registered. An area
					// attack with no such cell counts as no attack.
					if ( !existAttackable ) {
						continue;
					}
					//攻撃対象を調べる
					var pos = AcDgGridManager.GridToCoord(x, y);
					// Target stays null. The area and bomb actions damage every object in the
					// registered cell instead.
					this._registTargetList(ref aTargetList, new Point( x, y ), null, new Vector2( pos.x, pos.y ), EDgDir.None );
				}
			}
		}
	}

	/** 敵の行動を選択する. */
	private bool _setEnemyAction(AcDgFloorEnemy aFlrEnemy)
	{
		// The hero list is built fresh for each action and holds the hero only while it is within
		// this enemy's awaken range.
		List<AcDgFloorHero>		enemyHeroList = new List<AcDgFloorHero>();

		//プレイヤーとの位置を比較.
		var floorHero = AcDgHero.FloorHero;
		// The stealth value shrinks the awaken range.
		var onStealth = AcDgJob.OnStealth();
		// AwakeRange 0 stays 0. Otherwise the range is reduced by stealth but kept at least 1.
		// AwakeRange 3 with stealth 1 gives 2; with stealth 5, 3 − 5 = −2 is clamped up to 1.
		int awakenRange = (aFlrEnemy.RecordLink.AwakeRange == 0) ? 0 : LcUtility.ClampValue((int)aFlrEnemy.RecordLink.AwakeRange - onStealth, 1, (int)aFlrEnemy.RecordLink.AwakeRange);

		if (Math.Abs(aFlrEnemy.GridY - floorHero.GridY) <= awakenRange &&
			Math.Abs(aFlrEnemy.GridX - floorHero.GridX) <= awakenRange)
		{
			// With an empty list no attack finds a target and the hero-driven moves find no cell.
			// Only fleeing and item-seeking moves remain.
			enemyHeroList.Add(floorHero);
		}
		
		//行動しないか、逃げるか.
		if (this._checkDoNothing(aFlrEnemy))
		{
			// A wasted action returns false, so no ACTIONING wait happens and the loop goes on to
			// the next enemy.
			return false;
		}
		//テキスト表示と逃走処理を分離
		if (!AcDgInfoManager.IsTutorialDungeon() && !aFlrEnemy.IsMidBoss() && this._checkEscape(aFlrEnemy))	//行動する:（逃げる）
		{
			// Fleeing counts as an action, so ACTIONING waits out FleeTime.
			return true;
		}

		switch (aFlrEnemy.RecordLink.AttackType)
		{
		//通常攻撃.
		case 100:
			// A failed attack breaks out of the switch, so the enemy can still dig or move this
			// step.
			if (this._actionAttackSide(aFlrEnemy, enemyHeroList)){
				return true;
			}
			break;
		case 200:
			if (this._actionAttackCross(aFlrEnemy, enemyHeroList)){
				return true;
			}
			break;
		//攻撃8方向.
		case 250:
			if (this._actionAttack8way(aFlrEnemy, enemyHeroList))
			{
				return true;
			}
			break;
		//投擲.
		case 300:
			if (this._actionAttackThrowSide(aFlrEnemy, enemyHeroList)){
				return true;
			}
			break;
		//投擲クロス.
		case 400:
			if (this._actionAttackThrowCross(aFlrEnemy, enemyHeroList)){
				return true;
			}
			break;
		//投擲8方向.
		case 450:
			if (this._actionAttackThrow8Way(aFlrEnemy, enemyHeroList))
			{
				return true;
			}
			break;
		//投擲X方向.
		case 460:
			if (this._actionAttackThrowX(aFlrEnemy, enemyHeroList))
			{
				return true;
			}
			break;
		//範囲攻撃.
		case 500:
			if (this._actionAttackArea(aFlrEnemy, enemyHeroList))
			{
				return true;
			}
			break;
		//爆弾攻撃.
		case 600:
			if (this._actionAttackBomb(aFlrEnemy, enemyHeroList)) {
				return true;
			}
			break;
		default :
			break;
		}
		//移動行動：（ブロックを壊す）
		if ( aFlrEnemy.RecordLink.MoveDig ) {
			// Digging is tried before a normal move. A successful dig both breaks the block and
			// moves the enemy into its cell.
			if ( this._breakBlock(aFlrEnemy, enemyHeroList) ){
				return true;
			}
		}
		//移動行動：（横）
		if ( aFlrEnemy.RecordLink.MoveType == 100 ) {
			// Move types other than these two values leave the enemy standing, and the method
			// returns false.
			if ( this._moveSide(aFlrEnemy, enemyHeroList) ){
				return true;
			}
		}
		//移動行動：（十字）
		else if ( aFlrEnemy.RecordLink.MoveType == 200 ) {
			if ( this._moveCross(aFlrEnemy, enemyHeroList) ){
				return true;
			}
		}

		//行動しない.
		return false;
	}

	/** 敵が何もしないか. */
	private bool _checkDoNothing(AcDgFloorEnemy aFlrEnemy)
	{
		//行動が失敗する確率を抽選.
		float lotteryVal = UnityEngine.Random.Range(0.0f, 1.0f);
		// Random.Range(0, 1) for floats includes both ends. A NothingRatio of 0.2 wastes roughly
		// one action in five; 0 never does.
		if (lotteryVal < aFlrEnemy.RecordLink.NothingRatio)
		{
			//何もしない.
			AcDgGuiWindowMessage.PushMessageConvert("TX_DG_WAIT", false, true, new object[] { "target", aFlrEnemy.FloorObjectName });
			return true;
		}
		return false;
	}

	/** 敵がダンジョン脱出するか. */
	private bool _checkEscape(AcDgFloorEnemy aFlrEnemy)
	{
		//アイテムを奪っていないなら逃走の抽選、奪っているなら100%逃走.
		if (aFlrEnemy.StealItem == null)
		{
			// Without a stolen item the enemy flees when the roll is at most EscapeRatio. 0.1
			// means about a 10% chance. A thief holding an item skips the roll and always flees.
			float lotteryVal = UnityEngine.Random.Range(0.0f, 1.0f);
			if (aFlrEnemy.RecordLink.EscapeRatio < lotteryVal)
			{
				//逃げない.
				return false;
			}
		}

		//ダンジョン脱出.
		aFlrEnemy.IsFled = true;
		// The turn waits as long as the shrink tween below runs.
		m_monsterWaitTime = aFlrEnemy.FleeTime;
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_ESCAPE", false, true, new object[] { "target", aFlrEnemy.ColoredName });
		// Shrinks the enemy to zero scale over FleeTime.
		iTween.ScaleTo(aFlrEnemy.gameObject, iTween.Hash( "x", 0.0f, "y", 0.0f, "time", aFlrEnemy.FleeTime, "easetype", iTween.EaseType.easeInBack));
		AcDgSoundManager.PlaySe(ESe.se_ms_enemy_escape00);
		AcDgEffect.InvokeEnemyEscape(aFlrEnemy.transform.parent, aFlrEnemy.transform.localPosition);
		return true;
	}

	/** 攻撃行動 横. */
	private bool _actionAttackSide(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.IT_HP);
		// No hero in the side cells means no attack, and _setEnemyAction falls through to digging
		// or moving.
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });

		//ダメージセット.
		this._setDamage(aFlrEnemy, info[0].Target, 0.3f);

		//Shake.
		Vector2 targetPos = info[0].ShakePos;
		// Only the first entry is used, so with several candidates the first one found drives
		// damage and lunge.
		Vector2 enemyPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );

		//半分だけその方向に移動して戻る.
		Vector2 diff = new Vector2( ( enemyPos.x - targetPos.x ) / 2, ( enemyPos.y - targetPos.y ) / 2.0f );
		// Lunges halfway to the shake point and back. A shake point 1.5 units right gives diff
		// −0.75, so the enemy moves to x + 0.75 at 0.2 s and returns from 0.3 s to 0.5 s.
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x - diff.x, "y", enemyPos.y - diff.y, "easeType", "easeInOutBack", "delay", 0.2f, "time", 0.1f));
		// Starts when the outward tween ends, so both tweens run one after the other on the same
		// object.
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x, "y", enemyPos.y, "easeType", "easeInOutBack", "delay", 0.3f, "time", 0.2f));

		//攻撃アニメ
		m_monsterWaitTime = 0.5f; 
		// Matches the end of the return tween, so ACTIONING does not move on before the lunge is
		// back.
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.5f, 0.0f, true);
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);
		return true;
	}

	/** 攻撃行動 十字. */
	private bool _actionAttackCross(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.IT_FOOD);
		// Same sequence as the side attack. Only the target search differs.
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });
		
		//ダメージセット.
		this._setDamage(aFlrEnemy, info[0].Target, 0.3f);

		//Shake.
		Vector2 targetPos = info[0].ShakePos;
		Vector2 enemyPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );

		//半分だけその方向に移動して戻る.
		Vector2 diff = new Vector2( ( enemyPos.x - targetPos.x ) / 2, ( enemyPos.y - targetPos.y ) / 2.0f );
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x - diff.x, "y", enemyPos.y - diff.y, "easeType", "easeInOutBack", "delay", 0.2f, "time", 0.1f));
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x, "y", enemyPos.y, "easeType", "easeInOutBack", "delay", 0.3f, "time", 0.2f));

		//攻撃アニメ
		m_monsterWaitTime = 0.5f; 
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.5f, 0.0f, true);
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);

		return true;
	}

	/** 攻撃行動 8方向. */
	private bool _actionAttack8way(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.MS_AT_8WAY);
		// Same sequence as the side attack, using the 8-way search.
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });
		
		//ダメージセット.
		this._setDamage(aFlrEnemy, info[0].Target, 0.3f);

		//Shake.
		Vector2 targetPos = info[0].ShakePos;
		Vector2 enemyPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );

		//半分だけその方向に移動して戻る.
		Vector2 diff = new Vector2( ( enemyPos.x - targetPos.x ) / 2, ( enemyPos.y - targetPos.y ) / 2.0f );
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x - diff.x, "y", enemyPos.y - diff.y, "easeType", "easeInOutBack", "delay", 0.2f, "time", 0.1f));
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x, "y", enemyPos.y, "easeType", "easeInOutBack", "delay", 0.3f, "time", 0.2f));

		//攻撃アニメ
		m_monsterWaitTime = 0.5f;	//0.1 + 0.2 + 0.2.
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.5f, 0.0f, true);
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);
		return true;
	}

	/** 攻撃行動 投擲. */
	private bool _actionAttackThrowSide(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.IT_HEAL);
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });

		// Throw attacks damage through the projectile effect, not _setDamage. Critical hits and
		// status effects from _getAttackAdd do not apply here.
		float flyWaitTime = 0;

		//ダメージセット.
		flyWaitTime = AcDgEffect.InvokeFireMonster(aFlrEnemy, this._calcDamage(aFlrEnemy.RecordLink), EDamagedBy.Enemy, aFlrEnemy.ColoredName, info[0].Dir, m_enemyAttackY, aFlrEnemy.RecordLink, aFlrEnemy.ObjectId);

		//攻撃アニメ
		m_monsterWaitTime = 0.3f + flyWaitTime; 

		//Shake.
		Vector2 targetPos = info[0].ShakePos;
		Vector2 enemyPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );

		//1/3だけその方向に移動して戻る.
		Vector2 diff = new Vector2( ( enemyPos.x - targetPos.x ) / 3, ( enemyPos.y - targetPos.y ) / 3.0f );
		// The lunge covers a third of the way to a shake point 0.4 away, about 0.13 units, then
		// returns by 0.3 s.
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x - diff.x, "y", enemyPos.y - diff.y, "easeType", "easeInOutBack", "delay", 0.0f, "time", 0.1f));
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x, "y", enemyPos.y, "easeType", "easeInOutBack", "delay", 0.1f, "time", 0.2f));

		//攻撃アニメ
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.3f, 0.0f, true);
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);

		return true;
	}

	/** 攻撃行動 投撃十字. */
	private bool _actionAttackThrowCross(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.IT_GOLD);
		// Same sequence as the side throw with the cross search. The animation starts before the
		// lunge.
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });

		// The returned flight time is added to the 0.3 s base, so ACTIONING waits until the
		// projectile lands.
		float flyWaitTime = 0;

		//ダメージセット.
		flyWaitTime = AcDgEffect.InvokeFireMonster(aFlrEnemy, this._calcDamage(aFlrEnemy.RecordLink), EDamagedBy.Enemy, aFlrEnemy.ColoredName, info[0].Dir, m_enemyAttackY, aFlrEnemy.RecordLink, aFlrEnemy.ObjectId);

		//攻撃アニメ
		m_monsterWaitTime = 0.3f + flyWaitTime; 
		// Played right after the wait is set, before the lunge tweens.
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.3f, 0.0f, true);

		//Shake.
		Vector2 targetPos = info[0].ShakePos;
		Vector2 enemyPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );

		//1/3だけその方向に移動して戻る.
		Vector2 diff = new Vector2( ( enemyPos.x - targetPos.x ) / 3, ( enemyPos.y - targetPos.y ) / 3.0f );
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x - diff.x, "y", enemyPos.y - diff.y, "easeType", "easeInOutBack", "delay", 0.0f, "time", 0.1f));
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x, "y", enemyPos.y, "easeType", "easeInOutBack", "delay", 0.1f, "time", 0.2f));

		//攻撃アニメ
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);

		return true;
	}

	/** 攻撃行動 投擲8方向. */
	private bool _actionAttackThrow8Way(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.GM_PUSH_RETURN);
		// Same throw sequence. Targets come from the combined cross and X search.
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });

		float flyWaitTime = 0;

		//ダメージセット.
		flyWaitTime = AcDgEffect.InvokeFireMonster(aFlrEnemy, this._calcDamage(aFlrEnemy.RecordLink), EDamagedBy.Enemy, aFlrEnemy.ColoredName, info[0].Dir, m_enemyAttackY, aFlrEnemy.RecordLink, aFlrEnemy.ObjectId);

		//攻撃アニメ
		m_monsterWaitTime = 0.3f + flyWaitTime; 
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.3f, 0.0f, true);

		//Shake.
		Vector2 targetPos = info[0].ShakePos;
		Vector2 enemyPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );

		//1/3だけその方向に移動して戻る.
		Vector2 diff = new Vector2( ( enemyPos.x - targetPos.x ) / 3, ( enemyPos.y - targetPos.y ) / 3.0f );
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x - diff.x, "y", enemyPos.y - diff.y, "easeType", "easeInOutBack", "delay", 0.0f, "time", 0.1f));
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x, "y", enemyPos.y, "easeType", "easeInOutBack", "delay", 0.1f, "time", 0.2f));

		//攻撃アニメ
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);

		return true;
	}

	/** 攻撃行動 投擲X方向. */
	private bool _actionAttackThrowX(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.GM_PUSH_RANDOM);
		// Same throw sequence, diagonal targets only. The first diagonal match decides the
		// projectile's direction.
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });

		float flyWaitTime = 0;

		//ダメージセット.
		flyWaitTime = AcDgEffect.InvokeFireMonster(aFlrEnemy, this._calcDamage(aFlrEnemy.RecordLink), EDamagedBy.Enemy, aFlrEnemy.ColoredName, info[0].Dir, m_enemyAttackY, aFlrEnemy.RecordLink, aFlrEnemy.ObjectId);

		//攻撃アニメ
		m_monsterWaitTime = 0.3f + flyWaitTime; 
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.3f, 0.0f, true);

		//Shake.
		Vector2 targetPos = info[0].ShakePos;
		Vector2 enemyPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );

		//1/3だけその方向に移動して戻る.
		Vector2 diff = new Vector2( ( enemyPos.x - targetPos.x ) / 3, ( enemyPos.y - targetPos.y ) / 3.0f );
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x - diff.x, "y", enemyPos.y - diff.y, "easeType", "easeInOutBack", "delay", 0.0f, "time", 0.1f));
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", enemyPos.x, "y", enemyPos.y, "easeType", "easeInOutBack", "delay", 0.1f, "time", 0.2f));

		//攻撃アニメ
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);

		return true;
	}

	/** 攻撃行動 範囲攻撃. */
	private bool _actionAttackArea(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.IT_EMBLEM);
		// No damageable cell near the enemy means no attack, so the enemy may still dig or move.
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}

		// 各マス一括攻撃のため、床の宝箱/ゴールド/階段まで攻撃する
		foreach (var each in info)
		{
			// Registered cells came from GetGrid in the search, so the lookup finds them again.
			var grid = AcDgGridManager.GetGrid(each.Coord.x, each.Coord.y);
			foreach (var obj in grid.ObjectList)
			{
				var type = obj.FloorObjectType;
				// Hits every object of these types in each cell, not only the hero. Breakable
				// blocks are hit only when the record's AttackDig is set.
				if (type == EFloorObjectType.NONE ||
					type == EFloorObjectType.ENEMY ||
					type == EFloorObjectType.ITEM ||
					type == EFloorObjectType.COFFIN ||
					type == EFloorObjectType.GM_GOLD ||
					( aFlrEnemy.RecordLink.AttackDig && obj.IsBreakableBlock() )
					)
				{
					// Each hit gets its own delay between 0.15 and 0.25 s, so damage on several
					// cells is staggered.
					this._setDamage(aFlrEnemy, obj, UnityEngine.Random.Range(0.15f, 0.25f));
				}
			}
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });

		//Shake.
		Vector2 orgPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );
		Vector2 movedPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );
		// The lunge is a fixed 0.3-unit dip down and back, since the attack has no single
		// direction.
		movedPos.y -= 0.3f;

		//その方向に移動して戻る.
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", movedPos.x, "y", movedPos.y, "delay", 0.0f, "time", 0.1f));
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", orgPos.x, "y", orgPos.y, "delay", 0.1f, "time", 0.2f));

		//攻撃アニメreact
		m_monsterWaitTime = 0.25f;
		// The wait ends at 0.25 s, before the 0.3 s return tween finishes.
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.25f, 0.0f, true);
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);
		return true;
	}

	/** 攻撃行動 爆弾攻撃. */
	private bool _actionAttackBomb(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList){
		//攻撃対象を調べる
		AcDgAttackInfo[] info = this._searchEnemyAttackTargets(aFlrEnemy, aHeroList, EMasterDataId.IT_KEY);
		// Uses the same cell search and damage pass as the area attack, then damages the enemy
		// itself.
		if (LcUtility.IsNullOrEmptyArray<AcDgAttackInfo>(info))
		{
			return false;
		}

		// 各マス一括攻撃のため、床の宝箱/ゴールド/階段まで攻撃する
		foreach (var each in info)
		{
			var grid = AcDgGridManager.GetGrid(each.Coord.x, each.Coord.y);
			foreach (var obj in grid.ObjectList)
			{
				var type = obj.FloorObjectType;
				if (type == EFloorObjectType.NONE ||
					type == EFloorObjectType.ENEMY ||
					type == EFloorObjectType.ITEM ||
					type == EFloorObjectType.COFFIN ||
					type == EFloorObjectType.GM_GOLD ||
					( aFlrEnemy.RecordLink.AttackDig && obj.IsBreakableBlock() )
					)
				{
					this._setDamage(aFlrEnemy, obj, UnityEngine.Random.Range(0.15f, 0.25f));
				}
			}
		}
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK00", false, true, new object[] { "monster", aFlrEnemy.ColoredName });
		
		//自決！
		aFlrEnemy.SetDamage(aFlrEnemy.Life, 0.25f, EDamagedBy.Enemy, aFlrEnemy.ColoredName, aFlrEnemy.RecordLink, aFlrEnemy.ObjectId);

		// The effect is spawned at the enemy's spot under its parent transform.
		AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Monster_MushBomb, aFlrEnemy.transform.parent, aFlrEnemy.transform.localPosition);

		//攻撃アニメ
		aFlrEnemy.PlaySe(EDgMonsterSeId.ATTACK);

		// Both tweens target the position the enemy already has.
		Vector2 movedPos = new Vector2( aFlrEnemy.transform.position.x, aFlrEnemy.transform.position.y );
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", movedPos.x, "y", movedPos.y, "delay", 0.0f, "time", 0.1f));
		iTween.MoveTo( aFlrEnemy.gameObject, iTween.Hash( "x", movedPos.x, "y", movedPos.y, "delay", 0.1f, "time", 0.2f));

		//攻撃アニメreact
		m_monsterWaitTime = 0.25f;
		// ACTIONING waits 0.25 s. The self-damage resolves during DAMAGING like any other.
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.ATTACK_00, 0.25f, 0.0f, true);

		return true;
	}

	/** 移動行動 ブロックを壊す. */
	private bool _breakBlock(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		// Candidates are adjacent breakable cells, one at most per hero. Distance is the Manhattan
		// distance to that hero.
		List<AcDgMoveInfo> moveList = new List<AcDgMoveInfo>();

		//主人公との位置を比較.
		foreach (var hero in aHeroList)
		{
			int diffX = Math.Abs(aFlrEnemy.GridX - hero.GridX);
			int diffY = Math.Abs(aFlrEnemy.GridY - hero.GridY);
			// Hero two right and one below the enemy: 2 + 1 = 3.
			int distance = diffX + diffY;

			//移動対象を調べる.
			if (aFlrEnemy.GridY < hero.GridY)	//敵Yが主人公Yよりも小さい(敵から見て下に主人公がいる).
			{
				// Vertical comes first. A hero below leads to the cell under the enemy even if it
				// is also to the side. A hero above with the same X gives no candidate, since only
				// downward digging exists.
				AcDgGrid grid = AcDgGridManager.GetGrid(aFlrEnemy.GridX, aFlrEnemy.GridY + 1);
				if (grid != null && grid.HasBreakableBlock())
				{
					moveList.Add(new AcDgMoveInfo(grid, EDgDir.Bottom, distance));
				}
			}
			else if (aFlrEnemy.GridX < hero.GridX)	//敵Xが主人公Xよりも小さい(敵から見て右に主人公がいる).
			{
				AcDgGrid grid = AcDgGridManager.GetGrid(aFlrEnemy.GridX + 1, aFlrEnemy.GridY);
				if (grid != null && grid.HasBreakableBlock())
				{
					moveList.Add(new AcDgMoveInfo(grid, EDgDir.Right, distance));
				}
			}
			else if (hero.GridX < aFlrEnemy.GridX)	//主人公Xが敵Xよりも小さい(敵から見て左に主人公がいる).
			{
				AcDgGrid grid = AcDgGridManager.GetGrid(aFlrEnemy.GridX - 1, aFlrEnemy.GridY);
				if (grid != null && grid.HasBreakableBlock())
				{
					moveList.Add(new AcDgMoveInfo(grid, EDgDir.Left, distance));
				}
			}
		}

		//移動情報がなければreturn.
		if (moveList.Count <= 0)
		{
			// No breakable neighbour toward the hero means no dig, and the normal move is tried
			// next.
			return false;
		}

		//敵に最も近い移動先を選択.
		var selectedInfo = this._selectNearest(moveList);
		// Returns true with no animation when nothing is selected, so ACTIONING starts with the
		// wait left as it was.
		if (selectedInfo == null)
		{
			return true;
		}

		//アニメ実行
		float waitTime = AcDgTimeDefine.MonsterMoveTime;
		// The block's damage is delayed by half the move time, so it reacts when the enemy is
		// halfway there.
		selectedInfo.Grid.SetDamage(1, waitTime/2, EDamagedBy.Enemy, aFlrEnemy.ColoredName, aFlrEnemy.RecordLink, aFlrEnemy.ObjectId);
		// The cell's object list is emptied right after the damage call, before the enemy is moved
		// into it.
		selectedInfo.Grid.ObjectList.Clear();

		//マップ上の位置の更新.
		Vector3 moveTo = AcDgGridManager.GridToCoord(selectedInfo.Grid.GridX, selectedInfo.Grid.GridY);
		iTween.MoveTo(aFlrEnemy.gameObject, iTween.Hash("x", moveTo.x, "y", moveTo.y, "delay", 0.0f, "time", waitTime, "easetype", m_monsterMoveEase));
		// The grid position changes at once while the tween plays, so later logic already sees the
		// enemy in the new cell.
		AcDgGridManager.MoveGrid(aFlrEnemy, selectedInfo.Grid.GridX, selectedInfo.Grid.GridY);

		//移動の更新待ち.
		m_monsterWaitTime = waitTime;
		return true;
	}

	/** 移動行動 横. */
	private bool _moveSide(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		// Item targets are collected first. Hero-driven candidates are gathered only when no item
		// step was found.
		List<AcDgMoveInfo> moveList = new List<AcDgMoveInfo>();

		//courageにかかわらずアイテムの方に行くようにしてみる.
		if ( aFlrEnemy.RecordLink.MoveTarget == 200 || ( aFlrEnemy.RecordLink.MoveTarget == 300 && UnityEngine.Random.Range( 0, 2 ) % 2 == 0 ) ) {
			//自分がアイテムの真上にいたら行動失敗.
			if (this._isOnItem(aFlrEnemy))
			{
				// An enemy already on a takeable item does not move. Returning false lets the
				// steal check handle the item instead.
				return false;
			}
			// The search radius comes from master data. Only cells reachable along this row are
			// added for this move type.
			this._getNearestItemGrid(aFlrEnemy, Singleton<AcMasterDataAll>.Instance.GetValue("MONSTER_STEAL_AREA"), ref moveList);
		}
		// Hero-driven movement is the fallback when item-seeking is off, missed the 50% roll for
		// MoveTarget 300, or found nothing.
		if ( moveList.Count <= 0 ) {
			//主人公との位置を比較.
			foreach ( var hero in aHeroList )
			{
				// Dead heroes and heroes in the same column give no sideways step.
				if (hero.IsKilled)
				{
					continue;
				}
				if (aFlrEnemy.GridX == hero.GridX)
				{
					continue;
				}
				
				int diffX = Math.Abs(aFlrEnemy.GridX - hero.GridX);
				int diffY = Math.Abs(aFlrEnemy.GridY - hero.GridY);
				int distance = diffX + diffY;

				//移動対象を調べる.
				var grid = AcDgGridManager.GetGrid(aFlrEnemy.GridX + (aFlrEnemy.GridX < hero.GridX ? 1 : -1), aFlrEnemy.GridY);
				// Steps one cell toward the hero along the row. A hero two right and one below
				// gives a candidate at x + 1 with distance 3, if the enemy can enter that cell.
				if ( grid != null && grid.IsEnemyCanEnter() ) {
					moveList.Add(new AcDgMoveInfo(grid, ( aFlrEnemy.GridX < hero.GridX ) ? EDgDir.Right : EDgDir.Left, distance));
				}
			}
			//移動情報がなければreturn.
			if ( moveList.Count <= 0 ) {
				// Nothing to move toward: returns false, so the index moves on without a wait.
				return false;
			}
		}

		//敵に最も近い移動先を選択.
		var selectedInfo = this._selectNearest(moveList);
		// True without a move still sends the machine into ACTIONING.
		if (selectedInfo == null)
		{
			return true;
		}

		//マップ上の位置の更新.
		AcDgGridManager.MoveGrid(aFlrEnemy, selectedInfo.Grid.GridX, selectedInfo.Grid.GridY);
		// The grid position is updated before the tween starts, so the logical cell is ahead of
		// the sprite for the move time.
		Vector3 moveTo = AcDgGridManager.GridToCoord(selectedInfo.Grid.GridX, selectedInfo.Grid.GridY);
		this._moveEnemy(aFlrEnemy.gameObject, moveTo);

		//アニメ実行
		float waitTime = AcDgTimeDefine.MonsterMoveTime;
		// The move animation and SE run for the same MonsterMoveTime as the tween and the wait.
		aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.MOVE_00, 0.0f, waitTime, true);
		aFlrEnemy.PlaySe(EDgMonsterSeId.MOVE);

		//移動の更新待ち.
		m_monsterWaitTime = waitTime;

		return true;
	}

	/** 移動行動 十字. */
	private bool _moveCross(AcDgFloorEnemy aFlrEnemy, List<AcDgFloorHero> aHeroList)
	{
		// Same structure as _moveSide, but candidates may be horizontal and vertical, from items
		// or heroes.
		List<AcDgMoveInfo> moveList = new List<AcDgMoveInfo>();

		//courageにかかわらずアイテムの方に行くようにしてみる.
		if ( aFlrEnemy.RecordLink.MoveTarget == 200 ||  ( aFlrEnemy.RecordLink.MoveTarget == 300 && UnityEngine.Random.Range( 0, 2 ) % 2 == 0 ) ) {
			//自分がアイテムの真上にいたら行動失敗.
			if (this._isOnItem(aFlrEnemy))
			{
				// Standing on a takeable item ends the move with false. The steal check picks it
				// up after ACTIONING.
				return false;
			}
			// For this move type _getNearestItemGrid adds both axis steps toward each item in
			// range.
			this._getNearestItemGrid(aFlrEnemy, Singleton<AcMasterDataAll>.Instance.GetValue("MONSTER_STEAL_AREA"), ref moveList);
		}
		// Heroes are used only when item-seeking added no candidate.
		if ( moveList.Count <= 0 ) {
			//主人公との位置を比較.
			foreach ( var hero in aHeroList )
			{
				int diffX = Math.Abs(aFlrEnemy.GridX - hero.GridX);
				int diffY = Math.Abs(aFlrEnemy.GridY - hero.GridY);
				// Both axis candidates for a hero share one distance. The strict compare in
				// _selectNearest keeps the first, so a horizontal step wins ties.
				int distance = diffX + diffY;

				//移動対象を調べる.
				if ( aFlrEnemy.GridX != hero.GridX ) {
					// Horizontal step toward the hero when it is in another column.
					var grid = AcDgGridManager.GetGrid(aFlrEnemy.GridX + (aFlrEnemy.GridX < hero.GridX ? 1 : -1), aFlrEnemy.GridY);
					if ( grid != null && grid.IsEnemyCanEnter() ) {
						moveList.Add(new AcDgMoveInfo(grid, ( aFlrEnemy.GridX < hero.GridX ) ? EDgDir.Right : EDgDir.Left, distance));
					}
				}
				if ( aFlrEnemy.GridY != hero.GridY ) {
					// Vertical step toward the hero when it is in another row. The checks below
					// can drop it.
					var grid = AcDgGridManager.GetGrid(aFlrEnemy.GridX, aFlrEnemy.GridY + (aFlrEnemy.GridY < hero.GridY ? 1 : -1));
					if ( grid != null && grid.IsEnemyCanEnter() ) {
						//PP1で主人公と同じYにいる敵が主人公より下にいる場合
						//下の方に行かせてしまうと壁に押し付けられて永続配置になる
						//そこで敵が主人公より下にいて下が空いている場合は行動確率を落とす
						//(※真横に壁がなくても同じ状況になる場合がある)
						if (hero.GridY < aFlrEnemy.GridY && grid.IsEmpty()) {
							//自分の足元に主人公以外のオブジェがある状態をなるべく避ける
							var targetGrid = AcDgGridManager.GetGrid(aFlrEnemy.GridX, aFlrEnemy.GridY);
							// When the hero is above and the cell above is empty, the upward step
							// is kept only if the enemy's own cell holds more than one object. A
							// lone enemy there does not move up.
							if (targetGrid != null && 1 < targetGrid.GetObjectCount()) {
								moveList.Add(new AcDgMoveInfo(grid, ( aFlrEnemy.GridY < hero.GridY ) ? EDgDir.Bottom : EDgDir.Top, distance));
							}
						}
						else
						{
							// All other enterable vertical cells are added without extra checks.
							moveList.Add(new AcDgMoveInfo(grid, ( aFlrEnemy.GridY < hero.GridY ) ? EDgDir.Bottom : EDgDir.Top, distance));
						}
					}
				}
			}
			//移動情報がなければreturn.
			if ( moveList.Count <= 0 ) {
				return false;
			}
		}

		//敵に最も近い移動先を選択.
		var selectedInfo = this._selectNearest(moveList);
		// Returns true with no move, so ACTIONING starts without a set wait.
		if (selectedInfo == null)
		{
			return true;
		}

		//マップ上の位置の更新.
		AcDgGridManager.MoveGrid(aFlrEnemy, selectedInfo.Grid.GridX, selectedInfo.Grid.GridY);
		Vector3 moveTo = AcDgGridManager.GridToCoord(selectedInfo.Grid.GridX, selectedInfo.Grid.GridY);
		this._moveEnemy(aFlrEnemy.gameObject, moveTo);

		//アニメ実行
		float waitTime = AcDgTimeDefine.MonsterMoveTime;
		// Vertical moves tween without the move animation or SE. The wait is still the full move
		// time.
		if (selectedInfo.Dir == EDgDir.Left || selectedInfo.Dir == EDgDir.Right)
		{
			aFlrEnemy.PlayAnimation(EDgMonsterAnimationId.MOVE_00, 0.0f, waitTime, true);
			aFlrEnemy.PlaySe(EDgMonsterSeId.MOVE);
		}

		//移動の更新待ち.
		m_monsterWaitTime = waitTime;

		return true;
	}

	/** 敵のMove. */
	private void _moveEnemy(GameObject aGoEnemy , Vector3 aMoveTo )
	{
		//マップ上の位置の更新.
		iTween.MoveTo( aGoEnemy, iTween.Hash( "x", aMoveTo.x, "y", aMoveTo.y, "delay", 0.0f, "time", AcDgTimeDefine.MonsterMoveTime, "easetype", m_monsterMoveEase ));
	}

	/** 移動先リストから最も近い移動先を選択. */
	private AcDgMoveInfo _selectNearest(List<AcDgMoveInfo> aMoveList)
	{
		// Linear scan for the smallest Distance. Null comes back only for an empty list.
		AcDgMoveInfo info = null;
		foreach (var moveInfo in aMoveList)
		{
			// The strict less-than keeps the earliest entry on a tie, so candidate order decides
			// equal distances.
			if (info == null || moveInfo.Distance < info.Distance)
			{
				info = moveInfo;
			}
		}
		return info;
	}

	/** アイテムを盗む対象を取得. */
	private void _getNearestItemGrid(AcDgFloorEnemy aFlrEnemy, int aRange, ref List<AcDgMoveInfo> aMoveList)
	{
		// The enemy's own cell. Null means it is off the grid, and no item is searched.
		AcDgGrid nowGrid = AcDgGridManager.GetGrid(aFlrEnemy.GridX, aFlrEnemy.GridY);
		if (nowGrid == null)
		{
			return;
		}

		// Any ITEM object under the enemy, treasure included, stops the search here.
		if (nowGrid.HasType(EFloorObjectType.ITEM))
		{
			return;
		}

		// All cells on the floor that hold an ITEM object. Nothing is added when there are none.
		AcDgGrid[] gridList = AcDgGridManager.GetGridListByObjectType(EFloorObjectType.ITEM);
		if (LcUtility.IsNullOrEmptyArray(gridList)) {
			return;
		}

		//何かしらの方向へ直進できるなら、そちらをMoveListへ登録するようにする.
		if ( aFlrEnemy.RecordLink.MoveType == 200 ) {
			//範囲内のアイテムがあるgridを検索
			foreach (AcDgGrid grid in gridList)
			{
				// Cells whose item object is not an AcDgFloorItem are skipped.
				var floorItem = grid.GetFloorObjectByType(EFloorObjectType.ITEM) as AcDgFloorItem;
				if (floorItem == null)
				{
					continue;
				}

				// 宝箱は対象外
				if (floorItem.TresureKeyId != 0) {
					// A non-zero key id marks a treasure chest. Enemies never walk toward chests.
					continue;
				}

				int diffX = Mathf.Abs( grid.GridX - aFlrEnemy.GridX );
				int diffY = Mathf.Abs( grid.GridY - aFlrEnemy.GridY );
				int distance = diffX + diffY;

				// The range is a Manhattan distance. Range 3 accepts an item two right and one
				// down (3) but not two right and two down (4).
				if ( aRange < distance ) {
					continue;
				}
				// One step toward the item on each axis where they differ. A diagonal item
				// therefore adds two candidates with the same distance.
				if ( aFlrEnemy.GridX != grid.GridX ) {
					AcDgGrid targetGrid = AcDgGridManager.GetGrid(aFlrEnemy.GridX + (aFlrEnemy.GridX < grid.GridX ? 1 : -1), aFlrEnemy.GridY);
					if ( targetGrid != null && targetGrid.IsEnemyCanEnter() ) {
						aMoveList.Add(new AcDgMoveInfo(targetGrid, ( aFlrEnemy.GridX < grid.GridX ) ? EDgDir.Right : EDgDir.Left, distance));
					}
				}
				// Vertical step, added only if the enemy can enter that cell.
				if ( aFlrEnemy.GridY != grid.GridY ) {
					AcDgGrid targetGrid = AcDgGridManager.GetGrid(aFlrEnemy.GridX, aFlrEnemy.GridY + (aFlrEnemy.GridY < grid.GridY ? 1 : -1));
					if ( targetGrid != null && targetGrid.IsEnemyCanEnter() ) {
						aMoveList.Add(new AcDgMoveInfo(targetGrid, ( aFlrEnemy.GridY < grid.GridY ) ? EDgDir.Bottom : EDgDir.Top, distance));
					}
				}
			}
		}
		else if ( aFlrEnemy.RecordLink.MoveType == 100 )		//横移動のみなら同じ列にいるitemをとってくる.
		{
			// Sideways movers only look at items in their own row, since other items could never
			// be reached.
			foreach (AcDgGrid grid in gridList.Where(x => x.GridY == aFlrEnemy.GridY))
			{
				var floorItem = grid.GetFloorObjectByType(EFloorObjectType.ITEM) as AcDgFloorItem;
				if (floorItem == null)
				{
					continue;
				}
				if (floorItem.TresureKeyId != 0)
				{
					continue;
				}

				// Distance is the column difference alone, since the rows match.
				int diffX = Mathf.Abs( grid.GridX - aFlrEnemy.GridX );

				if (aRange < diffX)
				{
					continue;
				}
				if ( aFlrEnemy.GridX != grid.GridX ) {
					AcDgGrid targetGrid = AcDgGridManager.GetGrid(aFlrEnemy.GridX + ( aFlrEnemy.GridX < grid.GridX ? 1 : -1 ), aFlrEnemy.GridY);
					if ( targetGrid != null && targetGrid.IsEnemyCanEnter() ) {
						// Enemy (2,4), item (5,4), range 3: diffX 3 is within range, so cell (3,4)
						// is added facing Right with distance 3.
						aMoveList.Add(new AcDgMoveInfo(targetGrid, ( aFlrEnemy.GridX < grid.GridX ) ? EDgDir.Right : EDgDir.Left, diffX));
					}
				}
			}
		}
	}

	/** 敵のいる座標にアイテムがあるか. */
	private bool _isOnItem(AcDgFloorEnemy aFlrEnemy)
	{
		// False when the enemy is off the grid, has no floor item under it, or stands on a
		// treasure chest.
		AcDgGrid grid = AcDgGridManager.GetGrid(aFlrEnemy.GridX, aFlrEnemy.GridY);
		if (grid == null)
		{
			return false;
		}

		var floorItem = grid.GetFloorObjectByType(EFloorObjectType.ITEM) as AcDgFloorItem;
		if (floorItem == null)
		{
			return false;
		}

		//宝箱の場合は対象外.
		if (floorItem.TresureKeyId != 0)
		{
			// Matches the chest exclusion in _getNearestItemGrid, so a chest neither attracts nor
			// blocks an enemy.
			return false;
		}
		return true;
	}

	/** 敵全員が行動したか. */
	private bool _isAllEnemyActioned()
	{
		// True once the index has passed the last listed enemy. Skipped enemies also count as
		// done.
		return ( m_actionEnemyIdList.Length <= m_nowActionEnemyID );
	}

	/** ダメージの計算. */
	private int _calcDamage(AcMasterDataMonsterRecord aMonsterRecord)
	{
		// Damage is the record's attack power cut to an int. There is no variance or defence step
		// here.
		return (int)aMonsterRecord.AttackPow;
	}

	/** 敵の攻撃はクリティカルか. */
	private bool _lotteryCritical(AcMasterDataMonsterRecord aMonsterRecord)
	{
		// An AttackCriticalRatio of 0.1 crits on about one hit in ten; 0 never does.
		return UnityEngine.Random.Range(0.0f, 1.0f) < aMonsterRecord.AttackCriticalRatio;
	}

	/** 攻撃時に付与する状態. */
	private EDgBuffDebuffFlag _getAttackAdd(AcMasterDataMonsterRecord aMonsterRecord)
	{
		//攻撃時の特性が無いならやらない.
		if (aMonsterRecord.AttackAddType == 100)
		{
			// AttackAddType 100 gives no status effect and rolls nothing.
			return EDgBuffDebuffFlag.NONE;
		}

		//抽選判定.
		float lotteryVal = UnityEngine.Random.Range(0.0f, 1.0f);
		// The effect applies only when the roll is below AttackAddRatio. 0.25 applies it about one
		// time in four.
		if (aMonsterRecord.AttackAddRatio <= lotteryVal)
		{
			return EDgBuffDebuffFlag.NONE;
		}

		//有効に.
		switch (aMonsterRecord.AttackAddType)
		{
		// Only poison and sleep produce a flag. The types below, and any unknown type, return NONE
		// even after a successful roll.
		case 200:	//毒.
			return EDgBuffDebuffFlag.POISON;
		case 300:	//睡眠.
			return EDgBuffDebuffFlag.SLEEP;
		case 400:
			return EDgBuffDebuffFlag.NONE;
		case 500:	//速さ低下.
			return EDgBuffDebuffFlag.NONE;
		}
		return EDgBuffDebuffFlag.NONE;
	}

	/** ダメージをセットする. */
	private void _setDamage(AcDgFloorEnemy aFlrEnemy, AcDgFloorObject aTarget, float aDelay)
	{
		// Targets that take buffs and debuffs get critical scaling and status effects. Other
		// objects take plain damage.
		AcDgFloorBuffDebuff buffDebuff = aTarget as AcDgFloorBuffDebuff;

		//クリティカルなら倍率をかける.
		bool isCritical = this._lotteryCritical(aFlrEnemy.RecordLink);
		// The critical multiplier comes from master data as a percentage, clamped to at least 1. A
		// value of 150 gives 1.5, so 10 attack power deals 15; a value below 100 still gives 1.0.
		float criticalRatio = isCritical ? LcUtility.ClampValue((Singleton<AcMasterDataAll>.Instance.GetValue("CRITICAL_HIT_MONSTER") / 100.0f), 1.0f, float.MaxValue) : 1.0f;

		//ダメージセット.
		if (buffDebuff != null)
		{
			// The result is truncated back to an int, and the critical flag changes the damage
			// source, for example for display.
			buffDebuff.SetDamageBuffDebuff(
				(int)((float)this._calcDamage(aFlrEnemy.RecordLink) * criticalRatio),
				this._getAttackAdd(aFlrEnemy.RecordLink),
				aDelay,
				isCritical ? EDamagedBy.EnemyCritical : EDamagedBy.Enemy,	//クリティカルの場合の設定追加.
				aFlrEnemy.ColoredName,
				aFlrEnemy.RecordLink, aFlrEnemy.ObjectId);
		}
		else
		{
			// Objects without buff handling ignore the caller's delay and use a fixed 0.3 s. They
			// get no critical and no status effect.
			aTarget.SetDamage(
				this._calcDamage(aFlrEnemy.RecordLink),
				0.3f,
				EDamagedBy.Enemy,
				aFlrEnemy.ColoredName,
				aFlrEnemy.RecordLink, aFlrEnemy.ObjectId);
		}
	}

	/** 床アイテムの奪取チェック. */
	private void _checkFloorItemSteal()
	{
		//現在の敵(ここで行動回数を更新するとあらぬところでバグるのでしない).
		var enemy = this._getCurrentActioningEnemy();
		// Uses the enemy whose action just ended, not the index of the next enemy to act.
		if (enemy == null)
		{
			return;
		}

		//すでにアイテムを持っていればなし.
		if (enemy.StealItem != null)
		{
			// An enemy can hold only one stolen item. A holder never picks up a second one.
			return;
		}

		//アイテム泥棒ではないやつはなし.
		if (enemy.RecordLink.BaseActionId != 300)
		{
			// Only records with BaseActionId 300 steal. All other enemies walk over items.
			return;
		}

		//アイテムの真上にいなければなし.
		if (!this._isOnItem(enemy))
		{
			// Chests are excluded here too, since _isOnItem rejects them.
			return;
		}
		AcDgGrid grid = AcDgGridManager.GetGrid(enemy.GridX, enemy.GridY);
		if (grid == null)
		{
			return;
		}
		var floorItem = grid.GetFloorObjectByType(EFloorObjectType.ITEM) as AcDgFloorItem;
		if (floorItem == null)
		{
			return;
		}

		//アイテム取得.
		AcItemOwn item = new AcItemOwn();
		// The stolen copy keeps the item's id, skills and level. _checkEscape later makes the
		// holder flee on its next action.
		item.ItemId = floorItem.RecordLink.Id;
		item.RegistSkillIdList(floorItem.SkillIdList);
		item.Level = floorItem.Level;
		enemy.StealItem = item;

		//「○○はXXを拾得した」テキスト表示～非表示をしたら一旦消しておく.
		grid.RemoveObject(floorItem.ObjectId, true, true);
		// The message is pushed after the floor item has been removed from the grid. The item's
		// colored name is read from the removed object.
		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ACTION04", false, true, new object[] { "monster", enemy.ColoredName, "item", floorItem.ColoredName });
	}
}
