/*
 * Runs a hero skill in the dungeon as a timed sequence. ExecSkill checks that the singleton exists
 * and that no earlier skill is still running, looks up the skill's master record and starts a
 * coroutine. The coroutine switches the camera to skill framing, hides the attack GUI, and plays
 * the hero's emit effect and sound. After a wait it can load and place an extra effect prefab and
 * wait for that prefab's configured delay. It then dispatches on the record's EffectId to a
 * handler that changes blocks, enemies or hero stats. m_skillSequence is the shared state that
 * gates new skills and that IsSkillRunning reports, while effect and sound file names are cached
 * per id.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// スキル
/// </summary>
public class AcDgSkill : Singleton<AcDgSkill>
{
	/// <summary>エフェクト再生からスキルの最終行動まで</summary>
	private enum ESkillSequence
	{
		/// <summary>
		/// Initial state after Awake; together with Complete it is one of the two states in which a
		/// new skill may start.
		/// </summary>
		None,
		/// <summary>
		/// Set synchronously by _execSkill before the coroutine starts, so a second ExecSkill call
		/// in the same frame is already refused.
		/// </summary>
		ExecStat,
		/// <summary>
		/// Held while the optional emit effect prefab loads and while its DelayDamageEmit wait
		/// runs.
		/// </summary>
		WaitSkillEmitEffect,
		EndSkillEmitEffect,
		/// <summary>
		/// Set just before _adaptSkill dispatches to the handler chosen by EffectId.
		/// </summary>
		AdaptSkill,
		/// <summary>
		/// Final state; it is also set early when no floor hero exists, so a run that did nothing
		/// still lets the next skill start.
		/// </summary>
		Complete,
	}

	#region</ SerializeField  >

	/// <summary>エフェクト再生からスキル適用までの待ち時間</summary>
	[SerializeField] private float m_timeSkillEmitWait = 0.5f;
    /// <summary>インターバル時間</summary>
    [SerializeField] private float m_skillAdaptInterval = 0.1f;

	#endregion

	#region</ 共有領域  >

	/// <summary>
	/// Progress of the current skill; read by IsSkillRunning and _isExecable, written by
	/// _construct, _execSkill, the coroutine and _callbackSkillEmitEffect.
	/// </summary>
	private ESkillSequence m_skillSequence;
	/// <summary>
	/// Filled lazily by _getEffectFileName; ids whose lookup gives an empty name are never stored,
	/// so they are looked up again on every call.
	/// </summary>
	private Dictionary<uint, string> m_fileNameList;	// エフェクトのファイル名参照
	/// <summary>
	/// Same lazy cache for sound names, filled by _getSeFileName; it is kept apart from the effect
	/// cache although both read AcMasterDataFileId.
	/// </summary>
	private Dictionary<uint, string> m_seFileList;		// SE 再生の際のリソース名参照
	
	/// <summary>
	/// Empty until first use; _getResourcePathDungeonEffectSkill fills it from master text and
	/// reuses it afterwards.
	/// </summary>
	private string m_pathDgEffectSkill;					// スキルエフェクトの共有パス

    #endregion

    #region</ static  >
    
	/// <summary>
	/// スキルの発動
	/// </summary>
	public static EResultCodeGame ExecSkill( uint aSkillId, ESkillOwner aSkillOwner, List<AcDgGrid> aGridList )
	{
		// Without a live singleton an error code is returned and nothing starts.
		if ( !IsValid ) {
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED );
		}

		// The result only says whether the coroutine was started; the skill's effects land later,
		// so callers poll IsSkillRunning to learn when it has ended.
		return Instance._execSkill( aSkillId, aSkillOwner, aGridList );
	}

	/// <summary>
	/// スキルが実行中か
	/// </summary>
	public static bool IsSkillRunning()
	{
		// Reports the error but still answers false, so callers see "not running" when no instance
		// exists.
		if ( !IsValid ) {
			AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED );
			return false;
		}

		// True only for the intermediate states ExecStat through AdaptSkill.
		return ( Instance.m_skillSequence != ESkillSequence.None ) && ( Instance.m_skillSequence != ESkillSequence.Complete );
	}

	#endregion
	
	#region</ methods  >

    #region</ init  >
    
	/// <summary>
	/// Awake
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		// Resets the sequence to None and creates empty caches, so right after Awake
		// IsSkillRunning is false and ExecSkill is accepted.
		_construct();
	}

	/// <summary>
	/// コンストラクタ メンバ初期化
	/// </summary>
	private void _construct()
	{
		m_skillSequence			= ESkillSequence.None;

		m_fileNameList			= new Dictionary<uint, string>();
		m_seFileList			= new Dictionary<uint, string>();

		m_pathDgEffectSkill		= string.Empty;
    }

    #endregion

    #region</ execute  >

    /// <summary>
    /// 状態が実行できる状態は
    /// </summary>
    private bool _isExecable()
	{
		// A skill may start only when nothing has run yet or the previous run reached Complete.
		return ( m_skillSequence == ESkillSequence.None ) || ( m_skillSequence == ESkillSequence.Complete );
    }

	/// <summary>
	/// エフェクトリソースのダンジョン内共有パス取得
	/// </summary>
	private string _getResourcePathDungeonEffectSkill()
	{
		// Also retries when an earlier lookup returned an empty string, since emptiness is what
		// marks the path as not yet loaded.
		if ( string.IsNullOrEmpty( m_pathDgEffectSkill ) ) {
			m_pathDgEffectSkill = AcMasterDataText.GetText( EResourcePathKey.PATH_D_DG_EFFECT_SKILL.ToString() );
		}

		return m_pathDgEffectSkill;
	}

	/// <summary>
	/// スキルの発動
	/// </summary>
	private EResultCodeGame _execSkill( uint aSkillId, ESkillOwner aSkillOwner, List<AcDgGrid> aTargetGridList )
	{
		// A skill still in progress is refused; this path returns ERR_SK_INVALID_ID, the same code
		// as an unknown id below.
		if ( !_isExecable() ) {
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_SK_INVALID_ID );
		}

		// An unknown id stops here before any state changes, so the sequence stays as it was.
		var skillRecord = AcMasterDataSkill.GetRecord( aSkillId );
		if ( skillRecord == null ) {
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_SK_INVALID_ID );
		}

		// The state is set before StartCoroutine so the running check holds from this call on,
		// even before the coroutine's first frame.
		m_skillSequence = ESkillSequence.ExecStat;
		// StartCoroutine runs the coroutine up to its first yield at once, so the camera, GUI and
		// emit effect changes happen inside this call.
		StartCoroutine( _crtnExecSkill( skillRecord, aSkillOwner, aTargetGridList ) );

		return EResultCodeGame.SUCCESS;
	}

	/// <summary>
	/// スキルの発動
	/// </summary>
	private System.Collections.IEnumerator _crtnExecSkill( AcMasterDataSkillRecord aSkillRecord, ESkillOwner aSkillOwner, List<AcDgGrid> aTargetGridList )
	{
		// Without a floor hero nothing is shown or applied; marking Complete lets later skills
		// start.
		AcDgFloorHero flrHero = AcDgHero.FloorHero;
		if ( flrHero == null ) {
			m_skillSequence = ESkillSequence.Complete;
			yield break;
		}

		// Camera target and mode switch to skill framing and the attack GUI hides; the camera is
		// restored after the emit wait, and the GUI only at the very end of the coroutine.
		AcDgCameraTarget.Instance.MoveToSkill();
		AcDgCamera.Instance.SetMode( EDgCameraMode.SKILL );
		AcDgGuiAttack.SetIsVisible( false );

		flrHero.SetAnimationDirect( EHeroAnim.ALIVE );
		AcDgEffect.InvokeSkillEmit( flrHero.transform );
		AcDgSoundManager.PlaySe( ESe.se_skill00 );

		// Pauses m_timeSkillEmitWait seconds, 0.5 by default, before the camera returns to normal.
		yield return new WaitForSeconds( m_timeSkillEmitWait );	// スキル演出待ち
		
		AcDgCamera.Instance.SetMode( EDgCameraMode.NORMAL );
		AcDgCameraTarget.Instance.MoveToHero();

		// スキルエフェクト行動
		if ( aSkillRecord.EmitEffectId != 0 )
		{
			// An EmitEffectId of 0 means no extra prefab; the else branch skips loading and
			// waiting and goes straight on.
			m_skillSequence = ESkillSequence.WaitSkillEmitEffect;
			// The prefab path is the shared skill directory plus the file name for EmitEffectId;
			// this lookup goes to master data directly, not through the _getEffectFileName cache.
			string prefabPath = _getResourcePathDungeonEffectSkill() + AcMasterDataFileId.GetFileName( aSkillRecord.EmitEffectId );

            // ゲームオブジェクトをインスタンス化
            var asyncResult = new AcDgLoadPrefabAsyncResult();
            // Loading runs in its own coroutine; this one polls the shared result object once per
            // frame until it reports completion.
            StartCoroutine( _loadPrefabInstantiateAsync( prefabPath, asyncResult ) );
            while ( !asyncResult.IsCompelte ) {
				yield return 0;
			}

			// インスタンス化する
			var effectGameObject = asyncResult.InstancedGameObject;
            // A null instance from a failed load skips placement and the delay, and the sequence
            // moves on to applying the skill.
            if ( effectGameObject != null ) {
                // The effect is given the hero's parent and the hero's local position, with unit
                // scale and identity rotation, so it appears where the hero stands.
                LcUtility.SetTransformParent( effectGameObject.transform, flrHero.transform.parent, flrHero.transform.localPosition, Vector3.one, Quaternion.identity );
				asyncResult.SetIsGameOjectActive( true );

				var effectSetting = effectGameObject.GetComponent<AcDgSkillEffectSetting>();
                // The wait length comes from the prefab's AcDgSkillEffectSetting.DelayDamageEmit,
                // so the skill is applied only after the time set on that prefab.
                yield return new WaitForSeconds( effectSetting.DelayDamageEmit );	// エフェクト終了待ち
            }

			m_skillSequence = ESkillSequence.EndSkillEmitEffect;
		}
		else {
			m_skillSequence = ESkillSequence.EndSkillEmitEffect;
		}

        // スキル適用処理
        m_skillSequence = ESkillSequence.AdaptSkill;
        // Handlers run within this single frame; those with staggered visuals pass wait times to
        // the effects instead of yielding here.
        _adaptSkill( aSkillRecord, aSkillOwner, aTargetGridList );

        // 適用後処理
        if ( flrHero != null ) {
            // The hero returns to the wait animation chosen by AcDgUtility.
            flrHero.SetAnimationDirect( AcDgUtility.GetWaitAnimation() );
        }

        // The attack GUI shows again, and Complete lets the next ExecSkill start.
        AcDgGuiAttack.SetIsVisible( true );
        m_skillSequence = ESkillSequence.Complete;
    }
    
	/// <summary>
	/// Moves the sequence to EndSkillEmitEffect, the same state the coroutine reaches after its
	/// effect wait.
	/// </summary>
	private void _callbackSkillEmitEffect()
	{
		m_skillSequence = ESkillSequence.EndSkillEmitEffect;
	}
    
	// ========================================
	// 各スキルギミック
	// ========================================
	
	// --------------------
	// 共通処理
	// --------------------

	/// <summary>
	/// ダメージの更新
	/// </summary>
	private void _updateDamage()
	{
		// Shared by the damaging handlers: it settles pending damage, records HERO as the turn
		// that follows, then switches the controller to FALL_ONLY.
		AcDgDamage.UpdateDamage();		// ダメージ処理	
		AcDgTurnFall.SetNextTurn( EDgActionTurn.HERO );
		AcDgGameController.Instance.SetActionTurn( EDgActionTurn.FALL_ONLY );
	}

	/// <summary>
	/// スキルの適用 種類
	/// </summary>
	private void _adaptSkill( AcMasterDataSkillRecord aSkillRecord, ESkillOwner aSkillOwner, List<AcDgGrid> aTargetGridList )
	{
		// A missing hero skips every handler, including those that take no hero argument.
		var flrHero = AcDgHero.FloorHero;
		if ( flrHero == null ) {
			return;
		}

        // EffectId picks the handler, for example 700 goes to _adaptSkillHeal, which sets Life to
        // LifeMax; any id without a case only pushes a message.
        switch ( aSkillRecord.EffectId )
		{
		case 100:
			_adaptSkillReduceColor( aSkillRecord, aTargetGridList );
			break;

		case 300:
			_adaptSkillChangeMonster( aSkillRecord, aTargetGridList );
			break;
						
		case 700:
			_adaptSkillHeal( aSkillRecord );
			break;

		case 800:
			_adaptSkillFeed( aSkillRecord );
			break;

		case 900:
			_adaptSkillHealFeed( aSkillRecord );
			break;

		case 1000:
			_adaptSkillHangerOver( aSkillRecord, aTargetGridList, flrHero );
			break;

		case 1100:
			_adaptSkillBombArea( aSkillRecord, aTargetGridList, flrHero );
			break;

		case 1400:
			_adaptSkillSleep( aSkillRecord, aTargetGridList );
			break;

		case 1500:
			_adaptSkillPoison( aSkillRecord, aTargetGridList );
			break;

		case 1600:
			_adaptSkillDeath( aSkillRecord, aTargetGridList, flrHero );
			break;

		case 1700:
			_adaptSkillShield( aSkillRecord, aTargetGridList, flrHero );
			break;

		case 1900:
			_adaptSkillCritical( aSkillRecord, aTargetGridList, flrHero );
			break;

		case 2300:
			_adaptSkillAttackFlash( aSkillRecord, aTargetGridList, flrHero );
			break;

        case 2500:
            _adaptSkillShuffle( aSkillRecord, aTargetGridList, flrHero );
            break;

		case 2600:
			_adaptSkillFloorReset( aSkillRecord, flrHero );
			break;

		default:
			// This fallback still returns normally, so the coroutine goes on to Complete.
			AcDgGuiWindowMessage.PushMsgText( "(無効ID)しかしなにも起こらなかった.", false, true );
            break;
        }
	}
	
	#endregion

	#region</ 各スキル  >

	/// <summary>
	/// 色数減少
	/// </summary>
	private void _adaptSkillReduceColor( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
		// The message is pushed before the empty-list check, so it shows even when no grid was
		// targeted; the sound plays only when the list has entries.
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
		if ( LcUtility.IsNullOrEmptyList( aTargetGridList ) ) {
			return;
		}

		// Param00 is parsed as the colour index; int.Parse throws on non-numeric text, which ends
		// the coroutine at this point.
		int colorIdx = int.Parse( aSkillRecord.Param00 );
		foreach ( var gridElm in aTargetGridList ) {
			// Only BLOCK objects are read, and OfType then skips any entry that is not an
			// AcDgFloorBlock.
			var cObjectList = gridElm.GetFloorObjectListByType( EFloorObjectType.BLOCK );
			if ( LcUtility.IsNullOrEmptyArray( cObjectList ) ) {
				continue;
			}

			foreach ( AcDgFloorBlock flrObject in cObjectList.OfType<AcDgFloorBlock>() ) {
				flrObject.SetColorTypeTemporary( colorIdx );
			}
		}

		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
	}

	/// <summary>
	/// モンスター召喚
	/// </summary>
	private void _adaptSkillChangeMonster( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
		if ( LcUtility.IsNullOrEmptyList( aTargetGridList ) ) {
			return;
		}

		// モンスター情報取得
		AcMasterDataMonsterRecord monsterData = AcMasterDataMonster.GetMonsterData( uint.Parse( aSkillRecord.Param00 ) );
		if( monsterData == null ) {
			return;
		}

		// エフェクトパス取得
		string dgEffectSkillPath = _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.AdaptEffectId );

		// SE再生処理
		int updateCount = 0;
		// The sound plays once for the whole skill, before any enemy is replaced.
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );

		foreach ( var gridElm in aTargetGridList ) {
			// Grids without an AcDgFloorEnemy are skipped and do not advance updateCount, so the
			// effect delays stay evenly spaced over the replaced enemies only.
			AcDgFloorEnemy cEnemy = gridElm.GetFloorObjectByType( EFloorObjectType.ENEMY ) as AcDgFloorEnemy;
			if ( cEnemy == null ) {
                continue;
            }

			// ボスには効果がない
			if ( cEnemy.RecordLink.BaseActionId == 900u ) {
                continue;
            }

			// モンスターを入れ替える
			cEnemy.ReplaceMonster( monsterData );

			// 演出をインターバルつけて再生する
			float effectWait = updateCount * m_skillAdaptInterval;
			// effectWait is updateCount times m_skillAdaptInterval; with the default 0.1 the
			// first, second and third replaced enemies get 0.0, 0.1 and 0.2 seconds.
			AcDgEffect.InvokeEffect( dgEffectSkillPath, cEnemy.transform, waitTime:effectWait );
			updateCount++;
		}

		// ダメージ処理
		_updateDamage();
	}
			
	/// <summary>
	/// スキル発動 : HP全回復
	/// </summary>
	private void _adaptSkillHeal( AcMasterDataSkillRecord aSkillRecord )
	{
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );

		var flrHero = AcDgHero.FloorHero;
		if ( flrHero == null ) {
			return;
		}
 
		// Life is set straight to the maximum; the record supplies no amount.
		flrHero.Life = flrHero.LifeMax; // 失った分全部
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
	}

	/// <summary>
	/// スキル発動 : 満腹度全回復
	/// </summary>
	private void _adaptSkillFeed( AcMasterDataSkillRecord aSkillRecord )
	{
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );

		var flrHero = AcDgHero.FloorHero;
		if ( flrHero == null ) {
			return;
		}

		flrHero.Bread = flrHero.BreadMax; // 失った分全部
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
	}

	/// <summary>
	/// スキル発動 :体力・満腹度の全快
	/// </summary>
	private void _adaptSkillHealFeed( AcMasterDataSkillRecord aSkillRecord )
	{
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );

		var flrHero = AcDgHero.FloorHero;
		if ( flrHero == null ) {
			return;
		}

		flrHero.Life = flrHero.LifeMax; // 失った分全部
		flrHero.Bread = flrHero.BreadMax; // 失った分全部
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
	}
	
	/// <summary>
	/// スキル発動 : にんきミートハンバーガー
	/// </summary>
	private void _adaptSkillHangerOver( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList, AcDgFloorHero aFlrHero )
	{
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
		// Bread goes 50 above BreadMax, so a BreadMax of 100 gives 150; the target list is not
		// read.
		aFlrHero.Bread = aFlrHero.BreadMax + 50; // 最大満腹度多めに…

		// The effect file is chosen by EmitEffectId, the same id the coroutine used for its
		// prefab, and is played on the hero.
		AcDgEffect.InvokeEffect( _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.EmitEffectId ), aFlrHero.transform );
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
	}

	/// <summary>
	/// スキル発動 : 広域爆弾
	/// </summary>
	private void _adaptSkillBombArea( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList, AcDgFloorHero aFlrHero )
	{
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
		if ( LcUtility.IsNullOrEmptyList( aTargetGridList ) ) {
			return;
		}

        // 指定項目をフィルタ
        var targetInfos = aTargetGridList.Where( elm => elm.HasTypeList( new EFloorObjectType[]{ EFloorObjectType.ENEMY, EFloorObjectType.ENEMY_MIMICRY, EFloorObjectType.BLOCK } ) );
        // Each grid that passes the filter is hit once, whatever number of objects it holds.
        foreach ( var cGrid in targetInfos ) {
			// A grid with a block or a mimic enemy receives SetDamage before any enemy check, so
			// it is hit even if it also holds an enemy whose BaseActionId is 900.
			if ( cGrid.HasType( EFloorObjectType.BLOCK ) || cGrid.HasType( EFloorObjectType.ENEMY_MIMICRY ) ) {
				// The damage is the fixed amount 999999999 with no delay, credited to the hero's
				// coloured name.
				cGrid.SetDamage( 999999999, 0f, EDamagedBy.HeroSkill, aFlrHero.ColoredName );
			}
			else {
				var cEnemy = cGrid.GetFloorObjectByType( EFloorObjectType.ENEMY ) as AcDgFloorEnemy;
				if ( cEnemy == null ) {
					continue;
				}

				// ボスには効果がない
				if ( cEnemy.RecordLink.BaseActionId == 900u ) {
                    continue;
                }

                cGrid.SetDamage( 999999999, 0f, EDamagedBy.HeroSkill, aFlrHero.ColoredName );
            }
		}

		// The sound and the damage update run once after the loop, even when no grid passed the
		// filter.
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
		_updateDamage();
	}

	/// <summary>
	/// スキル発動 : 縦爆弾
	/// </summary>
	private void _adaptSkillBombVertical( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
        // This handler pushes a fixed message and ignores its arguments; the other handlers built
        // the same way below behave alike.
        AcDgGuiWindowMessage.PushMsgText( "未実装)しかしなにも起こらなかった.", false, true );
	}

	/// <summary>
	/// スキル発動 : 横爆弾
	/// </summary>
	private void _adaptSkillBombHorizon( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
        AcDgGuiWindowMessage.PushMsgText( "未実装)しかしなにも起こらなかった.", false, true );
    }

    /// <summary>
    /// スキル効果: 眠り
    /// </summary>
    private void _adaptSkillSleep( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
        AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
        if ( LcUtility.IsNullOrEmptyList( aTargetGridList ) ) {
            return;
        }

		// エフェクトパス取得
		string dgEffectSkillPath = _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.AdaptEffectId );

		// SE再生処理
		int updateCount = 0;
		// One sound for the whole skill, played before the loop.
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );

		// 指定項目をフィルタ
        var targetInfos = aTargetGridList.Where( elm => elm.HasType( EFloorObjectType.ENEMY ) );

        // Sleep only adds a flag and shows effects; it does not call _updateDamage, so the action
        // turn is not changed here.
        foreach ( var cGrid in targetInfos ) {
			// The filter already required ENEMY, and the cast check still skips objects that are
			// not AcDgFloorEnemy.
			var cEnemy = cGrid.GetFloorObjectByType( EFloorObjectType.ENEMY ) as AcDgFloorEnemy;
			if ( cEnemy == null ) {
                continue;
            }

			// バフデバフ設定
			cEnemy.AddBuffDebuff( EDgBuffDebuffFlag.SLEEP );

			// 演出をインターバルつけて再生する
			float effectWait = updateCount * m_skillAdaptInterval;
			// This uses the same stagger as the monster change: 0.1 seconds per affected enemy by
			// default.
			AcDgEffect.InvokeEffect( dgEffectSkillPath, cEnemy.transform, waitTime:effectWait );
			updateCount++;
        }
    }


    /// <summary>
    /// スキル効果: 毒
    /// </summary>
    private void _adaptSkillPoison( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
        AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
        if ( LcUtility.IsNullOrEmptyList( aTargetGridList ) ) {
            return;
        }

		// エフェクトパス取得
		string dgEffectSkillPath = _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.AdaptEffectId );

		// SE再生処理
		int updateCount = 0;
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );

		// 指定項目をフィルタ
        var targetInfos = aTargetGridList.Where( elm => elm.HasType( EFloorObjectType.ENEMY ) );

        // This is the same flow as sleep, with the POISON flag in place of SLEEP.
        foreach ( var cGrid in targetInfos ) {
			var cEnemy = cGrid.GetFloorObjectByType( EFloorObjectType.ENEMY ) as AcDgFloorEnemy;
			if ( cEnemy == null ) {
                continue;
            }

			// バフデバフ設定
			cEnemy.AddBuffDebuff( EDgBuffDebuffFlag.POISON );

			// 演出をインターバルつけて再生する
			float effectWait = updateCount * m_skillAdaptInterval;
			AcDgEffect.InvokeEffect( dgEffectSkillPath, cEnemy.transform, waitTime:effectWait );
			updateCount++;
        }
    }

    /// <summary>
    /// スキル効果: 死
    /// </summary>
    private void _adaptSkillDeath( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList, AcDgFloorHero aFlrHero )
	{
        AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
        if ( LcUtility.IsNullOrEmptyList( aTargetGridList ) ) {
            return;
        }

		// エフェクトパス取得
		string dgEffectSkillPath = _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.AdaptEffectId );

		// SE再生処理
		int updateCount = 0;
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );

		// 指定項目をフィルタ
        var targetInfos = aTargetGridList.Where( elm => elm.HasType( EFloorObjectType.ENEMY ) );

        // :乱数作成
        foreach ( var cGrid in targetInfos ) {
			// Random.Range with int bounds excludes the upper one, so it returns 0 or 1; a 0 skips
			// the enemy, giving each enemy an even chance of being hit.
			if ( UnityEngine.Random.Range( 0, 2 ) % 2 == 0 ) {
				continue;
			}

			var cEnemy = cGrid.GetFloorObjectByType( EFloorObjectType.ENEMY ) as AcDgFloorEnemy;
			// Skipped or non-enemy grids do not advance updateCount, so only hit enemies are
			// spaced out.
			if ( cEnemy == null ) {
				continue;
			}

            // :ダメージ
            cEnemy.SetDamage( cEnemy.Life, 0f, EDamagedBy.HeroSkillDeath, aFlrHero.ColoredName );

            // :演出
            float effectWait = updateCount * m_skillAdaptInterval;
			// The damage above equals the enemy's current Life at this moment; its effect waits
			// updateCount times the interval, for example 0.2 seconds for the third hit.
			AcDgEffect.InvokeEffect( dgEffectSkillPath, cEnemy.transform, waitTime:effectWait );
			updateCount++;
        }

		// ダメージの更新
		_updateDamage();
    }

	/// <summary>
	/// スキル効果: 防御
	/// </summary>
	private void _adaptSkillShield( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList, AcDgFloorHero aFlrHero )
	{
		// The target list is not read; the SHIELD flag goes on the hero and the effect plays on
		// the hero.
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
		// バフデバフ設定
		aFlrHero.AddBuffDebuff( EDgBuffDebuffFlag.SHIELD );

		AcDgEffect.InvokeEffect( _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.EmitEffectId ),  aFlrHero.transform );
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
    }

    /// <summary>
    /// スキル効果: 速度
    /// </summary>
    private void _adaptSkillSpeed( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
		AcDgGuiWindowMessage.PushMsgText( "未実装)しかしなにも起こらなかった.", false, true );
	}

	/// <summary>
	/// スキル効果: クリティカル
	/// </summary>
	private void _adaptSkillCritical( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList, AcDgFloorHero aFlrHero )
	{
        // This is the same flow as shield, with the CRITICAL flag.
        AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
        // バフデバフ設定
        aFlrHero.AddBuffDebuff( EDgBuffDebuffFlag.CRITICAL );

        AcDgEffect.InvokeEffect( _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.EmitEffectId ), aFlrHero.transform );
        AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
    }

    /// <summary>
    /// スキル効果: 竜爪
    /// </summary>
    private void _adaptSkillAttackDragon( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
        AcDgGuiWindowMessage.PushMsgText( "未実装)しかしなにも起こらなかった.", false, true );
    }

	/// <summary>
	/// スキル効果: 機械
	/// </summary>
	private void _adaptSkillAttackMachine( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
        AcDgGuiWindowMessage.PushMsgText( "未実装)しかしなにも起こらなかった.", false, true );
    }

	/// <summary>
	/// スキル効果: ゾンビ
	/// </summary>
	private void _adaptSkillAttackZombie( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
        AcDgGuiWindowMessage.PushMsgText( "未実装)しかしなにも起こらなかった.", false, true );
    }


	/// <summary>
	/// スキル効果: 必中
	/// </summary>
	private void _adaptSkillAttackFlash( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList, AcDgFloorHero aFlrHero )
	{
		AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
		if ( LcUtility.IsNullOrEmptyList( aTargetGridList ) ) {
			return;
		}

		// エフェクトパス取得
		string dgEffectSkillPath = _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.AdaptEffectId );

		// SE再生処理
		AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
		
		// 指定項目をループ
		int updateCount = 0; // ダメージ数
		// Param00 is parsed once as the damage applied to every hit object.
		int damageValue = int.Parse( aSkillRecord.Param00 );
		for ( int i = 0; i < aTargetGridList.Count; i++ ) {
			var cGrid =  aTargetGridList[i]; 

			// ダメージ対象のみピックアップ
			var targetInfos = cGrid.GetFloorObjectListByTypeList( new EFloorObjectType[]{ EFloorObjectType.ENEMY, EFloorObjectType.ENEMY_MIMICRY } );
			// Grids with no enemy or mimic enemy are skipped without advancing the counter.
			if ( LcUtility.IsNullOrEmptyArray( targetInfos ) ) {
				continue;
			}

			for ( int k = 0; k < targetInfos.Length; k++ ) {
				// :ダメージ処理
				var flrObject = targetInfos[k]; 
				// The counter runs across all grids, so with the default interval the fifth hit
				// overall waits 0.4 seconds.
				float effectWait = updateCount * m_skillAdaptInterval;
				
				// Each damage call is delayed by effectWait, and its effect on the next line
				// starts 0.1 seconds earlier, so the first hit's effect is given a wait of -0.1.
				flrObject.SetDamage( damageValue, effectWait, EDamagedBy.HeroSkill, aFlrHero.ColoredName ); 

				// :ダメージ演出
				AcDgEffect.InvokeEffect( dgEffectSkillPath, flrObject.transform, waitTime:effectWait - 0.1f );
				updateCount++;
			}
		}

		// ダメージ更新
		_updateDamage();
	}

	/// <summary>
	/// スキル効果: 封印
	/// </summary>
	private void _adaptSkillBlock( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList )
	{
        AcDgGuiWindowMessage.PushMsgText( "未実装)しかしなにも起こらなかった.", false, true );
    }

    /// <summary>
    /// シャッフル
    /// </summary>
    private void _adaptSkillShuffle( AcMasterDataSkillRecord aSkillRecord, List<AcDgGrid> aTargetGridList, AcDgFloorHero aFlrHero )
	{
        AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
        if ( LcUtility.IsNullOrEmptyList( aTargetGridList ) ) {
            return;
        }

		// Every enemy on the floor from the grid manager is shuffled, not just the target list;
		// the list only has to be non-empty.
		var datas = AcDgGridManager.GetFloorEnemyList();
		if ( LcUtility.IsNullOrEmptyList( datas ) ) {
			return;
		}

		// マスク項目を除外
		datas = datas.Where( elm => !elm.IsFloorMasked ).ToList();
        // Masked enemies are dropped, so they keep their places and their cells are not handed
        // out.
        if ( LcUtility.IsNullOrEmptyList( datas ) ) {
            return;
        }

        // 差し替えリストを作成
        var resultPosList = new List<Point>();
        // All positions are collected before any move, so later moves cannot change the set being
        // handed out.
        foreach ( var elm in datas ) {
            resultPosList.Add( new Point( elm.GridX, elm.GridY ) );
        }

        // モンスターシャッフル処理
        foreach ( var elm in datas ) {
            // Each enemy draws from the positions still left, and each used one is removed; with
            // three enemies the draws come from 3, 2 and then 1 positions, so every position is
            // used once and an enemy may keep its own.
            int resultIndex = UnityEngine.Random.Range( 0, resultPosList.Count );
            var resultPos = resultPosList[resultIndex];

            AcDgGridManager.MoveGrid( elm, resultPos.x, resultPos.y );
            // The grid move and the transform are both set, so the visible position matches the
            // new cell at once, with no animation.
            elm.transform.localPosition = AcDgGridManager.GridToCoord( resultPos.x, resultPos.y );

            resultPosList.RemoveAt( resultIndex );
        }

        AcDgEffect.InvokeEffect( _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.EmitEffectId ), aFlrHero.transform );
        AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
    }

    /// <summary>
    /// スキル効果: 階層リセット
    /// </summary>
    private void _adaptSkillFloorReset( AcMasterDataSkillRecord aSkillRecord,  AcDgFloorHero aFlrHero )
	{
        AcDgGuiWindowMessage.PushMessageConvert( aSkillRecord.UseTextKey, false, true );
        // The floor reset runs before the effect and sound, which still play on the hero's
        // transform.
        AcDgGameController.Instance.ResetFloorBySkill();

        AcDgEffect.InvokeEffect( _getResourcePathDungeonEffectSkill() + _getEffectFileName( aSkillRecord.EmitEffectId ), aFlrHero.transform );
        AcDgSoundManager.PlaySe( _getSeFileName( aSkillRecord.SeId ) );
    }

    #endregion

    #region</ private  >

    /// <summary>
    /// プレハブをロードしてインスタンス化して返す。
    /// </summary>
    private IEnumerator _loadPrefabInstantiateAsync( string aPrefabName, AcDgLoadPrefabAsyncResult aLoadResult )
    {
        // Begin runs first so the caller's polling loop sees an unfinished result until Complete
        // is called below.
        aLoadResult.Begin();

        // この中でしか isLoading は読まないので待ちは不要
        bool isLoading = true;
        GameObject prefab = null;

        // The load callback stores the object as a GameObject and clears the flag; an object that
        // is not a GameObject becomes null.
        LcAssetBundleLoader.Instance.Load( aPrefabName, ( aObj ) => {
            prefab = aObj as GameObject;
            isLoading = false;
        }, false );

        // This polls once per frame until the callback has run.
        while ( isLoading ) {
            yield return 0;
        }

        // A failed load still calls Complete with null, so the waiting coroutine leaves its loop.
        if ( prefab == null ) {
            aLoadResult.Complete( null );
            yield break;
        }

        // A new instance of the loaded prefab is handed over; the caller places and activates it.
        aLoadResult.Complete( Instantiate( prefab ) as GameObject );
    }

	//ファイル名を保持
	private string _getEffectFileName( uint aFileId )
	{
		// A cached id returns at once without touching master data.
		if ( m_fileNameList.ContainsKey( aFileId ) ) {
			return m_fileNameList[aFileId];
		}

		string fileName = AcMasterDataFileId.GetFileName( aFileId );
		// An empty name is returned but not cached, and the effect path then ends up as the bare
		// shared directory.
		if ( string.IsNullOrEmpty( fileName ) ) {
			return string.Empty;
		}

		m_fileNameList.Add( aFileId, fileName );
		return fileName;
	}

	//ファイル名を保持
	private string _getSeFileName( uint aFileId )
	{
        if ( m_seFileList.ContainsKey( aFileId ) ) {
            return m_seFileList[aFileId];
        }

        string fileName = AcMasterDataFileId.GetFileName( aFileId );
        // Same rule for sounds: an empty name is returned uncached and goes on to PlaySe as it is.
        if ( string.IsNullOrEmpty( fileName ) ) {
            return string.Empty;
        }

        m_seFileList.Add( aFileId, fileName );
        return fileName;
    }
	#endregion

	#endregion
}

/// <summary>
/// スキルエフェクト管理
/// </summary>
public class AcDgSkillEffectSetting : AcEffectSetting
{
	/// <summary> ダメージ開始までの時間 </summary>
	[SerializeField]
	public float DelayDamageEmit = 0f;
}
