/*
 * Runs the gimmick phase of a dungeon turn as a per-frame state machine driven by the process
 * state held in the game controller. BEGIN takes an ordered list of floor gimmick IDs. PROCESSING
 * then walks that list by index, skipping missing or out-of-range gimmicks, and sends each active
 * gimmick to the fire, bomb, push, fixed-damage, melt or lift handler for its floor object type.
 * When a gimmick acts, the process moves through ACTIONING, DAMAGING_BEGIN, DAMAGING,
 * FALLING_BEGIN and FALLING, with wait time, pending damage and falling gating each step, then
 * returns to PROCESSING or ends. Shared fields carry the current index, the gimmick whose
 * wait-turn count is reset after falling, the two-step push flag, and the ability types already
 * announced this turn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// ギミック処理.
/// </summary>
public partial class AcDgTurnGimmick : Singleton<AcDgTurnGimmick>
{
	#region Constants

	/// <summary>固定ダメージGM用ターンリセット待機時間.</summary>
	private const float WAIT_TIME_GIMMICK_FIX_DAMAGE_TURN_RESET = 0.4f;

	#endregion // Constants

	#region SerializeField

	/// <summary>ギミック位置管理.</summary>
	[SerializeField]
	private Transform m_fieldObjectContainer;

	/// <summary>炎出現位置ずれ.</summary>
	[SerializeField]
	private float m_firePosOffsetY;

	#endregion // SerializeField

	/// <summary>次動作待ち.</summary>
	private float m_waitTime;

	/// <summary>ギミックID配置.</summary>
	private int[] m_actionGimmickIdList;

	/// <summary>実行中のギミックインデックス.</summary>
	private int m_nowActionIndex;

	/// <summary>登場行動順.</summary>
	private EActionOrder m_actionOrder;

	/// <summary>ターン終了状況.</summary>
	private ETurnEndState m_turnEndState;

	/// <summary>実行中のギミック.</summary>
	private AcDgFloorGimmick m_nowActioningGimmickLink;

	/// <summary>メッセージ表示済み能力のリスト.</summary>
	private List<int> m_abilityMessagedList;

	#region EInner

	/// <summary>
	/// 登場行動順.
	/// </summary>
	private enum EActionOrder : int
	{
		/// <summary>最初.</summary>
		First = 0,
		/// <summary>その他.</summary>
		Other,
	}

	/// <summary>
	/// ターン終了状況.
	/// </summary>
	private enum ETurnEndState : int
	{
		/// <summary>None.</summary>
		None = 0,

		/// <summary>再度行動.</summary>
		Again,
	}

	#endregion //EInner

	#region Final Action

	/// <summary>
	/// 更新.
	/// </summary>
	public static void UpdateTurn()
	{
		// Static entry points forward to the singleton instance, so Awake must have run before any
		// of them is called.
		Singleton<AcDgTurnGimmick>.Instance._updateTurn();
	}

	/// <summary>
	/// ギミックターンリセット時.
	/// </summary>
	/// <param name="aFlrGimmick">対象ギミック.</param>
	public static void OnGimmickTurnReset(AcDgFloorGimmick aFlrGimmick)
	{
		// Used by outside code when a gimmick's wait turns are reset; here it only plays the
		// Type_80 ability effect and message.
		Singleton<AcDgTurnGimmick>.Instance._onGimmickTurnReset(aFlrGimmick);
	}
	#endregion // Final Action

	/// <summary>
	/// 継承先のインスタンス生成前の初期化.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		// m_actionGimmickIdList stays null until a BEGIN state fills it, so PROCESSING must never
		// run before BEGIN.
		m_waitTime = 0.0f;
		m_actionGimmickIdList = null;
		m_nowActionIndex = 0;
		m_turnEndState = ETurnEndState.None;
		m_abilityMessagedList = new List<int>();
	}

	/// <summary>
	/// フロア開始直後に行うターン対象の処理を行う.
	/// </summary>
	public static void StartFloor()
	{
		Singleton<AcDgTurnGimmick>.Instance._startFloor();
	}

	/// <summary>
	/// プロセス変更.
	/// </summary>
	/// <param name="aProcess">プロセス状態.</param>
	private void _changeProcess(EDgProcessState aProcess)
	{
		// Process state lives in the game controller, and _updateTurn reads it back on the next
		// frame, so every transition in this class goes through this helper.
		AcDgGameController.Instance.SetProcessState(aProcess);
	}

	/// <summary>
	/// ターン更新.
	/// </summary>
	private void _updateTurn()
	{
		// While the mid-boss GUI runs, the whole gimmick turn is frozen: no state advances and no
		// wait time counts down.
		if (AcDgGuiMidBoss.IsRunning() == true)
		{
			return;
		}

		EDgProcessState state = AcDgGameController.Instance.GetProcessState();
		switch (state)
		{
			case EDgProcessState.BEGIN:
				// BEGIN fetches the ordered IDs that PROCESSING walks with m_nowActionIndex, and
				// resets the wait, the push step flag and the announced-ability list.
				m_actionGimmickIdList = AcDgGridManager.GetSortedFloorGimmickIdList();
				m_nowActionIndex = 0;
				m_waitTime = 0;
				m_nowActionIndex = 0;
				m_turnEndState = ETurnEndState.None;
				_changeProcess(EDgProcessState.PROCESSING);
				// With the order set to First, the camera switch and the turn-change banner play
				// only for the first gimmick that actually acts this turn.
				m_actionOrder = EActionOrder.First;
				// Clearing here lets each ability message appear at most once per gimmick turn.
				m_abilityMessagedList.Clear();
				break;

			case EDgProcessState.PROCESSING:
				_updateTurnProcessing();
				break;

			case EDgProcessState.ACTIONING:
				_updateTurnActioning();
				break;

			case EDgProcessState.DAMAGING_BEGIN:
				_updateTurnDamageingBegin();
				break;

			case EDgProcessState.DAMAGING:
				_updateTurnDamageing();
				break;

			case EDgProcessState.FALLING_BEGIN:
				_updateTurnBeginFalling();
				break;

			case EDgProcessState.FALLING:
				_updateTurnFalling();
				break;
		}
	}

	/// <summary>
	/// ターン更新:プロセス待機.
	/// </summary>
	private void _updateTurnProcessing()
	{
		// Loops within a single frame over gimmicks that do not act, so a run of idle or distant
		// gimmicks costs no extra frames. The loop stops at the first gimmick that starts an
		// action, or at the end of the list.
		bool isLoop = true;
		while (isLoop == true)
		{
			if (_isAllGimmickActionEnd() == true)
			{
				isLoop = false;
				// At the end of the list, a killed hero takes precedence over ending the phase
				// normally.
				if (AcDgHero.FloorHero.IsKilled == true)
				{
					AcDgGameController.Instance.ChangeGameStateHeroDying();
					break;
				}

				_changeProcess(EDgProcessState.END);
				break;
			}

			int id = m_actionGimmickIdList[m_nowActionIndex];
			AcDgFloorGimmick flrGimmick = AcDgGridManager.GetManagedFloorObject(id) as AcDgFloorGimmick;
			// A missing ID, or an object that is not a gimmick or lies outside the active range
			// around the hero, is skipped. Skipping also clears any pending push step, so Again
			// never carries over to the next index.
			if (flrGimmick == null || AcDgUtility.IsDungeonActiveRangeFromHero(flrGimmick.GridY) == false)
			{
				m_turnEndState = ETurnEndState.None;
				m_nowActionIndex++;
				continue;
			}

			if (flrGimmick.IsActiveGimmick() == true)
			{
				// True only when the handler started something that ACTIONING has to wait for;
				// false leaves the loop running in this same frame.
				bool isAction = _setGimmickAction(flrGimmick);
				if (isAction == true)
				{
					_changeProcess(EDgProcessState.ACTIONING);
					isLoop = false;
					if (m_actionOrder == EActionOrder.First)
					{
						Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.MONSTER, false);
						AcDgGuiTurnChange.Play(EDgActionTurn.GIMMICK);
						m_actionOrder = EActionOrder.Other;
					}
				}
			}
			else
			{
				m_turnEndState = ETurnEndState.None;
			}

			// The index advances only when no push is pending. A push block that set Again in its
			// first step keeps its index, so after the full ACTIONING-to-FALLING pass, PROCESSING
			// reaches it again and runs its second step.
			if (m_turnEndState == ETurnEndState.None)
			{
				m_nowActionIndex++;
			}
		}
	}

	/// <summary>
	/// ターン更新:動作処理.
	/// </summary>
	private void _updateTurnActioning()
	{
		// Damage is pumped every frame, even while waiting. The phase moves on only once
		// m_waitTime has run out and UpdateDamage reports nothing left; after a push that set 1.0,
		// roughly one second of frames passes first.
		int count = AcDgDamage.UpdateDamage();

		if (0.0f < m_waitTime)
		{
			m_waitTime -= Time.deltaTime;
		}
		else if (count == 0)
		{
			m_waitTime = 0;
			_changeProcess(EDgProcessState.DAMAGING_BEGIN);
		}
	}

	/// <summary>
	/// ターン更新:ダメージ計算開始.
	/// </summary>
	private void _updateTurnDamageingBegin()
	{
		// Starts damage resolution for the gimmick turn, which DAMAGING then polls until the count
		// reaches zero.
		AcDgDamage.StartDamageProcess(EDgActionTurn.GIMMICK);
		_changeProcess(EDgProcessState.DAMAGING);
	}

	/// <summary>
	/// ターン更新:ダメージ計算.
	/// </summary>
	private void _updateTurnDamageing()
	{
		int count = AcDgDamage.UpdateDamage();

		if (count == 0)
		{
			_changeProcess(EDgProcessState.FALLING_BEGIN);
		}
	}
	
	/// <summary>
	/// ターン更新:落下処理開始.
	/// </summary>
	private void _updateTurnBeginFalling()
	{
		// Falling uses the shared turn logic; FALLING polls UpdateFalling until it reports done.
		AcDgTurnCommon.BeginFalling();
		_changeProcess(EDgProcessState.FALLING);
	}
	
	/// <summary>
	/// ターン更新:落下処理.
	/// </summary>
	private void _updateTurnFalling()
	{
		// Stays in FALLING, with no state change, while objects are still falling.
		if (AcDgTurnCommon.UpdateFalling() == false)
		{
			return;
		}
		// The acting gimmick's wait-turn count is reset only now, after its damage and falling are
		// finished. Fire, lift and the second push step set this link; bomb, melt and fixed-damage
		// do not.
		if (m_nowActioningGimmickLink != null)
		{
			m_nowActioningGimmickLink.ResetWaitTurnCount();
			m_nowActioningGimmickLink = null;
		}

		// 床の消滅チェック.
		AcDgFloorLimit.UpdateVisible(AcDgHero.FloorHero);

		// Checks run in this order: hero death, Satan death, a change in Satan's life-area index
		// (which hands the turn to SATAN at BEGIN), then either the end of the list or the next
		// gimmick.
		if (AcDgHero.FloorHero.IsKilled == true)
		{
			AcDgGameController.Instance.ChangeGameStateHeroDying();
		}
		else if (AcDgSatanManagerNew.IsKilled() == true)
		{
			AcDgGameController.Instance.ChangeGameStateSatanDeath();
		}
		else if (AcDgUtility.IsSatanLifeAreaIndexChange() == true)
		{
			AcDgGameController.Instance.SetActionTurn(EDgActionTurn.SATAN);
			_changeProcess(EDgProcessState.BEGIN);
		}
		else if (_isAllGimmickActionEnd() == true)
		{
			_changeProcess(EDgProcessState.END);
		}
		else
		{
			_changeProcess(EDgProcessState.PROCESSING);
		}
	}

	/// <summary>
	/// 全ギミック動作終了済みか判定.
	/// </summary>
	/// <returns>全ギミック動作終了済みか.</returns>
	private bool _isAllGimmickActionEnd()
	{
		// Reached when the index is at or past the length, so an empty list ends the phase at
		// once; the list must not be null.
		return m_actionGimmickIdList.Length <= m_nowActionIndex;
	}

	/// <summary>
	/// ギミック動作設定.
	/// </summary>
	/// <param name="aFlrGimmick">ギミックオブジェクト.</param>
	/// <returns>動作したかどうか.</returns>
	private bool _setGimmickAction(AcDgFloorGimmick aFlrGimmick)
	{
		// リフト系停止チェック.
		if (aFlrGimmick.FloorObjectType == EFloorObjectType.GM_LIFT || aFlrGimmick.FloorObjectType == EFloorObjectType.GM_NAZO_LIFT)
		{
			// A stopped lift never acts and does not pass the turn here; _checkLiftActivate may
			// restart it so that it can move on a later turn.
			if (aFlrGimmick.IsActiveGimmickStateStop() == true)
			{
				_checkLiftActivate(aFlrGimmick);
				return false;
			}
		}

		// ターンリセットチェック.
		if (1 < aFlrGimmick.WaitTurnCount)
		{
			// A gimmick whose WaitTurnCount is above 1 only passes the turn and returns false; the
			// type handlers below run only once the count is 1 or less.
			aFlrGimmick.PassTurn();

			// Gimmick IDs 400 and 5400 play a counting animation on turns they spend waiting.
			switch (aFlrGimmick.GimmickId)
			{
				case 400:
				case 5400:
					aFlrGimmick.PlayAnimationList(new string[] { "idle_count" }, null, "idle_default", null);
					break;
			}

			if (aFlrGimmick.FloorObjectType == EFloorObjectType.GM_LIFT || aFlrGimmick.FloorObjectType == EFloorObjectType.GM_NAZO_LIFT)
			{
				// ターン経過する前に動けないなら方向を先に修正する.
				_checkLiftable(aFlrGimmick);
			}
			return false;
		}

		// The acting turn also calls PassTurn, before the type handler runs.
		aFlrGimmick.PassTurn();

		// A handler that returns false means there is nothing to wait for. Push and lift always
		// count as having acted, even when they return early.
		switch (aFlrGimmick.FloorObjectType)
		{
			case EFloorObjectType.GM_FIRE:
			case EFloorObjectType.GM_NAZO_FIRE:
				if (_setGimmickActionFire(aFlrGimmick) == false)
				{
					return false;
				}
				break;

			case EFloorObjectType.GM_TIME_BOMB:
			case EFloorObjectType.GM_NAZO_TIME_BOMB:
				if (_setGimmickActionBomb(aFlrGimmick) == false)
				{
					return false;
				}
				break;

			case EFloorObjectType.GM_PUSH:
			case EFloorObjectType.GM_NAZO_PUSH:
				_setGimmickActionPush(aFlrGimmick);
				break;

			case EFloorObjectType.GM_FIX_DAMAGE:
			case EFloorObjectType.GM_NAZO_FIX_DAMAGE:
				if (_setGimmickActionFixDamage(aFlrGimmick) == false)
				{
					return false;
				}
				break;

			case EFloorObjectType.GM_MELT:
			case EFloorObjectType.GM_NAZO_MELT:
				if (_setGimmickActionMelt(aFlrGimmick) == false)
				{
					return false;
				}
				break;

			case EFloorObjectType.GM_LIFT:
			case EFloorObjectType.GM_NAZO_LIFT:
				_setGimmickActionLift(aFlrGimmick);
				break;

			default:
				// Any other floor object type never acts.
				return false;
		}
		return true;
	}

	/// <summary>
	/// ギミック用アビリティによるダメージボーナス獲得.
	/// </summary>
	/// <param name="aFlrGimmick">対象ギミック.</param>
	/// <returns>ダメージボーナス.</returns>
	private int _getAbilityDamageBonus(AcDgFloorGimmick aFlrGimmick)
	{
		if (aFlrGimmick == null)
		{
			return 0;
		}

		// 低火力系アビリティ.
		int low = AcDgJob.OnGimmickPowDown();
		// The down and up values are added together as returned. The effect plays on this gimmick
		// every time, but each ability message is pushed only once per turn, tracked through
		// m_abilityMessagedList.
		if (low != 0)
		{
			AcDgJob.PlayAbilityEffect(EAbilityType.Type_210, aFlrGimmick.transform);
			if (m_abilityMessagedList.Contains((int)EAbilityType.Type_210) == false)
			{
				AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_210, false, string.Empty, true, true);
				m_abilityMessagedList.Add((int)EAbilityType.Type_210);
			}
		}

		// 高火力系アビリティ.
		int high = AcDgJob.OnGimmickPowUp();
		if (high != 0)
		{
			AcDgJob.PlayAbilityEffect(EAbilityType.Type_220, aFlrGimmick.transform);
			if (m_abilityMessagedList.Contains((int)EAbilityType.Type_220) == false)
			{
				AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_220, false, string.Empty, true, true);
				m_abilityMessagedList.Add((int)EAbilityType.Type_220);
			}
		}

		// Callers add this to the base attack and then clamp the total, so a large negative bonus
		// ends up at 0 rather than below it.
		return low + high;
	}

	/// <summary>
	/// ギミックターンリセット時.
	/// </summary>
	/// <param name="aFlrGimmick">対象ギミック.</param>
	private void _onGimmickTurnReset(AcDgFloorGimmick aFlrGimmick)
	{
		if (aFlrGimmick == null)
		{
			return;
		}
		// The effect plays on every reset, but the message is recorded so it shows only once per
		// turn.
		AcDgJob.PlayAbilityEffect(EAbilityType.Type_80, aFlrGimmick.transform);
		if (m_abilityMessagedList.Contains((int)EAbilityType.Type_80) == false)
		{
			AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_80, false, string.Empty, true, true);
			m_abilityMessagedList.Add((int)EAbilityType.Type_80);
		}
	}

	/// <summary>
	/// 炎ギミック動作設定.
	/// </summary>
	/// <param name="aFlrGimmick">ギミックオブジェクト.</param>
	/// <returns>モーション遷移したか.</returns>
	private bool _setGimmickActionFire(AcDgFloorGimmick aFlrGimmick)
	{
		// Setting the link makes FALLING reset this gimmick's wait-turn count after the shot
		// resolves.
		m_nowActioningGimmickLink = aFlrGimmick;
		// Param00 holds the base attack as text, and int.Parse throws on non-numeric text. For
		// example, "100" with a bonus of -150 gives -50, which is clamped to 0.
		int attack = int.Parse(aFlrGimmick.GimmickRecordLink.Param00);
		int bonus = _getAbilityDamageBonus(aFlrGimmick);
		attack = LcUtility.ClampValue<int>(attack + bonus, 0, 999999999);
		float animTime = AcDgEffect.InvokeFire (aFlrGimmick, attack, EDamagedBy.GimmickFire, aFlrGimmick.GimmickRecordLink.GimmickName, aFlrGimmick.Dir, m_firePosOffsetY, null, aFlrGimmick.ObjectId);
		// ACTIONING waits for the fire animation time returned by InvokeFire before damage
		// resolution starts.
		m_waitTime = animTime;
		AcDgSoundManager.PlaySe(ESe.se_gm_cannon00);
		AcDgEffect.InvokeCannon(aFlrGimmick.transform, Vector3.zero, aFlrGimmick.Dir == EDgDir.Right);
		return true;
	}

	/// <summary>
	/// ボムギミック動作設定.
	/// </summary>
	/// <param name="aFlrGimmick">ギミックオブジェクト.</param>
	/// <returns>ダメージを与えたかどうか.</returns>
	private bool _setGimmickActionBomb(AcDgFloorGimmick aFlrGimmick)
	{
		// Starting one cell up and left makes the 3x3 loop cover the bomb's own cell and its eight
		// neighbours. A bomb at (5,7) covers x 4–6 and y 6–8, and off-map cells return null and
		// are skipped.
		int gridX = aFlrGimmick.GridX - 1;
		int gridY = aFlrGimmick.GridY - 1;
		int attack = int.Parse(aFlrGimmick.GimmickRecordLink.Param00);
		int bonus = _getAbilityDamageBonus(aFlrGimmick);
		attack = LcUtility.ClampValue<int>(attack + bonus, 0, 999999999);
		// A bomb generated by the hero reports a separate damage source from a placed bomb.
		EDamagedBy damagedBy = (aFlrGimmick.FloorObjectGeneratedBy == EDgFloorObjectGeneratedBy.Hero) ? EDamagedBy.GimmickBombHero : EDamagedBy.GimmickBomb;

		bool isAttack = false;
		for (int j = 0; j < 3; j++)
		{
			for (int i = 0; i < 3; i++)
			{
				int x = gridX + i;
				int y = gridY + j;
				AcDgGrid grid = AcDgGridManager.GetGrid(x, y);
				if (grid == null)
				{
					continue;
				}

				IEnumerable<AcDgFloorObject> damageableObjects = grid.ObjectList.Where(obj => obj.IsDamageable());
				foreach (AcDgFloorObject damageableObj in damageableObjects)
				{
					damageableObj.SetDamage(attack, UnityEngine.Random.Range(0.15f, 0.25f), damagedBy, aFlrGimmick.GimmickRecordLink.GimmickName, null, aFlrGimmick.ObjectId);
					isAttack = true;
				}
			}
		}

		// The bomb removes and destroys itself whether or not it hit anything. When nothing was
		// hit, returning false lets PROCESSING move on without entering ACTIONING.
		AcDgUtility.RemoveGridAndDestroyGameObject(aFlrGimmick);
		AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Enemy_Bomb, aFlrGimmick.transform.parent, aFlrGimmick.transform.localPosition, true, Quaternion.identity);
		AcDgSoundManager.PlaySe(ESe.se_gm_bomb00);
		
		return isAttack;
	}

	/// <summary>
	/// 圧死ブロックギミック動作設定.
	/// </summary>
	/// <param name="aFlrGimmick">ギミックオブジェクト.</param>
	private void _setGimmickActionPush(AcDgFloorGimmick aFlrGimmick)
	{
		// Push takes two passes. The first plays "back", makes the block temporarily fall-through
		// and sets Again so PROCESSING keeps this index; the second pass below does the push.
		if (m_turnEndState == ETurnEndState.None)
		{
			aFlrGimmick.PlayAnimation("back");
			aFlrGimmick.SetIsTemporaryFallThrough(true);
            m_turnEndState = ETurnEndState.Again;
			return;
		}

		// Only the second step sets the link, so the wait-turn reset happens after the actual
		// push.
		m_nowActioningGimmickLink = aFlrGimmick;

		aFlrGimmick.SetIsTemporaryFallThrough(false);
		m_turnEndState = ETurnEndState.None;
		AcDgGrid grid = AcDgGridManager.GetGrid(aFlrGimmick.GridX, aFlrGimmick.GridY);
		// A count of 1 or less means the block is alone in its cell, so it only animates and
		// nothing is pushed.
		if (grid == null || grid.ObjectList.Count <= 1)
		{
			aFlrGimmick.PlayAnimationList(new string[] { "push" }, null, "idle_default", null);
			return;
		}

		// The coroutine runs alongside the state machine, and the 1.0 s wait keeps ACTIONING from
		// advancing while it plays.
		StartCoroutine(_crtnPlayPush(aFlrGimmick, grid));
		m_waitTime = 1.0f;
	}

	private IEnumerator _crtnPlayPush(AcDgFloorGimmick aFlrGimmick, AcDgGrid aGrid)
	{
		aFlrGimmick.PlayAnimationList(new string[] { "push" }, null, "idle_default", null);
		yield return new WaitForSeconds(0.1f);
		for (int i = 0; i < aGrid.ObjectList.Count; i++)
		{
			AcDgFloorObject flrObj = aGrid.ObjectList[i];
			// The block skips itself and any other push blocks sharing the cell.
			if (flrObj.IsTypeList(EFloorObjectType.GM_PUSH, EFloorObjectType.GM_NAZO_PUSH) == true)
			{
				continue;
			}

			// 吹き飛ばし.
			AcDgUtility.ThrowFrontFloorObjectRandom(flrObj.gameObject, 2.0f);

			// 死亡処理.
			if (flrObj.IsType(EFloorObjectType.HERO) == true)
			{
				AcDgEffect.InvokePushBlockDeath(flrObj.transform.parent, flrObj.transform.localPosition);
				// The hero is killed directly and the camera target is stopped.
				flrObj.Kill(EDamagedBy.GimmickPush);
				Singleton<AcDgCameraTarget>.Instance.Stop();
			}
			else if (flrObj.IsTypeList(EFloorObjectType.ENEMY) == true)
			{
				// Enemies are not killed here; they leave the cell through RemoveObjectAll below.
				// A mid-boss also triggers the defeat GUI and sets the defeat flag.
				AcDgFloorEnemy flrEnemy = flrObj as AcDgFloorEnemy;
				if (flrEnemy.IsMidBoss() == true)
				{
					AcDgGuiMidBoss.PlayDefeat();
					AcDgInfoManager.SetIsDefeatMidBoss(true);
				}

				AcDgEffect.InvokePushBlockDeath(flrEnemy.transform.parent, flrEnemy.transform.localPosition);
				AcDgGuiWindowMessage.PushMessageConvert("TX_DG_P_ATTACK97", false, true, "monster", flrObj.ColoredName);
			}
			else if (flrObj.IsTypeList(EFloorObjectType.ENEMY_MIMICRY) == true)
			{
				AcDgEffect.InvokePushBlockDeath(flrObj.transform.parent, flrObj.transform.localPosition);
				// A mimic's message uses the monster name looked up by MimiclyMonsterId, and no
				// message is shown if no record is found.
				AcMasterDataMonsterRecord record = AcMasterDataMonster.GetMonsterData(flrObj.MimiclyMonsterId);
				if (record != null)
				{
					AcDgGuiWindowMessage.PushMessageConvert("TX_DG_P_ATTACK97", false, true, "monster", "[FFFF00]" + record.MonsterName + "[-]");
				}
			}
		}
		// Clears every object from the cell except the push block, which is excluded by its
		// ObjectId.
		aGrid.RemoveObjectAll(false, new int[] { aFlrGimmick.ObjectId });
		AcDgSoundManager.PlaySe(ESe.se_gm_push00);
	}

	/// <summary>
	/// リフトギミック動作設定.
	/// </summary>
	/// <param name="aFlrGimmick">ギミックオブジェクト.</param>
	private void _setGimmickActionLift(AcDgFloorGimmick aFlrGimmick)
	{
		// The link is set before any early return, so even a blocked lift gets its wait-turn reset
		// in FALLING; this handler always leads to ACTIONING.
		m_nowActioningGimmickLink = aFlrGimmick;
		AcDgGrid grid = AcDgGridManager.GetGrid(aFlrGimmick.GridX, aFlrGimmick.GridY);
		if (grid == null)
		{
			return;
		}

		// １．リフトの方向取得.
		EDgDir liftDir = _getLiftDir(aFlrGimmick);
		if (liftDir == EDgDir.None)
		{
			return;
		}

		// ２．リフト先にマップ外がないかチェック
		if (_isLiftable(liftDir, grid.GridX, grid.GridY) == false)
		{
			// A blocked lift that can change direction turns at once; any other blocked lift
			// stops.
			_setLiftGimmickChangeDirOrActiveStop(aFlrGimmick, true);
			return;
		}

		// ３．リフト対象取得.
		List<AcDgGrid> gridList = _getLiftTargetGridList(liftDir, grid.GridX, grid.GridY);
		if (gridList.IsNullOrEmptyList() == true)
		{
			_setLiftGimmickChangeDirOrActiveStop(aFlrGimmick, true);
			return;
		}

		// ４．リフトできる量を決める
		bool isIndexForward = liftDir == EDgDir.Right || liftDir == EDgDir.Bottom;
		bool isEmptyStop = false;
		// Counts consecutive liftable cells outward from the lift, including the first empty cell,
		// where it stops with isEmptyStop set. An exit door or an unliftable cell ends the count.
		// For example, [A, B, empty, C] gives 3 with isEmptyStop true, and [A, B, unliftable]
		// gives 2 with isEmptyStop false.
		int liftableCount = _getLiftableCount(isIndexForward, gridList, ref isEmptyStop);
		if (liftableCount <= 0)
		{
			if (isEmptyStop == false)
			{
				_setLiftGimmickChangeDirOrActiveStop(aFlrGimmick, true);
			}
			return;
		}

		// 階層最下層ならリフトしない.
		if (liftDir == EDgDir.Bottom && (AcDgInfoManager.GetFloorHeight() - 2u) <= aFlrGimmick.GridY)
		{
			// A downward lift whose row is at floor height minus 2 or lower does nothing, even
			// after a count was found.
			return;
		}

		// ５．リフトする
		_liftObject(liftDir, isIndexForward, liftableCount, isEmptyStop, gridList, grid, aFlrGimmick);
		AcDgSoundManager.PlaySe(ESe.se_gm_push00);

		// IDs 460 and 5460 change direction after every move, and 450 and 5450 change only when
		// exactly one cell moved without an empty stop. In both cases the change is queued as the
		// next direction rather than applied at once.
		if (aFlrGimmick.GimmickRecordLink.DefineId == 460u || aFlrGimmick.GimmickRecordLink.DefineId == 5460u)
		{
			// 毎ターン方向を変える
			_setLiftGimmickChangeDirOrActiveStop(aFlrGimmick, false);
		}
		else if ((aFlrGimmick.GimmickRecordLink.DefineId == 450u || aFlrGimmick.GimmickRecordLink.DefineId == 5450u)
			&& isEmptyStop == false && liftableCount == 1)
		{
			// 移動物ギミック入っていなかったら方向を変える.
			_setLiftGimmickChangeDirOrActiveStop(aFlrGimmick, false);
		}
		else
		{
			// 動けない場所にあるかチェック.
			if (_isLiftable(aFlrGimmick.LiftDir, aFlrGimmick.GridX, aFlrGimmick.GridY) == false)
			{
				// Other lifts recheck the current direction from their reported grid position
				// after the move, and turn or stop if it is now blocked.
				_setLiftGimmickChangeDirOrActiveStop(aFlrGimmick, false);
			}
		}

		// リフト先が崩落だったら破壊する.
		if (AcDgTurnFallCeiling.IsMoving() == true
			&& aFlrGimmick.GridY <= AcDgTurnFallCeiling.GetCurrentGridY())
		{
			// While the falling ceiling moves, a lift at or above its current row is destroyed
			// with maximum damage.
			aFlrGimmick.SetDamage(999999999, 0.0f, EDamagedBy.GimmickFallCeiling, string.Empty, null, 0);
		}
	}

	/// <summary>
	/// リフトギミック.方向変更/駆動停止設定.
	/// </summary>
	/// <param name="aFlrLiftGimmick">リフトギミック.</param>
	/// <param name="aIsImmediate">即時適用かどうか.</param>
	private void _setLiftGimmickChangeDirOrActiveStop(AcDgFloorGimmick aFlrLiftGimmick, bool aIsImmediate)
	{
		// aIsImmediate decides whether a direction change replaces the current direction or only
		// sets the next one; a stop request is passed through the same way.
		if (_isChangeDirLift(aFlrLiftGimmick) == true)
		{
			_resetLiftMoveDir(aFlrLiftGimmick, aIsImmediate);
		}
		else
		{
			aFlrLiftGimmick.StopActiveGimmick(aIsImmediate);
		}
	}

	/// <summary>
	/// リフト方向取得.
	/// </summary>
	/// <param name="aFlrGimmick">対象ギミック.</param>
	/// <returns>リフト方向.</returns>
	private EDgDir _getLiftDir(AcDgFloorGimmick aFlrGimmick)
	{
		return aFlrGimmick.LiftDir;
	}

	/// <summary>
	/// リフト方向にリフト移動可能判定.
	/// </summary>
	/// <param name="aLiftDir">リフト方向.</param>
	/// <param name="aGridX">グリッドX.</param>
	/// <param name="aGridY">グリッドY.</param>
	/// <returns>リフト移動可能か.</returns>
	private bool _isLiftable(EDgDir aLiftDir, int aGridX, int aGridY)
	{
		// Each direction needs an existing neighbour cell that accepts a lift, plus room inside
		// the map. Bottom also excludes the last two rows: with height 10, a downward move is
		// allowed only while gridY is below 8.
		switch (aLiftDir)
		{
			case EDgDir.Left:
				if (_isLiftEnterableGrid(aGridX - 1, aGridY) == false)
				{
					return false;
				}
				return 0 < aGridX;
			case EDgDir.Right:
				if (_isLiftEnterableGrid(aGridX + 1, aGridY) == false)
				{
					return false;
				}
				return aGridX < AcDgInfoManager.GetFloorWidth() - 1u;
			case EDgDir.Top:
				if (_isLiftEnterableGrid(aGridX, aGridY - 1) == false)
				{
					return false;
				}
				return 0 < aGridY;
			case EDgDir.Bottom:
				if (_isLiftEnterableGrid(aGridX, aGridY + 1) == false)
				{
					return false;
				}
				return aGridY < AcDgInfoManager.GetFloorHeight() - 2u;
		}
		return false;
	}

	private bool _isLiftEnterableGrid(int aGridX, int aGridY)
	{
		AcDgGrid grid = AcDgGridManager.GetGrid(aGridX, aGridY);
		if (grid == null)
		{
			return false;
		}
		return grid.IsGimmickLiftCanEnter();
	}

	/// <summary>
	/// リフト方向にリフト移動可能かチェック.
	/// </summary>
	/// <param name="aFlrGimmick">移動予定.</param>
	private void _checkLiftable(AcDgFloorGimmick aFlrGimmick)
	{
		// Used on waiting turns to turn or stop a lift ahead of its acting turn when its path is
		// already blocked.
		AcDgGrid grid = AcDgGridManager.GetGrid(aFlrGimmick.GridX, aFlrGimmick.GridY);
		if (grid == null)
		{
			return;
		}

		// １．リフトの方向取得.
		EDgDir liftDir = _getLiftDir(aFlrGimmick);
		if (liftDir == EDgDir.None)
		{
			return;
		}

		// ２．リフト先にマップ外がないかチェック
		if (_isLiftable(liftDir, grid.GridX, grid.GridY) == false)
		{
			_setLiftGimmickChangeDirOrActiveStop(aFlrGimmick, true);
			return;
		}
	}

	/// <summary>
	/// リフト方向に移動後リフト移動可能なら移動予定.
	/// </summary>
	/// <param name="aFlrGimmick">移動予定.</param>
	private void _checkLiftActivate(AcDgFloorGimmick aFlrGimmick)
	{
		// Restarts a stopped lift only when its current direction is enterable, and resets its
		// wait count; otherwise the lift stays stopped.
		AcDgGrid grid = AcDgGridManager.GetGrid(aFlrGimmick.GridX, aFlrGimmick.GridY);
		if (grid == null)
		{
			return;
		}

		// １．リフトの方向取得.
		EDgDir liftDir = _getLiftDir(aFlrGimmick);
		if (liftDir == EDgDir.None)
		{
			return;
		}

		// ２．停止しているか判定.
		if (aFlrGimmick.IsActiveGimmickStateStop() == false)
		{
			return;
		}

		// ３．リフト先にマップ外がないかチェック
		if (_isLiftable(liftDir, grid.GridX, grid.GridY) == false)
		{
			return;
		}

		// ４．移動予定にする
		aFlrGimmick.StartActiveGimmick();
		aFlrGimmick.ResetWaitTurnCount();
	}

	/// <summary>
	/// リフト方向からリフト対象グリッドリスト取得.
	/// </summary>
	/// <param name="aLiftDir">リフト方向.</param>
	/// <param name="aGridX">グリッドX.</param>
	/// <param name="aGridY">グリッドY.</param>
	/// <returns>リフト方向にリフト対象となるグリッドリスト.</returns>
	private List<AcDgGrid> _getLiftTargetGridList(EDgDir aLiftDir, int aGridX, int aGridY)
	{
		// Returns only the cells strictly beyond the lift along its row or column. The result is
		// null when that row or column list is empty or the direction is None.
		List<AcDgGrid> gridList = null;
		switch (aLiftDir)
		{
			case EDgDir.Left:
				gridList = AcDgGridManager.GetGridHorizon(aGridY);
				if (gridList.IsNullOrEmptyList() == true)
				{
					return null;
				}
				return gridList.Where(elm => elm.GridX < aGridX).ToList();

			case EDgDir.Right:
				gridList = AcDgGridManager.GetGridHorizon(aGridY);
				if (gridList.IsNullOrEmptyList() == true)
				{
					return null;
				}
				return gridList.Where(elm => aGridX < elm.GridX).ToList();

			case EDgDir.Top:
				gridList = AcDgGridManager.GetGridVirtical(aGridX);
				if (gridList.IsNullOrEmptyList() == true)
				{
					return null;
				}
				return gridList.Where(elm => elm.GridY < aGridY).ToList();

			case EDgDir.Bottom:
				gridList = AcDgGridManager.GetGridVirtical(aGridX);
				if (gridList.IsNullOrEmptyList() == true)
				{
					return null;
				}
				return gridList.Where(elm => aGridY < elm.GridY).ToList();
		}
		return null;
	}

	/// <summary>
	/// リフトできる数を取得.
	/// </summary>
	/// <param name="aIsIndexForward">リフト対象グリッドリストのインデックスを進行方向に使うかどうか.</param>
	/// <param name="aGridList">リフト対象グリッドリスト.</param>
	/// <param name="aIsEmptyStop">リフト移動量が足りなかった時、空グリッドによるリフト停止かどうか.</param>
	/// <returns>リフトできる数を返却する.</returns>
	private int _getLiftableCount(bool aIsIndexForward, List<AcDgGrid> aGridList, ref bool aIsEmptyStop)
	{
		// Both branches use the same rules; they differ only in which end of the list counts as
		// next to the lift.
		int liftableCount = 0;
		if (aIsIndexForward == true)
		{
			for (int i = 0; i < aGridList.Count; i++)
			{
				if (aGridList[i].HasType(EFloorObjectType.EXIT_DOOR) == true)
				{
					break;
				}
				if (aGridList[i].HasLiftable() == false)
				{
					break;
				}
				liftableCount++;

				if (aGridList[i].IsEmpty() == true)
				{
					aIsEmptyStop = true;
					break;
				}
			}
		}
		else
		{
			for (int i = aGridList.Count - 1; 0 <= i; i--)
			{
				if (aGridList[i].HasType(EFloorObjectType.EXIT_DOOR) == true)
				{
					break;
				}
				if (aGridList[i].HasLiftable() == false)
				{
					break;
				}
				liftableCount++;

				if (aGridList[i].IsEmpty() == true)
				{
					aIsEmptyStop = true;
					break;
				}
			}
		}

		return liftableCount;
	}

	/// <summary>
	/// リフト処理.
	/// </summary>
	/// <param name="aLiftDir">リフト方向.</param>
	/// <param name="aIsIndexForward">リフト対象グリッドリストのインデックスを進行方向に使うかどうか.</param>
	/// <param name="aLiftableCount">リフト数.</param>
	/// <param name="aIsEmptyStop">リフト移動量が足りなかった時、空グリッドによるリフトかどうか.</param>
	/// <param name="aGridList">リフト対象グリッドリスト.</param>
	/// <param name="aGrid">リフト基準グリッド.</param>
	/// <param name="aFlrGimmick">リフトギミック.</param>
	private void _liftObject(EDgDir aLiftDir, bool aIsIndexForward, int aLiftableCount,
		bool aIsEmptyStop, List<AcDgGrid> aGridList, AcDgGrid aGrid, AcDgFloorGimmick aFlrGimmick)
	{
		// Without an empty stop, the farthest counted cell is crushed. Forward with a count of 3
		// gives toIdx 2; backward with 6 cells and a count of 3 gives toIdx 3.
		if (aIsEmptyStop == false)
		{
			int toIdx = (aIsIndexForward == true) ? aLiftableCount - 1 : aGridList.Count - aLiftableCount;
			AcDgGrid toGrid = aGridList[toIdx];

			// On the top row, the farthest cell's objects are removed and thrown instead of
			// damaged, the hero is killed, and a mid-boss is marked as defeated.
			if (aLiftDir == EDgDir.Top && toGrid.GridY == 0)
			{
				AcDgFloorObject[] objList = toGrid.ObjectList.ToArray();
				toGrid.RemoveObjectAll(false, null);
				foreach (AcDgFloorObject obj in objList)
				{
					AcDgUtility.ThrowFrontFloorObjectRandom(obj.gameObject, 3.0f);
					if (obj.FloorObjectType == EFloorObjectType.HERO)
					{
						obj.Kill(EDamagedBy.GimmickLiftUp);
						Singleton<AcDgCameraTarget>.Instance.Stop();
					}
					else if (obj.IsTypeList(EFloorObjectType.ENEMY, EFloorObjectType.ENEMY_MIMICRY) == true)
					{
						AcDgFloorEnemy flrEnemy = obj as AcDgFloorEnemy;
						if (flrEnemy.IsMidBoss() == true)
						{
							AcDgGuiMidBoss.PlayDefeat();
							AcDgInfoManager.SetIsDefeatMidBoss(true);
						}
					}
				}
			}
			else
			{
				// Elsewhere the farthest cell takes 999999999 damage.
				toGrid.SetDamage(999999999, 0.0f, EDamagedBy.GimmickLift, aFlrGimmick.GimmickRecordLink.GimmickName, null, aFlrGimmick.ObjectId);
			}
		}

		// Cells move from farthest to nearest, so each cell's objects leave before the next cell's
		// objects arrive. With a count of 3 the order is 1→2, then 0→1, then the lift's cell →0.
		if (aIsIndexForward == true)
		{
			// グリッドをリフト方向に移動させる.
			for (int i = aLiftableCount - 2; 0 <= i; i--)
			{
				_moveGridFloorObject(aGridList[i], aGridList[i + 1]);
			}

			// 基準グリッドを一番近いリフト対象グリッドのインデックスに移動.
			_moveGridFloorObject(aGrid, aGridList[0]);
		}
		else
		{
			// The mirror case: with 6 cells and a count of 3, the order is 4→3, then 5→4, then the
			// lift's cell →5.
			for (int i = aGridList.Count - aLiftableCount + 1; i < aGridList.Count; i++)
			{
				_moveGridFloorObject(aGridList[i], aGridList[i - 1]);
			}
			_moveGridFloorObject(aGrid, aGridList[aGridList.Count - 1]);
		}

		// ACTIONING waits for the lift move time before damage resolution starts.
		m_waitTime = AcDgTimeDefine.GimmickLiftMoveTime;
	}

	/// <summary>
	/// グリッド上のオブジェクトを移動.
	/// </summary>
	/// <param name="aFromGrid">移動前のグリッド.</param>
	/// <param name="aToGrid">移動後のグリッド.</param>
	private void _moveGridFloorObject(AcDgGrid aFromGrid, AcDgGrid aToGrid)
	{
		Vector3 movePos = aToGrid.GetPositionLocal();
		// Iterates from the end so indices stay valid if MoveGrid removes the object from this
		// cell's list.
		for (int i = aFromGrid.ObjectList.Count - 1; 0 <= i; i--)
		{
			AcDgFloorObject flrObj = aFromGrid.ObjectList[i];
			AcDgGridManager.MoveGrid(flrObj, aToGrid.GridX, aToGrid.GridY);
			// Each object is reassigned to the destination cell at once, while its visual slides
			// there linearly after a 0.3 s delay and then calls OnCompleteLeftMove on itself.
			iTween.MoveTo(flrObj.gameObject, iTween.Hash(
				"x", movePos.x,
				"y", movePos.y,
				"islocal", true,
				"time", AcDgTimeDefine.GimmickLiftMoveTime,
				"delay", 0.3f,
				"easetype", iTween.EaseType.linear,
				"oncomplete", "OnCompleteLeftMove",
				"oncompletetarget", flrObj.gameObject
				));

		}
	}

	/// <summary>
	/// 方向変更リフトか判定.
	/// </summary>
	/// <param name="aFlrGimmick">リフトギミック.</param>
	/// <returns>方向変更リフトか.</returns>
	private bool _isChangeDirLift(AcDgFloorGimmick aFlrGimmick)
	{
		return aFlrGimmick.GimmickRecordLink.DefineId == 460u
			|| aFlrGimmick.GimmickRecordLink.DefineId == 450u
			|| aFlrGimmick.GimmickRecordLink.DefineId == 5460u
			|| aFlrGimmick.GimmickRecordLink.DefineId == 5450u
			;
	}

	/// <summary>
	/// リフトの方向を変更.
	/// </summary>
	/// <param name="aFlrChangeDirGimmick">方向を変更するリフト.</param>
	/// <param name="aIsImmediate">即時適用かどうか.</param>
	private void _resetLiftMoveDir(AcDgFloorGimmick aFlrChangeDirGimmick, bool aIsImmediate)
	{
		// IDs 460 and 5460 pick a random direction, and 450 and 5450 reverse the current one. Any
		// other ID, or a current direction of None, leaves dir as None and nothing changes.
		EDgDir dir = EDgDir.None;
		if (aFlrChangeDirGimmick.GimmickRecordLink.DefineId == 460u || aFlrChangeDirGimmick.GimmickRecordLink.DefineId == 5460u)
		{
			dir = AcDgUtility.GetLiftDirRandom(); // ランダム.
		}
		else if (aFlrChangeDirGimmick.GimmickRecordLink.DefineId == 450u || aFlrChangeDirGimmick.GimmickRecordLink.DefineId == 5450u)
		{
			// 正反対.
			switch (aFlrChangeDirGimmick.LiftDir)
			{
				case EDgDir.Left:
					dir = EDgDir.Right;
					break;
				case EDgDir.Right:
					dir = EDgDir.Left;
					break;
				case EDgDir.Bottom:
					dir = EDgDir.Top;
					break;
				case EDgDir.Top:
					dir = EDgDir.Bottom;
					break;
			}
		}

		if (dir == EDgDir.None)
		{
			return;
		}

		if (aIsImmediate == true)
		{
			aFlrChangeDirGimmick.SetLiftDir(dir);
		}
		else
		{
			aFlrChangeDirGimmick.SetNextLiftDir(dir);
		}
	}
	/// <summary>
	/// 固定ダメージギミック動作設定.
	/// </summary>
	/// <param name="aFlrGimmick">ギミックオブジェクト.</param>
	/// <returns>ダメージを与えたかどうか.</returns>
	private bool _setGimmickActionFixDamage(AcDgFloorGimmick aFlrGimmick)
	{
		if (aFlrGimmick == null)
		{
			return false;
		}

		if (aFlrGimmick.FloorObjectType != EFloorObjectType.GM_FIX_DAMAGE
			&& aFlrGimmick.FloorObjectType != EFloorObjectType.GM_NAZO_FIX_DAMAGE)
		{
			return false;
		}

		if (aFlrGimmick.GimmickRecordLink == null)
		{
			return false;
		}

		// The wait-turn reset is scheduled 0.4 s later on the gimmick itself, because fixed damage
		// never sets the link that FALLING uses.
		aFlrGimmick.WaitForSec(WAIT_TIME_GIMMICK_FIX_DAMAGE_TURN_RESET, () => { aFlrGimmick.ResetWaitTurnCount(); });

		// The eight neighbouring cells are narrowed to non-empty cells that hold a
		// fixed-damageable object. If none remain, the result is false and no ACTIONING follows.
		List<AcDgGrid> gridList = AcDgGridManager.GetGrid8Way(aFlrGimmick.GridX, aFlrGimmick.GridY);
		if (gridList.IsNullOrEmptyList() == true)
		{
			return false;
		}

		gridList = gridList.Where(elm=>elm.IsEmpty() == false).ToList();
		if (gridList.IsNullOrEmptyList() == true)
		{
			return false;
		}

		gridList = gridList.Where(elm => elm.HasGimmickFixDamageable() == true).ToList();
		if (gridList.IsNullOrEmptyList() == true)
		{
			return false;
		}
		int attack = int.Parse(aFlrGimmick.GimmickRecordLink.Param00);
		int bonus = _getAbilityDamageBonus(aFlrGimmick);
		// The total is clamped to 0 through int.MaxValue, and every fixed-damageable object in the
		// remaining cells takes it with no delay argument.
		attack = LcUtility.ClampValue<int>(attack + bonus, 0, int.MaxValue);
		string gimmickName = aFlrGimmick.GimmickRecordLink.GimmickName;
		foreach (AcDgGrid grid in gridList)
		{
			foreach (AcDgFloorObject flrOjb in grid.ObjectList)
			{
				if (flrOjb.IsGimmickFixDamageable() == false)
				{
					continue;
				}

				flrOjb.SetDamage(
					attack,
					0.0f,
					EDamagedBy.GimmickFixDamage,
					gimmickName,
					null,
					aFlrGimmick.ObjectId);
			}
		}
		// The effect plays only after damage has been applied.
		aFlrGimmick.ExecNazoFixDamageEffect();
		return true;
	}
	/// <summary>
	/// 風化ギミック動作設定.
	/// </summary>
	/// <param name="aFlrGimmick">ギミックオブジェクト.</param>
	/// <returns>消滅したか.</returns>
	private bool _setGimmickActionMelt(AcDgFloorGimmick aFlrGimmick)
	{
		if (aFlrGimmick == null)
		{
			return false;
		}

		if (aFlrGimmick.FloorObjectType != EFloorObjectType.GM_MELT
			&& aFlrGimmick.FloorObjectType != EFloorObjectType.GM_NAZO_MELT)
		{
			return false;
		}

		if (aFlrGimmick.GimmickRecordLink == null)
		{
			return false;
		}

		// Once the guards pass, the melt gimmick removes and destroys itself and always reports
		// that it acted.
		AcDgUtility.RemoveGridAndDestroyGameObject(aFlrGimmick);
		AcDgSoundManager.PlaySe(ESe.se_gm_gate00);
		AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Block_melt, aFlrGimmick.transform.parent, aFlrGimmick.transform.localPosition, true, Quaternion.identity);
		return true;
	}
}
