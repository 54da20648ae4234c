/*
 * Applies each managed floor object's pending damage once per update pass and resolves any kills.
 * UpdateDamage snapshots the managed object ids. For each object with damage it first picks the
 * handling by object kind in _udateDamageMain, then runs _updateDeath. Kills lead to rewards, item
 * drops, evolution, splitting, Satan weak-point conversion and level-ups through _addExp. The
 * singleton's counters are shared with outside callers: the per-attack combo count and the
 * per-turn hit count, which StartDamageProcess(HERO) resets, a count of weak-point effects still
 * in flight, and a one-shot reflection flag that outside code sets and _abilityReflectThrow
 * consumes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Jig.Master;

/// <summary>
/// ダメージ処理
/// </summary>
public class AcDgDamage : Singleton<AcDgDamage>
{
    //========================================
    // 変数
    //========================================
    //--------------------
    // SerializeField
    //--------------------
    [SerializeField]
    float m_damageShake = 0.02f;                 //!< ダメージ時画面ずれ幅

    //--------------------
    // 非SerializeField
    //--------------------
    int m_damageCountPerAttack;                 //!< 攻撃1回分のダメージカウント
    /// <summary>
    /// Created in Start. Locks the weak-point block selection and the changes to
    /// m_satanWeakPointEmitCount made in the effect callback.
    /// </summary>
    object m_lockObject;                        //!< ロックオブジェクト
    /// <summary>
    /// Goes up when a weak-point navigation effect starts and down when that effect calls back, so
    /// IsSatanWeakPointChanging is true while any conversion is still pending.
    /// </summary>
    int m_satanWeakPointEmitCount;              //!< サタンの弱点エフェクトが発行された数
    /// <summary>
    /// Zeroed at the start of every UpdateDamage pass. Incremented for each object with pending
    /// damage, and also by counterattacks and reflections, so the returned count stays above zero
    /// while damage is still in motion.
    /// </summary>
    int m_damageCount;                          //!< 更新中のダメージ数
    /// <summary>
    /// Zeroed by _startDamageProcessHero. Incremented only for critical, poison and plain hits on
    /// the hero. Evaded, stolen, shielded and bread damage do not count.
    /// </summary>
    int m_toHeroDamageCountInCurrentTurn;       //!< 1ターン内でのヒーローへのダメージ数
    /// <summary>
    /// One-shot flag set from outside through SetIsEmitReflectionThrow. _abilityReflectThrow clears
    /// it the first time it fires.
    /// </summary>
    bool m_isReflectionThrow;                   //!< 反射(投擲)があったか

    //========================================
    // 関数
    //========================================
    /// <summary>
    /// 現在のダメージ量を算出
    /// </summary>
    /// <returns></returns>
    public static int CalcCurrentDamage()
    {
        // Without a floor hero there is nothing to attack with, so the result is zero.
        var aFrl = AcDgHero.FloorHero;
        if (aFrl == null)
        {
            return 0;
        }
        // The result is a plain sum: total attack power, chained block count, the hero's combo
        // count and the attack line bonus. For example, 10 + 3 + 2 + 1 gives 16.
        var damge = aFrl.GetNowTotalAttackPower();
        var chain = Singleton<AcDgAttackLine>.Instance.GetChainBlockCount();
        return damge + chain + aFrl.ComboCount + Singleton<AcDgAttackLine>.Instance.GetAttackDamageBonus();
    }

    /// <summary>
    /// ダメージを更新する
    /// </summary>
    /// <returns>更新中のダメージ数</returns>
    public static int UpdateDamage()
    {
        // 管理オブジェクトのロックを回避するためにとりあえず全部を配列に格納して走る
        var objList = AcDgGridManager.GetManagedFloorObjectList();
        // The keys are copied to an array first because the loop can remove objects (fled enemies,
        // killed objects) and create new ones (split or evolved enemies). Enumerating the live
        // dictionary while that happens would fail. Objects created during the pass are not in the
        // snapshot, so they are first seen on the next pass.
        var keys = objList.Keys;
        var objIds = new int[keys.Count];
        keys.CopyTo(objIds, 0);

        // The count is rebuilt from scratch on every pass. A return of zero therefore means
        // nothing had damage pending at this moment.
        Singleton<AcDgDamage>.Instance.m_damageCount = 0;
        foreach (var aId in objIds)
        {
            AcDgFloorObject aFlrObj = null;
            // An id can vanish when an earlier object in the same pass removed it, for example a
            // block cleared by a split enemy's spawn. Such ids are skipped.
            if (!objList.TryGetValue(aId, out aFlrObj))
            {
                continue;
            }

            // 逃げた敵はこの位置で消す
            if (aFlrObj.FloorObjectType == EFloorObjectType.ENEMY && ((AcDgFloorEnemy)aFlrObj).IsFled)
            {
                // A fled enemy is removed only once the enemy turn's wait time has run out. Until
                // then it is skipped and not counted. Split spawns reset that wait time, which can
                // delay the removal.
                if (AcDgTurnEnemy.GetWaitTime() <= 0f)
                {
                    AcDgUtility.RemoveGridAndDestroyGameObject(aFlrObj);
                }
                // Fled enemies never reach damage handling, even if damage is still set on them.
                continue;
            }
            // ダメージが計算されているか判定
            if (aFlrObj.Damage <= 0
                && (aFlrObj.AttackerMonsterRecord == null || aFlrObj.AttackerMonsterRecord.BaseActionId != 300u))
            {
                // Objects with no positive damage are skipped unless their attacker record has
                // BaseActionId 300. That exception lets a zero-damage hit on the hero still reach
                // the branch in _updateHeroDamage that clears damage and applies the steal effect.
                continue;
            }

            // ダメージ判定対象
            Singleton<AcDgDamage>.Instance.m_damageCount++;

            // A delayed hit still counts toward the returned total while its timer runs, and the
            // timer drops by frame time. For example, a timer of 0.1 at 0.016 s per frame is
            // applied on about the seventh pass.
            if (0f < aFlrObj.DamageWaitTimer)
            {
                aFlrObj.DamageWaitTimer -= Time.deltaTime;
                // The object waits without being processed, so its damage is applied on a later
                // pass.
                continue;
            }

            // メインのダメージ更新
            Singleton<AcDgDamage>.Instance._udateDamageMain(aFlrObj);
            // The hero is passed in because the death handling needs it for weapon rewards,
            // ability drops and weak-point targeting.
            Singleton<AcDgDamage>.Instance._updateDeath(aFlrObj, AcDgHero.FloorHero);
        }

        // The caller can poll this value. It includes waiting objects and the extra counts from
        // counters and reflections.
        return Singleton<AcDgDamage>.Instance.m_damageCount;
    }

    /// <summary>
    /// ダメージ処理 開始
    /// </summary>
    /// <param name="aActionTurn">実行するターン</param>
    public static void StartDamageProcess(EDgActionTurn aActionTurn)
    {
        // Only the hero's turn resets the per-attack and per-turn counters. Every other turn
        // leaves them as they are.
        switch (aActionTurn)
        {
            case EDgActionTurn.HERO:
                Singleton<AcDgDamage>.Instance._startDamageProcessHero();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 経験値調整処理
    /// </summary>
    public static void AddExp(int aAddExp, bool aIsRecordRanking = false)
    {
        // Static entry point into the singleton. aIsRecordRanking also adds the amount to the
        // dungeon's total exp record.
        Singleton<AcDgDamage>.Instance._addExp(aAddExp, aIsRecordRanking);
    }

    /// <summary>
    /// コンボ数を取得
    /// </summary>
    /// <returns></returns>
    public static int GetComboCount()
    {
        // Returns zero instead of touching a missing instance, so GUI code can query this before
        // or after the singleton exists.
        if (!Singleton<AcDgDamage>.IsValid)
        {
            return 0;
        }
        return Singleton<AcDgDamage>.Instance.m_damageCountPerAttack;
    }

    /// <summary>
    /// サタンの弱点変化中か
    /// </summary>
    /// <returns></returns>
    public static bool IsSatanWeakPointChanging()
    {
        if (!Singleton<AcDgDamage>.IsValid)
        {
            return false;
        }
        // Any weak-point effect that has started but not yet called back makes this true.
        return 0 < Singleton<AcDgDamage>.Instance.m_satanWeakPointEmitCount;
    }

    /// <summary>
    /// 1ターン内でのヒーローへのダメージ数を取得
    /// </summary>
    /// <returns></returns>
    public static int GetToHeroDamageCountInCurrentTurn()
    {
        if (!Singleton<AcDgDamage>.IsValid)
        {
            return 0;
        }
        return Singleton<AcDgDamage>.Instance.m_toHeroDamageCountInCurrentTurn;
    }

    /// <summary>
    /// 反射(投擲)発動状態を設定
    /// </summary>
    /// <param name="aIsEmit"></param>
    public static void SetIsEmitReflectionThrow(bool aIsEmit)
    {
        if (!Singleton<AcDgDamage>.IsValid)
        {
            return;
        }
        // Setting this while the instance is missing does nothing, so the flag is lost.
        Singleton<AcDgDamage>.Instance.m_isReflectionThrow = aIsEmit;
    }

    /// <summary>
    /// メインのダメージ更新
    /// </summary>
    /// <param name="aFlrObj"></param>
    void _udateDamageMain(AcDgFloorObject aFlrObj)
    {
        // Without a hero, no branch runs and the damage stays set. The object is therefore counted
        // and retried on the next pass.
        var aFlrHero = AcDgHero.FloorHero;
        if (aFlrHero == null)
        {
            return;
        }
        // ヒーローの場合
        if (aFlrObj.IsType(EFloorObjectType.HERO))
        {
            // The order of the checks matters. Breakable blocks are tested before enemies and
            // items, and anything that matches no earlier test falls through to the final else as
            // a plain block.
            _updateHeroDamage(aFlrHero);
        }
        // 壊せるブロックの場合
        else if (aFlrObj.IsBreakableBlock())
        {
            // Blocks get their damage applied first and their sound chosen afterwards, inside
            // _updateDamageBlock.
            _updateDamageBlock(aFlrObj);
        }
        // 敵の場合
        else if (aFlrObj.IsType(EFloorObjectType.ENEMY))
        {
            // Covers every ENEMY object, with Satan-specific life and sound rules decided inside.
            _updateDamageEnemySatan(aFlrObj, aFlrHero);
        }
        // 擬態エネミー
        else if (aFlrObj.IsType(EFloorObjectType.ENEMY_MIMICRY))
        {
            // A mimicking enemy dies with the monster death effect. Its rewards come later in
            // _updateDeath, from the record looked up by MimiclyMonsterId.
            aFlrObj.ApplyDamage();
            AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Monster_Dead, aFlrObj.transform.parent, aFlrObj.transform.localPosition);
        }
        // アイテムの場合
        else if (aFlrObj.IsType(EFloorObjectType.ITEM))
        {
            // When IsDamagedByHero holds for the source and the source is not HeroBomb, the item's
            // damage is simply cleared. Otherwise it plays the break effect and takes the damage.
            if (AcDgUtility.IsDamagedByHero(aFlrObj.DamagedBy) && aFlrObj.DamagedBy != EDamagedBy.HeroBomb)
            {
                aFlrObj.ClearDamage();
            }
            else
            {
                AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Item_Break, aFlrObj.transform.parent, aFlrObj.transform.localPosition);
                aFlrObj.ApplyDamage();
            }
        }
        // GMの場合
        else if (aFlrObj.IsType(EFloorObjectType.GM_GOLD))
        {
            // Follows the same rule as items: direct hero hits other than HeroBomb are cleared,
            // and every other source breaks it.
            if (AcDgUtility.IsDamagedByHero(aFlrObj.DamagedBy) && aFlrObj.DamagedBy != EDamagedBy.HeroBomb)
            {
                aFlrObj.ClearDamage();
            }
            else
            {
                AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Item_Break, aFlrObj.transform.parent, aFlrObj.transform.localPosition);
                aFlrObj.ApplyDamage();
            }
        }
        // ギミックの場合
        else if (aFlrObj.IsGimmick())
        {
            // Gimmicks always break, whatever the damage source.
            AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Item_Break, aFlrObj.transform.parent, aFlrObj.transform.localPosition);
            aFlrObj.ApplyDamage();
        }
        // ブロックの場合
        else
        {
            // The fallback for anything that matched none of the kinds above: the damage is
            // applied with no sound or effect.
            aFlrObj.ApplyDamage();
        }
    }

    /// <summary>
    /// ヒーローへのダメージ更新
    /// </summary>
    /// <param name="aFlrHero">オブジェクトポインタ</param>
    void _updateHeroDamage(AcDgFloorHero aFlrHero)
    {
        // 装備によるダメージ回避
        var shieldItem = aFlrHero.EquipShieldItemOwnLink;
        // Shield evasion applies only to Enemy damage. Arg0 is parsed with the invariant culture
        // as a probability, so "0.25" gives about a 25% chance to avoid the hit in any locale.
        if (shieldItem != null
            && aFlrHero.IsDamagedBy(EDamagedBy.Enemy)
            && Random.Range(0f, 1f) < float.Parse(shieldItem.ItemRecordLink.Arg0, System.Globalization.CultureInfo.InvariantCulture))
        {
            AcDgSoundManager.PlaySe(ESe.se_hero_avoid00);
            // Clearing the damage here also skips the skill gauge, reductions, counters, sound and
            // result recording below.
            aFlrHero.ClearDamage();
            AcDgGuiWindowMessage.PushMessageConvert(
                "TX_DG_M_ATTACK05",
                false,
                true,
                new object[]
                {
                    "hero", aFlrHero.ColoredName,
                }
            );
            // An evaded hit does not raise m_toHeroDamageCountInCurrentTurn.
            return;
        }
        // 泥棒
        else if (aFlrHero.AttackerMonsterRecord != null && aFlrHero.AttackerMonsterRecord.BaseActionId == 300u)
        {
            // This branch runs even with zero damage, because UpdateDamage lets these attackers
            // through. The hero takes no damage, and only the steal effect is applied.
            AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Player_Damage, aFlrHero.transform.parent, aFlrHero.transform.localPosition);
            AcDgDamageAddEffect.AdaptAddEffectSteal(aFlrHero);
            aFlrHero.ClearDamage();
            return;
        }
        // バフによるダメージ無効
        if (_updateShieldBuff(aFlrHero))
        {
            // The shield buff absorbs only the sources listed in _updateShieldBuff. If it absorbs
            // the hit, nothing below runs.
            return;
        }

        // スキルゲージブースト
        this._updateSkillGaugeUpAbility();

        // Filled in only by the throw and bomb branches. The counter and reflection paths zero
        // Damage directly instead.
        int reduceValue = 0; // 能力による被ダメージ減少
        if (aFlrHero.IsDamagedBy(EDamagedBy.Enemy, EDamagedBy.EnemyCritical))
        {
            // These attack types are the same set that _isEnemyAttackRanged treats as ranged. The
            // throw cut is computed, then reflection is tried, which can zero the damage entirely.
            var eType = aFlrHero.AttackerMonsterRecord.AttackType;
            if (eType == 450u
                    || eType == 400u
                    || eType == 300u)
            {
                /// 投擲などの被ダメージ減少
                reduceValue = AcDgJob.OnDamageCutThrow();
                // aIsMonster is true here, so a reflection uses the monster-fire effect rather
                // than the plain fire one.
                this._abilityReflectThrow(aFlrHero, aFlrHero.AttackerMonsterRecord, true);
            }
            else if (eType == 600u)
            {
                /// ボム被ダメージ減少
                reduceValue = AcDgJob.OnDamageCutBomb();
            }
            else if (AcDgJob.OnCounter())
            {
                // For other enemy attack types, a successful OnCounter roll sends the hero's full
                // incoming damage back to the attacker as Hero damage.
                int aAttackerId = aFlrHero.AttackerObjectId;
                var aFlrEnm = AcDgGridManager.GetManagedFloorObject(aAttackerId) as AcDgFloorEnemy;
                if (aFlrEnm != null)
                {
                    // The attacker gets a zero wait time. If its id comes later in this pass's
                    // snapshot, it is processed in this same pass, otherwise on the next one.
                    aFlrEnm.SetDamage(aFlrHero.Damage, 0f, EDamagedBy.Hero, aFlrHero.ColoredName, null, aFlrHero.ObjectId);
                    // Counted so that the caller sees damage still in motion during this pass.
                    m_damageCount++;
                }
                // The rest of the method still runs with zero damage. The log shows 0, the sound
                // is suppressed and the per-turn hit count still goes up.
                aFlrHero.Damage = 0;
                AcDgSoundManager.PlaySe(ESe.se_hero_repel00);
            }
        }
        /// ボムダメージの場合
        else if (aFlrHero.IsDamagedBy(EDamagedBy.GimmickTimeBomb, EDamagedBy.HeroBomb))
        {
            // Bomb damage from a time-bomb gimmick or from the hero's own bomb uses the same cut
            // as enemy bomb attacks.
            reduceValue = AcDgJob.OnDamageCutBomb();
        }
        /// 炎ブロックによる反射があった
        else if (aFlrHero.IsDamagedBy(EDamagedBy.GimmickFire))
        {
            // A fire-gimmick hit can be reflected as plain fire. It gets no reduction value.
            this._abilityReflectThrow(aFlrHero, aFlrHero.AttackerMonsterRecord, false);
        }

        /// ダメージから軽減値を引く
        aFlrHero.Damage = LcUtility.ClampValue<int>(aFlrHero.Damage - reduceValue, 0, aFlrHero.Damage);

        // 不死の能力
        aFlrHero.CheckUndead();

        // ダメージ値補正
        int damage = Mathf.Clamp(aFlrHero.Damage, 0, aFlrHero.Life);

        // SEと表示を変える
        ESe seId = ESe.se_enemy_attack00;
        // Before this point the reduction clamp keeps Damage between 0 and its old value, so 8 − 3
        // gives 5 and 8 − 10 gives 0. The logged and recorded damage is then capped at current
        // Life, so 12 damage on 5 Life reports 5.
        string textKey = "TX_DG_M_ATTACK01";
        // クリティカル
        if (aFlrHero.IsDamagedBy(EDamagedBy.EnemyCritical))
        {
            // Critical hits swap the log text and count toward the per-turn hit total.
            textKey = "TX_DG_M_ATTACK02";
            this.m_toHeroDamageCountInCurrentTurn++;
        }
        // パン
        else if (aFlrHero.IsDamagedBy(EDamagedBy.Bread))
        {
            // Bread damage adds a starvation message but keeps the default text and sound. It is
            // not counted as a hit this turn.
            AcDgGuiWindowMessage.PushMessageConvert(
                "TX_DG_USE_STARVE02",
                false,
                true,
                new object[]
                {
                    "hero", aFlrHero.ColoredName,
                }
            );
        }
        // 毒
        else if (aFlrHero.IsDamagedBy(EDamagedBy.EnemyPoison))
        {
            // Poison gets its own sound and message and counts as a hit. The generic attack text
            // is still pushed after it.
            seId = ESe.se_hero_poison00;
            AcDgGuiWindowMessage.PushMessageConvert(
                "TX_DG_M_ATTACK04",
                false,
                true,
                new object[]
                {
                    "hero", aFlrHero.ColoredName,
                }
            );
            // Poison ticks count toward the per-turn total just like direct hits.
            this.m_toHeroDamageCountInCurrentTurn++;
        }
        // 通常攻撃
        else
        {
            // 遠距離攻撃ならSE変更
            if (_isEnemyAttackRanged(aFlrHero.AttackerMonsterRecord))
            {
                // Ranged attackers, judged by AttackType 400, 300 or 450, get the alternate attack
                // sound.
                seId = ESe.se_enemy_attack01;
            }
            // Plain hits, including fire and bomb damage that reached this point, count as one hit
            // for the turn.
            this.m_toHeroDamageCountInCurrentTurn++;
        }

        /// フロアログ表示
        _pushDamageText(textKey, "hero", aFlrHero.ColoredName, damage);

        // 0ダメージなら出さない
        if (damage == 0)
        {
            // A zero-damage hit still writes its log line but plays no sound.
            seId = ESe.none;
        }

        // Played before ApplyDamage, so the sound and the log do not depend on the resulting death
        // state.
        AcDgSoundManager.PlaySe(seId);

        // ダメージ追加アクション
        AcDgDamageAddEffect.AdaptAddEffect(aFlrHero);

        // ダメージ
        aFlrHero.ApplyDamage();

        // 画面を軽く揺らす
        AcDgGuiEffect.ShakeMessagePanel(this.m_damageShake);

        // アニメーション設定
        aFlrHero.PushAnimation(EHeroAnim.DAMAGE, -1f, AcDgUtility.GetWaitAnimation(), 0f);

        // エフェクト表示
        var damageEffectId = aFlrHero.IsKilled ? EDgEffectId.Effect_Player_Killed : EDgEffectId.Effect_Player_Damage;
        // IsKilled is read after ApplyDamage, which decides between the kill effect and the damage
        // effect.
        AcDgEffect.InvokeEffectByEffectId(damageEffectId, aFlrHero.transform.parent, aFlrHero.transform.localPosition);

        // 成績：ダメージ
        AcDgFloorResultRecorder.AddDamage(damage);
    }

    /// <summary>
    /// ダメージのフロアログを表示
    /// </summary>
    /// <param name="aTextkey">文言キー</param>
    /// <param name="aNameKey">名前を置換するキー</param>
    /// <param name="aName">名前</param>
    /// <param name="aDamage">ダメージ値</param>
    void _pushDamageText(string aTextkey, string aNameKey, string aName, int aDamage)
    {
        // Name and damage are passed as placeholder pairs. aNameKey lets callers choose between
        // "hero", "monster" and "target" to match their text key.
        AcDgGuiWindowMessage.PushMessageConvert(
            aTextkey,
            false,
            true,
            new object[]
            {
                aNameKey, aName,
                "damage", aDamage,
            }
        );
    }

    /// <summary>
    /// シールドのダメージ無効更新
    /// </summary>
    /// <param name="aFlrHero">ヒーロー</param>
    /// <returns>無効化したかどうか</returns>
    bool _updateShieldBuff(AcDgFloorHero aFlrHero)
    {
        if (aFlrHero == null)
        {
            // Without a hero there is nothing to shield, so the damage continues to the normal
            // path.
            return false;
        }
        // シールド状態じゃない場合
        if (!aFlrHero.IsShieldBuff())
        {
            return false;
        }
        // 判定対象のダメージじゃない場合
        if (!aFlrHero.IsDamagedBy(
            EDamagedBy.Enemy,
            EDamagedBy.EnemyCritical,
            EDamagedBy.GimmickFire,
            EDamagedBy.GimmickTimeBomb,
            EDamagedBy.GimmickFixDamage,
            EDamagedBy.Satan,
            EDamagedBy.HeroBomb
            ))
        {
            // Sources outside this list, such as bread, enemy poison or block push, are not
            // blocked by the shield.
            return false;
        }
        // ダメージ無効化
        aFlrHero.ClearDamage();
        // The message names the attacker through AttackerName rather than the hero.
        AcDgGuiWindowMessage.PushMessageConvert(
            "TX_DG_SHIELD",
            false,
            true,
            new object[]
            {
                "target", aFlrHero.AttackerName,
            }
        );
        // Returning true tells _updateHeroDamage to stop before any counting, sound or result
        // recording.
        return true;
    }

    /// <summary>
    /// スキルゲージの増幅能力の更新
    /// </summary>
    void _updateSkillGaugeUpAbility()
    {
        // スキルが1つもセットしていなければ何もしない
        if (!AcDgGuiSkill.HasAnySkill())
        {
            return;
        }
        // The gauge bonus is rolled only when at least one skill is set. A bonus of zero or less
        // adds nothing.
        var bonusValue = AcDgJob.OnSkillGaugeBonusByDamage();
        if (0 < bonusValue)
        {
            // Each hero hit taken adds to the skill gauge as if that many blocks had been broken.
            AcDgSkillManager.AddBlockBreakCount(bonusValue);
        }
    }

    /// <summary>
    /// ブロックのダメージ更新
    /// </summary>
    void _updateDamageBlock(AcDgFloorObject aFlrObj)
    {
        // Damage is applied before the sound is chosen, so KilledBy below already reflects this
        // hit.
        aFlrObj.ApplyDamage();

        ESe seId = ESe.se_enemy_attack00;
        // Both DamagedBy and KilledBy are checked, so a block destroyed by the hero still counts
        // as a hero break for sound and missions.
        if (AcDgUtility.IsDamagedByHero(aFlrObj.DamagedBy)
            || AcDgUtility.IsDamagedByHero(aFlrObj.KilledBy))
        {
            seId = this._getBlockDamagedSeIdFromHero();
            var fl = aFlrObj as AcDgFloorBlock;
            if (fl != null)
            {
                // Only AcDgFloorBlock instances report their colour to the daily mission. Other
                // breakable objects get the sound only.
                AcDgDailyMissionRecorder.BreakBlock(fl.ColorType);
            }
        }
        else if (aFlrObj.IsDamagedBy(EDamagedBy.Enemy, EDamagedBy.EnemyCritical)
                 && _isEnemyAttackRanged(aFlrObj.AttackerMonsterRecord))
        {
            // Blocks hit by a ranged enemy attack use the ranged sound. Every other source keeps
            // the default enemy sound.
            seId = ESe.se_enemy_attack01;
        }
        AcDgSoundManager.PlaySe(seId);
    }

    /// <summary>
    /// ブロック破壊時のSE種別を取得（ランダム）
    /// </summary>
    /// <returns></returns>
    ESe _getBlockDamagedSeIdFromHero()
    {
        // The int overload of Random.Range excludes its upper bound, so it yields 0 to 3, one for
        // each hero attack sound.
        switch (Random.Range(0, 4))
        {
            case 0:
                return ESe.se_hero_attack00;
            case 1:
                return ESe.se_hero_attack01;
            case 2:
                return ESe.se_hero_attack02;
            case 3:
                return ESe.se_hero_attack03;
            // Not reached with the current range. It keeps the switch total.
            default:
                return ESe.se_hero_attack00;
        }
    }

    /// <summary>
    /// 敵のダメージ更新
    /// </summary>
    /// <param name="aFlrObj">オブジェクトポインタ</param>
    /// <param name="aFlrHero">ヒーローポインタ</param>
    void _updateDamageEnemySatan(AcDgFloorObject aFlrObj, AcDgFloorHero aFlrHero)
    {
        if (aFlrHero == null)
        {
            return;
        }
        if (aFlrObj == null)
        {
            return;
        }
        var aFlrEnm = aFlrObj as AcDgFloorEnemy;
        if (aFlrEnm == null)
        {
            return;
        }

        // ダメージ量補正と文言用の今のライフ量
        int damage = 0;
        string name = aFlrObj.ColoredName;
        // Satan handling needs both a record with BaseActionId 900 and an active Satan battle.
        // Otherwise the same enemy uses its own Life.
        bool isSatan = aFlrEnm.RecordLink.BaseActionId == 900u && AcDgInfoManager.IsSatanBattle();
        if (isSatan)
        {
            // In Satan battles the displayed damage is capped by the Satan manager's life, not the
            // object's. For example, 50 damage against 30 remaining shows 30.
            damage = Mathf.Clamp(aFlrObj.Damage, 0, AcDgSatanManagerNew.GetCurrentLife());
            name = AcDgSatanManagerNew.GetColoredSatanName();
        }
        else
        {
            damage = Mathf.Clamp(aFlrObj.Damage, 0, aFlrObj.Life);
        }

        // Read before ApplyDamage so that the chain count and the weapon heal below use the source
        // of this hit.
        bool damagedByHero = AcDgUtility.IsDamagedByHero(aFlrObj.DamagedBy);

        // ダメージ演出
        ESe seId = ESe.se_hero_damage00;
        // Defaults for a plain hit. The branches below replace the sound, the text key and the
        // placeholder key.
        string textKey = "TX_DG_P_ATTACK01";
        string navPrefixKey = "monster";
        // 即死
        if (aFlrObj.IsDamagedBy(EDamagedBy.HeroSkillDeath))
        {
            /// NOTE 各ステートでのダメージ取得が難しいので即死独自処理
            AcDgGuiWindowMessage.PushMessageConvert(
                "TX_DG_DEATH",
                false,
                true,
                new object[]
                {
                    "target", name,
                }
            );
            // The empty key suppresses the generic damage log, because the death message above
            // already reports the kill. The default sound is kept.
            textKey = string.Empty;
        }
        // クリティカル
        else if (aFlrObj.IsDamagedBy(EDamagedBy.HeroCritical))
        {
            seId = ESe.se_hero_critical00;
            // The race-weakness effect is shown only when the enemy's RaceId is not 100 and
            // matches the race that the hero's weapon enhances.
            AcDgEffect.InvokeEffectCritical(aFlrObj.transform);
            // 敵種別弱点エフェクト
            if (aFlrEnm.RecordLink.RaceId != 100u
                && aFlrHero.GetEquipWeaponEnhanceRaceId() == aFlrEnm.RecordLink.RaceId)
            {
                AcDgEffect.InvokeEffectRaceWeak(aFlrObj.transform, new Vector3(0f, 32f, 0f));
            }

            // Critical hits use their own text. The offset effect position above is used only in
            // this branch.
            textKey = "TX_DG_P_ATTACK02";
        }
        // 毒
        else if (aFlrObj.IsDamagedBy(EDamagedBy.HeroPoison))
        {
            seId = ESe.se_hero_poison00;
            textKey = "TX_DG_POISON";
            // The poison text names its target with "target" instead of "monster", so the
            // placeholder key changes with it.
            navPrefixKey = "target";
        }
        // 通常攻撃
        else
        {
            // 敵種別弱点エフェクト
            if (aFlrObj.IsDamagedBy(EDamagedBy.Hero)
                && aFlrEnm.RecordLink.RaceId != 100u
                && aFlrHero.GetEquipWeaponEnhanceRaceId() == aFlrEnm.RecordLink.RaceId)
            {
                // In the plain-hit branch the weakness effect needs a direct Hero source. Skill
                // and other sources do not show it.
                AcDgEffect.InvokeEffectRaceWeak(aFlrObj.transform);
            }

            // サタン与ダメージ音
            if (isSatan)
            {
                // The Satan sound takes priority over the big-damage sound.
                seId = ESe.se_hero_damage10;
            }
            // 大ダメージ音
            else if (this._isBigDamage(damage, aFlrHero))
            {
                // A hit counts as big when it is at least twice the hero's base attack. With base
                // 15, hits of 30 or more qualify.
                seId = ESe.se_hero_damage01;
            }
        }

        /// フロアログ表示
        if (!string.IsNullOrEmpty(textKey))
        {
            _pushDamageText(textKey, navPrefixKey, name, damage);
        }
        /// SE発音
        AcDgSoundManager.PlaySe(seId);

        // ヒーローが与えたダメージの場合はチェインカウント
        if (damagedByHero && !aFlrObj.IsDamagedBy(EDamagedBy.HeroSkill, EDamagedBy.HeroPoison, EDamagedBy.HeroSkillDeath))
        {
            // Only direct hero hits feed the chain and the combo count. Skill, poison and
            // instant-death hits do not, and GetComboCount returns this counter.
            AcDgGuiChain.AddChain(1);
            this.m_damageCountPerAttack++;
        }

        // ダメージ
        aFlrObj.ApplyDamage();

        // 倒された場合
        if (aFlrObj.IsKilled)
        {
            // 敵に直接ダメージを与えて倒した場合は武器の能力でヒーローのHPを回復
            if (damagedByHero && aFlrHero.IsEquipWeaponPassiveEffect(200u))
            {
                // Weapon passive 200 heals on a hero kill by the integer in PassiveEffectParam0.
                int recoverValue = int.Parse(aFlrHero.EquipWeaponItemOwnLink.ItemRecordLink.PassiveEffectParam0);
                // The heal is capped at LifeMax, so 18 Life with a 5-point heal and a maximum of
                // 20 ends at 20.
                aFlrHero.Life = LcUtility.ClampValue<int>(aFlrHero.Life + recoverValue, 0, aFlrHero.LifeMax);
            }

            // 死亡エフェクト
            AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Monster_Dead, aFlrObj.transform.parent, aFlrObj.transform.localPosition);
        }
        // まだ生存
        else
        {
            // ヒットエフェクト
            AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Monster_Hit, aFlrObj.transform.parent, aFlrObj.transform.localPosition);

            // ダメージを受けた際の分裂
            this._divisionGrowth(aFlrEnm);
        }
    }

    /// <summary>
    /// 大きなダメージか判定
    /// </summary>
    /// <param name="aDamage"></param>
    /// <param name="aFlrHero"></param>
    /// <returns></returns>
    bool _isBigDamage(int aDamage, AcDgFloorHero aFlrHero)
    {
        // Used only for the plain-hit sound choice. It compares the clamped damage with the hero's
        // base attack, not the total.
        return aFlrHero.GetBaseAttackPow() * 2 <= aDamage;
    }

    /// <summary>
    /// ダメージを受けた際の分裂
    /// </summary>
    /// <param name="aFlrEnemy"></param>
    void _divisionGrowth(AcDgFloorEnemy aFlrEnemy)
    {
        if (aFlrEnemy == null)
        {
            return;
        }
        // 分裂タイプの敵じゃない場合
        // アクションタイプで判定する様に変更
        if (aFlrEnemy.RecordLink.BaseActionId != 400u)
        {
            // Only enemies whose record has BaseActionId 400 can split.
            return;
        }
        // 倍増に失敗した場合
        if (!this._isDuplicate(aFlrEnemy.RecordLink))
        {
            // The split chance comes from master data through _isDuplicate.
            return;
        }

        // 周りの8方向を探す
        var grid8WayList = AcDgGridManager.GetGrid8Way(aFlrEnemy.GridX, aFlrEnemy.GridY);
        // A missing or empty neighbour list means there is no room to split.
        if (LcUtility.IsNullOrEmptyList(grid8WayList))
        {
            return;
        }

        /// スポーンできるグリッドを算出
        /// まずは空きグリッドを探す
        AcDgGrid[] spawnableGrids = grid8WayList.Where(elm => elm.IsEmpty()).ToArray();
        // Empty neighbours are preferred. Only when none are empty do grids holding a breakable
        // block become candidates.
        if (LcUtility.IsNullOrEmptyArray(spawnableGrids))
        {
            /// 空きが無いので、破壊可能ブロックがあれば破壊
            spawnableGrids = grid8WayList.Where(elm => elm.HasBreakableBlock()).ToArray();
            // Surrounded by unbreakable objects, so no copy is made.
            if (LcUtility.IsNullOrEmptyArray(spawnableGrids))
            {
                return;
            }
        }

        // スポーンできる場所でランダムに出す
        int aTargetIndex = Random.Range(0, spawnableGrids.Length);
        // One candidate is picked at random, with equal weight for each.
        var aTargetGrid = spawnableGrids[aTargetIndex];
        // Clears everything on the target grid, including the block when the fallback list was
        // used.
        aTargetGrid.RemoveObjectAll(true, null);

        // The copy is created on the parent's own grid with the final flag set to true, the same
        // position that _evolution fills from IsDuplicated. Duplicated enemies later give 1 gold.
        var enemy = AcDgDungeonGenerator.CreateFieldEnemy(aFlrEnemy.RecordLink.Id, aFlrEnemy.GridX, aFlrEnemy.GridY, false, 0, EDgBuffDebuffFlag.NONE, true);
        // The copy is moved to its target grid logically at once. The motion below is only the
        // visual slide.
        AcDgGridManager.MoveGrid(enemy, aTargetGrid.GridX, aTargetGrid.GridY);
        var targetCoord = AcDgGridManager.GridToCoord(aTargetGrid.GridX, aTargetGrid.GridY);
        // The animated move starts from the parent's coordinates, so the copy appears to step out
        // of it.
        AcDgTurnEnemy.MoveEnemy(enemy.gameObject, targetCoord);
        // Resetting the enemy wait time makes other logic, such as fled-enemy removal in
        // UpdateDamage, wait until this move finishes.
        AcDgTurnEnemy.SetWaitTime(AcDgTurnEnemy.GetMoveTime());

        /// エフェクト
        AcDgGuiWindowMessage.PushMessageConvert(
            "TX_DG_M_ACTION03",
            false,
            true,
            new object[]
            {
                "monster", aFlrEnemy.ColoredName,
            }
        );
        AcDgSoundManager.PlaySe(ESe.se_enemy_madhand00_action00);
    }

    /// <summary>
    /// 倍増が成功するか判定
    /// </summary>
    bool _isDuplicate(AcMasterDataMonsterRecord aMonsterRecord)
    {
        // rand is 0 to 99, so the master value acts as a percentage. A value of 30 gives a 30%
        // chance.
        int rand = Random.Range(0, 100);
        switch (aMonsterRecord.BaseActionId)
        {
            case 400u:
                // NOTE 難易度連動するものなので定数ではない
                return rand < Singleton<AcMasterDataAll>.Instance.GetValue("MONSTER_DUPLICATE_00");
        }
        // Any other action id never duplicates.
        return false;
    }

    /// <summary>
    /// 死亡シーケンス
    /// </summary>
    /// <param name="aFlrObj">オブジェクトポインタ</param>
    /// <param name="aFlrHero">ヒーローポインタ</param>
    void _updateDeath(AcDgFloorObject aFlrObj, AcDgFloorHero aFlrHero)
    {
        // ダメージ対象が死亡していない場合
        if (!aFlrObj.IsKilled)
        {
            // Objects that survived this hit get no death handling and stay on the grid.
            return;
        }

        // Stays 0 unless an enemy death animation below sets it. Blocks and items are destroyed
        // without delay.
        float delayDestroy = 0f;
        // Taken from KilledBy, not DamagedBy, so rewards follow the hit that actually killed.
        var isKilledByHero = AcDgUtility.IsDamagedByHero(aFlrObj.KilledBy);

        // ヒーロー
        if (aFlrObj.IsType(EFloorObjectType.HERO))
        {
            // ブロックで死んだら演出だけ呼ぶ
            if (aFlrObj.IsKilledBy(EDamagedBy.GimmickPush))
            {
                // A hero crushed by a pushed block gets only the effect here. Nothing else happens
                // to the hero object in this method.
                AcDgEffect.InvokePushBlockDeath(aFlrObj.transform.parent, aFlrObj.transform.localPosition);
            }
        }
        // 敵の場合
        else if (aFlrObj.IsType(EFloorObjectType.ENEMY))
        {
            var aFlrEnm = aFlrObj as AcDgFloorEnemy;

            // Enemies with BaseActionId 900 skip the defeat message. All others get the hero-kill
            // or other-kill text.
            if (aFlrEnm.RecordLink.BaseActionId != 900u)
            {
                // ヒーローが倒した演出
                if (isKilledByHero)
                {
                    AcDgGuiWindowMessage.PushMessageConvert(
                        "TX_DG_P_ATTACK99",
                        false,
                        true,
                        new object[]
                        {
                            "monster", aFlrObj.ColoredName,
                        }
                    );
                }
                // ヒーロー以外のダメージの場合
                else
                {
                    AcDgGuiWindowMessage.PushMessageConvert(
                        "TX_DG_P_ATTACK97",
                        false,
                        true,
                        new object[]
                        {
                            "monster", aFlrObj.ColoredName,
                        }
                    );
                }
            }

            // ブロックで死んだら演出だけ呼ぶ
            if (aFlrEnm.IsKilledBy(EDamagedBy.GimmickPush))
            {
                // Pushed-block deaths add the crush effect on top of the normal enemy handling
                // below.
                AcDgEffect.InvokePushBlockDeath(aFlrObj.transform.parent, aFlrObj.transform.localPosition);
            }
            // ヒーローが倒したら報酬
            if (isKilledByHero)
            {
                // Rewards, drops and the kill record need a hero kill. Kills by other sources give
                // nothing.
                this._defeatReward(aFlrEnm.RecordLink, aFlrEnm.transform, aFlrEnm.IsDuplicated);
                this._dropItem(aFlrEnm, aFlrEnm.RecordLink);
                // Records the kill by monster id with the sequence manager, which outlives the
                // dungeon scene.
                SingletonDontDestroyGameObject<AcSequenceManager>.Instance.UpdateKillMonster((int)aFlrEnm.RecordLink.Id);
            }

            // 進化
            bool isEvolution = false;
            if (AcDgUtility.IsEvolutionableKilledBy(aFlrEnm.KilledBy))
            {
                // On success a new enemy already stands on this grid, so the death animation,
                // ability drops and weak-point conversion below are skipped and the object is
                // destroyed without delay.
                isEvolution = this._evolution(aFlrEnm.RecordLink, aFlrEnm.IsMidBoss(), aFlrEnm.GridX, aFlrEnm.GridY, aFlrEnm);
            }
            // All of the following runs only when no evolved enemy replaced the dead one.
            if (!isEvolution)
            {
                /// 投擲とか空白マスに出現するアイテム系の能力
                if (isKilledByHero)
                {
                    /// 敵を倒した際に空白グリッドにドーナツを配置
                    this._abilityOnAttackDonut(aFlrObj.GridX, aFlrObj.GridY);
                    /// 敵を倒した際に空白グリッドにボムを配置
                    this._abilityOnAttackBomb(aFlrObj.GridX, aFlrObj.GridY, aFlrHero);
                }

                /// サタンの弱点ブロックに変更
                this._changeSatanWeakPoint(aFlrEnm.RecordLink, aFlrEnm.GridX, aFlrEnm.GridY, aFlrHero);

                // ミニボスなら死亡アニメーションになって一定時間見えるようにしておく
                if (aFlrEnm.IsMidBoss())
                {
                    // A mid boss stays visible for its death animation before the delayed destroy,
                    // and marks the floor's mid boss as defeated.
                    aFlrEnm.SetDeadAnimation(1f);
                    delayDestroy = 3f;
                    AcDgInfoManager.SetIsDefeatMidBoss(true);

                    AcDgGuiMidBoss.PlayDefeat();
                }
                else
                {
                    // Regular enemies use a shorter delay before the object is destroyed below.
                    aFlrEnm.SetDeadAnimation(0f);
                    delayDestroy = 1f;
                }
            }
        }
        // 擬態
        else if (aFlrObj.IsType(EFloorObjectType.ENEMY_MIMICRY))
        {
            // 擬態敵のIDから敵情報を取得
            var aMonsterRecord = AcMasterDataMonster.GetMonsterData(aFlrObj.MimiclyMonsterId);
            // Without a record for the mimicked monster, a mimic gives no reward, evolution or
            // weak point. It is only removed.
            if (aMonsterRecord != null)
            {
                // ヒーローが倒したら報酬
                if (isKilledByHero)
                {
                    // 擬態先に途中敵情報がないのは無視する
                    this._defeatReward(aMonsterRecord, aFlrObj.transform, false);
                    // Drops use the mimic's own grid and the mimicked monster's drop table.
                    this._dropItem(aFlrObj, aMonsterRecord);
                    SingletonDontDestroyGameObject<AcSequenceManager>.Instance.UpdateKillMonster((int)aMonsterRecord.Id);
                }

                // 進化
                if (AcDgUtility.IsEvolutionableKilledBy(aFlrObj.KilledBy))
                {
                    // No enemy object is passed, so _evolution returns right after creating the
                    // new enemy, with no mid-boss handover and no masking. Duplicated status is
                    // treated as false.
                    bool isEvolution = this._evolution(aMonsterRecord, false, aFlrObj.GridX, aFlrObj.GridY, null);
                    if (!isEvolution)
                    {
                        if (isKilledByHero)
                        {
                            /// 敵を倒した際に空白グリッドにドーナツを配置
                            this._abilityOnAttackDonut(aFlrObj.GridX, aFlrObj.GridY);
                            /// 敵を倒した際に空白グリッドにボムを配置
                            this._abilityOnAttackBomb(aFlrObj.GridX, aFlrObj.GridY, aFlrHero);
                        }

                        /// サタンの弱点ブロックに変更
                        this._changeSatanWeakPoint(aMonsterRecord, aFlrObj.GridX, aFlrObj.GridY, aFlrHero);
                    }
                }
                else
                {
                    /// サタンの弱点ブロックに変更
                    this._changeSatanWeakPoint(aMonsterRecord, aFlrObj.GridX, aFlrObj.GridY, aFlrHero);
                }
            }
        }
        // ブロックの場合
        else if (aFlrObj.IsBreakableBlock())
        {
            // The particle level is the chain count divided by the level-up step, clamped to the
            // maximum. For example, with a step of 3 a chain of 7 gives level 2.
            AcDgEffect.InvokeBreakParticle(
                aFlrObj.transform.localPosition,
                aFlrObj.ColorType,
                LcUtility.ClampValue<int>(aFlrObj.DamageBlockChainCount / AcDgDefine.BLOCK_BREAK_EFFECT_LEVEL_UP_COUNT, 0, AcDgDefine.MAX_BLOCK_BREAK_EFFECT_LEVEL), () => {
                    // In Unity, a destroyed object compares equal to null. The callback therefore
                    // stops if the block is already gone.
                    if (aFlrObj == null)
                    {
                        return;
                    }
                    if (aFlrObj.gameObject == null)
                    {
                        return;
                    }
                    GameObject.Destroy(aFlrObj.gameObject, delayDestroy);
                }
            );
            // The block is scheduled for destruction at once. That is why the general destroy at
            // the end of this method skips breakable blocks.
            GameObject.Destroy(aFlrObj.gameObject, delayDestroy);
        }
        // アイテムの場合
        // 特に処理なし

        // ヒーロー以外はダメージを消す
        if (!aFlrObj.IsType(EFloorObjectType.HERO))
        {
            // Every non-hero victim leaves both its grid cell and the managed list. Later passes
            // and id lookups will no longer find it.
            AcDgGridManager.RemoveGridObject(aFlrObj.ObjectId, aFlrObj.GridX, aFlrObj.GridY);

            AcDgGridManager.DeleteManagedFloorObject(aFlrObj.ObjectId);
            // ブロック以外は削除
            if (!aFlrObj.IsBreakableBlock())
            {
                // Items fall through to here as well, so they are destroyed with the default zero
                // delay.
                GameObject.Destroy(aFlrObj.gameObject, delayDestroy);
            }
        }
    }

    /// <summary>
    /// サタンの弱点ブロックに変更
    /// </summary>
    /// <param name="aMonsterRecord"></param>
    /// <param name="aGridX"></param>
    /// <param name="aGridY"></param>
    /// <param name="aFlrHero"></param>
    void _changeSatanWeakPoint(AcMasterDataMonsterRecord aMonsterRecord, int aGridX, int aGridY, AcDgFloorHero aFlrHero)
    {
        // Outside a Satan battle nothing changes. A dead monster that is itself a weak-point
        // record does not create another weak point.
        if (AcDgInfoManager.IsSatanBattle() && !aMonsterRecord.IsSatanWeakPoint())
        {
            this._changeBlockToSatanWeakPointRandom(aGridX, aGridY, aFlrHero);
        }
    }

    /// <summary>
    /// ドロップとかもありそうなので敵討伐時の報酬をまとめておく
    /// </summary>
    /// <param name="aMonsterRecord"></param>
    /// <param name="aTfDefeatTarget"></param>
    void _defeatReward(AcMasterDataMonsterRecord aMonsterRecord, Transform aTfDefeatTarget, bool aIsDuplicated)
    {
        if (aMonsterRecord == null)
        {
            // A missing record only logs a warning. The caller still goes on to drops and the kill
            // record.
            LcLogger.Warning("null monster record.");
            return;
        }
        // お金増加
        if (!aIsDuplicated)
        {
            // The base gold is the record's gold times the weapon ratio, rounded. For example, 12
            // × 1.5 gives 18.
            int monsterBaseGold = Mathf.RoundToInt((float)aMonsterRecord.ResultGold * this._getMonsterBaseGoldRatio());
            var gold = AcDgJob.OnGoldUp(monsterBaseGold);
            AcDgUtility.AddGold(gold);
            AcDgRecorder.AddGainGoldMonster(monsterBaseGold);
            // The gain beyond the base is recorded as ability gold, never negative. If OnGoldUp
            // turns 18 into 20, 2 is recorded.
            AcDgRecorder.AddGainGoldAbility(LcUtility.ClampValue<int>(gold - monsterBaseGold, 0, int.MaxValue));
        }
        // 倍増した敵の未強化扱い
        else
        {
            // Duplicated enemies give exactly 1 gold, with no ratio or job bonus. Their experience
            // below is still full.
            AcDgUtility.AddGold(1);
            AcDgRecorder.AddGainGoldMonster(1);
        }

        // 経験値増加
        int monsterBaseExp = Mathf.RoundToInt((float)aMonsterRecord.ResultExp * this._getMonsterBaseExpRatio());
        var exp = AcDgJob.OnExpUp(monsterBaseExp);
        // Experience from kills always counts toward the ranking total, and it can trigger several
        // level-ups at once.
        _addExp(exp, true);

        // 獲得演出
        if (aTfDefeatTarget != null)
        {
            // Each effect gets a random variant index from 0 to 2.
            AcDgEffect.InvokeEnemyDefeatEffectGold(aTfDefeatTarget.parent, aTfDefeatTarget.localPosition, Random.Range(0, 3));
            AcDgEffect.InvokeEnemyDefeatEffectExp(aTfDefeatTarget.parent, aTfDefeatTarget.localPosition, Random.Range(0, 3));
        }

        // 成績
        AcDgRecorder.AddDefeatMonster(aMonsterRecord.Id);
        // 日々のミッション
        AcDgDailyMissionRecorder.DefeatMonster();
    }

    /// <summary>
    /// モンスター基礎金額の補正値
    /// </summary>
    /// <returns></returns>
    float _getMonsterBaseGoldRatio()
    {
        float ratio = 1f;
        var aFlrH = AcDgHero.FloorHero;
        if (aFlrH == null)
        {
            return ratio;
        }
        if (aFlrH.IsEquipWeaponPassiveEffect(700u)
            || aFlrH.IsEquipWeaponPassiveEffect(800u))
        {
            var equipWeapon = aFlrH.EquipWeaponItemOwnLink;
            // Weapon passives 700 and 800 scale gold by PassiveEffectParam1, parsed with the
            // invariant culture. Without them the ratio is 1.
            ratio *= float.Parse(equipWeapon.ItemRecordLink.PassiveEffectParam1, System.Globalization.CultureInfo.InvariantCulture);
        }
        return ratio;
    }

    /// <summary>
    /// モンスター基礎経験値の補正値
    /// </summary>
    /// <returns></returns>
    float _getMonsterBaseExpRatio()
    {
        float ratio = 1f;
        var aFlrH = AcDgHero.FloorHero;
        if (aFlrH == null)
        {
            return ratio;
        }
        if (aFlrH.IsEquipWeaponPassiveEffect(700u)
            || aFlrH.IsEquipWeaponPassiveEffect(800u))
        {
            var equipWeapon = aFlrH.EquipWeaponItemOwnLink;
            // The same passives scale experience by PassiveEffectParam0.
            ratio *= float.Parse(equipWeapon.ItemRecordLink.PassiveEffectParam0, System.Globalization.CultureInfo.InvariantCulture);
        }
        return ratio;
    }

    /// <summary>
    /// アイテムのドロップ
    /// </summary>
    /// <param name="aFlrEnemy"></param>
    /// <param name="aMonsterRecord"></param>
    void _dropItem(AcDgFloorObject aFlrEnemy, AcMasterDataMonsterRecord aMonsterRecord)
    {
        // アイテム取得用のグリッドを取得
        AcDgGrid aGrid = AcDgGridManager.GetGrid(aFlrEnemy.GridX, aFlrEnemy.GridY);
        // Drops land on the enemy's own grid.
        if (aGrid == null)
        {
            return;
        }

        // 既にアイテムがあるところにアイテムを置かない
        if (aGrid.HasType(EFloorObjectType.ITEM))
        {
            // At most one item per grid. An item already there blocks any drop.
            return;
        }

        // マスターにあるID、確率を配列に入れる
        uint[] aItemIdList = {
                aMonsterRecord.ResultItem0Type,
                aMonsterRecord.ResultItem1Type,
                aMonsterRecord.ResultItem2Type,
            };

        // The ratios are probabilities. Slot i uses the ratio at the same index as its id.
        float[] aRatioList = {
                aMonsterRecord.ResultItem0Ratio,
                aMonsterRecord.ResultItem1Ratio,
                aMonsterRecord.ResultItem2Ratio,
            };

        // 配列の順番にアイテムがドロップするか試す（0→1→2の順）
        for (int i = 0; i < 3; i++)
        {
            // Each slot rolls on its own, in order. The inclusive float range means a ratio of 1.0
            // always passes.
            float aDropRand = Random.Range(0.0f, 1.0f);
            if (aRatioList[i] < aDropRand)
            {
                continue;
            }
            // A passing slot with id 0 drops nothing and the loop moves on to the next slot.
            uint aDropItemId = aItemIdList[i];
            if (aDropItemId != 0)
            {
                // The item is created with its initial skill list. The trailing 1 is passed both
                // to that list and to the item.
                AcDgDungeonGenerator.CreateFieldItem(aDropItemId, aFlrEnemy.GridX, aFlrEnemy.GridY, AcGameUtility.GetSkillIdListInitialAdded(aDropItemId, 1), 1);
                // Stops after the first real drop. With ratios 0.1, 0.5 and 1.0, slot 2 drops
                // whenever the first two fail.
                break;
            }
        }
    }

    /// <summary>
    /// 経験値調整処理
    /// </summary>
    /// <param name="aAddExp">追加経験値量</param>
    void _addExp(int aAddExp, bool aIsRecordRanking)
    {
        var aFlrHero = AcDgHero.FloorHero;
        if (aFlrHero == null)
        {
            return;
        }
        AcUserData aUserData = aFlrHero.UserDataLink;

        // Exp is cumulative and is never reduced on level-up. The thresholds below are compared
        // against the running total.
        aUserData.Exp += aAddExp;
        // The job's level cap bounds the loop below.
        uint aMaxLevel = (uint)AcDgJob.GetMaxLevel();
        if (aIsRecordRanking)
        {
            // Only calls that ask for it, such as kill rewards, add to the ranking total.
            AcDgRecorder.AddTotalExpDg(aAddExp);
        }
        // This can gain several levels per call. For example, with Exp at 250, level 3 (needs 100)
        // and level 4 (needs 200), the hero reaches level 5 and stops when that level's threshold
        // is higher.
        while (aUserData.Level < aMaxLevel)
        {
            AcMasterDataHeroRecord aNowLvData = AcMasterDataHero.GetRecord((uint)aUserData.Level);
            if (aNowLvData == null)
            {
                break;
            }

            // A level's LevelUpExp is the total needed to leave it. Falling short ends the loop.
            if (aUserData.Exp < aNowLvData.LevelUpExp)
            {
                break;
            }
            // A missing record for the next level stops levelling even below the cap.
            AcMasterDataHeroRecord aNextLvData = AcMasterDataHero.GetRecord((uint)(aUserData.Level + 1));
            if (aNextLvData == null)
            {
                break;
            }
            // The user data and the floor hero both take the new level. Max life and bread are
            // restored with it.
            aUserData.Level = aUserData.Level + 1;
            aFlrHero.SetLevel((uint)aUserData.Level);
            aFlrHero.RecoverMaxLifeBread();

            AcDgEffect.InvokeLevelupRegenateAll(aFlrHero.transform, Vector3.zero);
            AcDgGuiEffectLevelUp.Play();
            // The message window is cleared on each level, so the increase lines that follow start
            // at the top.
            AcDgGuiWindowMessage.ClearMsgText();
            // Only the first increase message of each level is pushed as the top message.
            var isTopMsg = true;
            // NOTE: わざと減ることをフレーバーとして使用している箇所があるので-ClampValueはしない

            var incAP = aNextLvData.AttackPow - aNowLvData.AttackPow;
            // Only positive differences are announced. Drops in a stat change the stat silently.
            if (0 < incAP)
            {
                AcDgGuiWindowMessage.PushMessageConvert(
                    "TX_DG_USE_PARAM00",
                    isTopMsg,
                    true,
                    new object[]
                    {
                        "hero", aFlrHero.ColoredName,
                        "param", incAP,
                    }
                );
                isTopMsg = false;
            }
            var incLife = aNextLvData.MaxLife - aNowLvData.MaxLife;
            if (0 < incLife)
            {
                AcDgGuiWindowMessage.PushMessageConvert(
                    "TX_DG_USE_PARAM01",
                    isTopMsg,
                    true,
                    new object[]
                    {
                        "hero", aFlrHero.ColoredName,
                        "param", incLife,
                    }
                );
                isTopMsg = false;
            }
            var incBread = aNextLvData.MaxBread - aNowLvData.MaxBread;
            if (0 < incBread)
            {
                AcDgGuiWindowMessage.PushMessageConvert(
                    "TX_DG_USE_PARAM02",
                    isTopMsg,
                    true,
                    new object[]
                    {
                        "hero", aFlrHero.ColoredName,
                        "param", incBread,
                    }
                );
                isTopMsg = false;
            }
            // The jingle and the small field recovery happen once for each level gained.
            AcDgSoundManager.PlayJingle(EJingle.jingle_hero_levelup00);
            //フィールドでちょっとだけ回復
            AcDgUtility.UpdateLevelUp();
        }
    }

    /// <summary>
    /// 遠距離攻撃かどうか判定
    /// </summary>
    /// <param name="aMonsterRecord"></param>
    /// <returns></returns>
    static bool _isEnemyAttackRanged(AcMasterDataMonsterRecord aMonsterRecord)
    {
        if (aMonsterRecord == null)
        {
            return false;
        }

        // A missing record counts as melee.
        return aMonsterRecord.AttackType == 400u
               || aMonsterRecord.AttackType == 300u
               || aMonsterRecord.AttackType == 450u;
    }

    /// <summary>
    /// 攻撃者の方向を算出
    /// </summary>
    /// <param name="aFlrObj"></param>
    /// <returns></returns>
    EDgDir _getAttackerDir(AcDgFloorObject aFlrObj)
    {
        // With no damage source or attacker id there is no direction, and the reflected fire uses
        // EDgDir.None.
        if (aFlrObj.DamagedBy == EDamagedBy.None)
        {
            return EDgDir.None;
        }
        if (aFlrObj.AttackerObjectId == 0)
        {
            return EDgDir.None;
        }
        var atkFrObj = AcDgGridManager.GetFloorObject(aFlrObj.AttackerObjectId);
        if (atkFrObj == null)
        {
            return EDgDir.None;
        }
        // The direction is computed from the victim's grid toward the attacker's grid.
        return AcDgUtility.GetDirectionByGrid(aFlrObj.GridX, aFlrObj.GridY, atkFrObj.GridX, atkFrObj.GridY);
    }

    /// <summary>
    /// 進化
    /// </summary>
    /// <param name="aMonsterRecord"></param>
    /// <param name="aIsMidBoss"></param>
    /// <param name="aGridX"></param>
    /// <param name="aGridY"></param>
    /// <returns>true:進化成功</returns>
    bool _evolution(AcMasterDataMonsterRecord aMonsterRecord, bool aIsMidBoss, int aGridX, int aGridY, AcDgFloorEnemy aFlrEnemy)
    {
        if (aMonsterRecord == null)
        {
            return false;
        }
        // 進化確率が無効なら何もしない
        if (aMonsterRecord.UpgrageMonsterId == 0u)
        {
            // A zero upgrade id means the monster has no evolution.
            return false;
        }
        // 成功確率0なので何もしない
        if (aMonsterRecord.UpgrageExp <= 0u)
        {
            // A zero UpgrageExp means the chance is zero.
            return false;
        }
        // 成功判定
        if ((long)aMonsterRecord.UpgrageExp < Random.Range(0, AcDgDefine.MONSTER_EVOLUTION_RATIO_DENOM))
        {
            // Fails when UpgrageExp is below a random draw from 0 up to
            // MONSTER_EVOLUTION_RATIO_DENOM, so larger values evolve more often.
            return false;
        }

        // 進化データよりHPを取得しておく
        AcMasterDataMonsterRecord upgradeMonster = AcMasterDataMonster.GetMonsterData(aMonsterRecord.UpgrageMonsterId);
        if (upgradeMonster == null)
        {
            return false;
        }

        string textKey = "TX_DG_M_ACTION10";
        // Evolutions rarer than the master rate use the alternate announcement text.
        if (aMonsterRecord.UpgrageExp < Singleton<AcMasterDataAll>.Instance.GetValue(EMasterDataAllKey.MONSTER_RARE_REBORN_RATE.ToString()))
        {
            textKey = "TX_DG_M_ACTION11";
        }

        // 演出
        AcDgGuiWindowMessage.PushMessageConvert(
            textKey,
            false,
            true,
            new object[]
            {
                "monster0", aMonsterRecord.MonsterName,
                "monster1", upgradeMonster.MonsterName,
            }
        );

        // The new enemy spawns on the dead one's grid with the upgraded record's HP and inherits
        // IsDuplicated when an enemy object is given.
        AcDgFloorEnemy aFlrEnemyNext = AcDgDungeonGenerator.CreateFieldEnemy(
            aMonsterRecord.UpgrageMonsterId,
            aGridX,
            aGridY,
            false,
            (int)upgradeMonster.Hp,
            EDgBuffDebuffFlag.NONE,
            aFlrEnemy != null && aFlrEnemy.IsDuplicated);
        // For mimics no enemy object is passed, so the new enemy is neither masked nor given
        // mid-boss data.
        if (aFlrEnemy == null)
        {
            return true;
        }
        // 前回の敵に途中敵があった場合はそれを引き継ぐ
        if (aIsMidBoss)
        {
            // Mid-boss status moves to the new enemy, including the floor's reference and the
            // navigation target.
            aFlrEnemyNext.SetMidBossData(aFlrEnemy.MidBossRecordLink);
            AcDgInfoManager.SetMidBossFloorObject(aFlrEnemyNext);

            AcDgGuiMidBoss.PlayMidBossEffect();
            AcDgGuiMidBoss.SetTargetNavigation(aFlrEnemyNext.transform);
        }
        // ミニボス（虫人２）以外登場時のアニメーションが終わるまでマスク
        aFlrEnemyNext.IsFloorMasked = true;
        // Returning true makes _updateDeath skip the death animation, so the old object is
        // destroyed without delay.
        return true;
    }

    //========================================
    // イベント関数
    //========================================
    /// <summary>
    /// 初期化(Awake)
    /// </summary>
    protected override void Awake()
    {
        // Only the base setup runs here. Counters and the lock object are set up in Start.
        base.Awake();
    }

    /// <summary>
    /// 開始処理
    /// </summary>
    void Start()
    {
        // クラスの初期化
        this.m_damageCountPerAttack = 0;
        // The lock object is created here. Weak-point conversion relies on it being set before any
        // kill runs.
        this.m_lockObject = new object();
        this.m_satanWeakPointEmitCount = 0;
        this.m_damageCount = 0;
        this.m_toHeroDamageCountInCurrentTurn = 0;
        this.m_isReflectionThrow = false;
    }

    /// <summary>
    /// ランダムであるブロックをサタンの弱点に変更する
    /// </summary>
    /// <param name="aGridX"></param>
    /// <param name="aGridY"></param>
    /// <param name="aFlrHero"></param>
    void _changeBlockToSatanWeakPointRandom(int aGridX, int aGridY, AcDgFloorHero aFlrHero)
    {
        if (aFlrHero == null)
        {
            return;
        }
        // Selection and the increment happen under the same lock that the effect callback uses for
        // its decrement.
        lock (this.m_lockObject)
        {
            // フロアブロックリストを取得
            List<AcDgFloorBlock> aFlrBlockList = AcDgGridManager.GetFloorBlockList();
            // A floor with no blocks gets no weak point, and the count stays unchanged.
            if (LcUtility.IsNullOrEmptyList(aFlrBlockList))
            {
                return;
            }

            /// ヒーローがいるグリッドのブロックを削除
            aFlrBlockList = AcDgGridManager.RemoveMaskedFloorObject(aFlrHero.GridX, aFlrHero.GridY, aFlrBlockList);
            // The hero's own cell is excluded from the candidates.
            if (LcUtility.IsNullOrEmptyList(aFlrBlockList))
            {
                return;
            }

            // 既にダメージが入っているブロックは対象外
            aFlrBlockList = aFlrBlockList.Where(elm => elm.Damage <= 0).ToList();
            // それでも対象が居ない場合は何もしない
            if (LcUtility.IsNullOrEmptyList(aFlrBlockList))
            {
                // Blocks that already have damage pending are excluded, so a block about to break
                // is never chosen.
                return;
            }

            // 今回変更するブロックをランダムに選ぶ
            int aTargetIndex = Random.Range(0, aFlrBlockList.Count);
            // Each remaining block has an equal chance.
            var aFlrTargetBlock = aFlrBlockList[aTargetIndex];

            // 変更するブロックが出来たのでサタンの弱点変化開始をカウント
            this.m_satanWeakPointEmitCount++;

            // サタンの弱点ブロックに変更(Effect実装はここから)
            var aSourceCoord = AcDgGridManager.GridToCoord(aGridX, aGridY);
            // The effect travels from the dead monster's cell to the chosen block.
            var aTargetCoord = AcDgGridManager.GridToCoord(aFlrTargetBlock.GridX, aFlrTargetBlock.GridY);
            // The chosen block comes back as the callback argument. The actual conversion waits
            // until the effect finishes.
            AcDgEffect.InvokeEffectBlockToSatanWeakPointNavigation(
                aSourceCoord.x, aSourceCoord.y,
                aTargetCoord.x, aTargetCoord.y,
                1f, this._cbChangeBlockToSatanWeakPointRandom, aFlrTargetBlock);
        }
    }

    /// <summary>
    /// エフェクトからの変更コールバック
    /// </summary>
    /// <param name="aArg"></param>
    void _cbChangeBlockToSatanWeakPointRandom(object aArg)
    {
        // A block that is no longer an AcDgFloorBlock is not converted.
        var aFlrBlock = aArg as AcDgFloorBlock;
        if (aFlrBlock != null)
        {
            AcDgUtility.ChangeToSatanWeakPoint(aFlrBlock.GridX, aFlrBlock.GridY);
        }
        // The decrement runs even when no conversion happened, which keeps the count balanced with
        // the increment.
        lock (this.m_lockObject)
        {
            // 変更完了したのでサタンの弱点変化開始は終了
            this.m_satanWeakPointEmitCount--;
        }
    }

    /// <summary>
    /// 敵を倒した際に空白グリッドにドーナツを配置
    /// </summary>
    /// <param name="aGridX"></param>
    /// <param name="aGridY"></param>
    void _abilityOnAttackDonut(int aGridX, int aGridY)
    {
        // 発動しなければ配置しない
        if (!AcDgJob.OnAttackDonut())
        {
            // The ability rolls first. Without it nothing is placed.
            return;
        }
        // フロアグリッドを取得
        AcDgGrid aGrid = AcDgGridManager.GetGrid(aGridX, aGridY);
        if (aGrid == null)
        {
            return;
        }
        // ヒーローがいないときだけセットする（初期状態でHitCounter+1されているため）
        if (1 < aGrid.ObjectList.Count)
        {
            // Placement happens only when the grid holds at most one object.
            return;
        }
        // ドーナツを配置
        AcDgFloorItem aFlrDonut = AcDgDungeonGenerator.CreateFieldItem(200, aGridX, aGridY);
        // If creation fails, the ability effect is not played.
        if (aFlrDonut == null)
        {
            return;
        }
        // エフェクト表示
        AcDgJob.PlayAbilityEffect(EAbilityType.Type_190, aFlrDonut.transform);
    }

    /// <summary>
    /// 敵を倒した際に空白グリッドに時限爆弾を配置
    /// </summary>
    /// <param name="aGridX"></param>
    /// <param name="aGridY"></param>
    void _abilityOnAttackBomb(int aGridX, int aGridY, AcDgFloorHero aFlrHero)
    {
        // 発動しなければ配置しない
        if (!AcDgJob.OnAttackBomb())
        {
            // Same checks as the donut, for the hero's bomb ability.
            return;
        }
        // フロアグリッドを取得
        AcDgGrid aGrid = AcDgGridManager.GetGrid(aGridX, aGridY);
        if (aGrid == null)
        {
            return;
        }
        // ヒーローがいないときだけセットする（初期状態でHitCounter+1されているため）
        if (1 < aGrid.ObjectList.Count)
        {
            // Any other object on the grid blocks the bomb.
            return;
        }
        // 時限爆弾を配置
        AcDgFloorGimmick aFlrBomb = AcDgDungeonGenerator.CreateFieldGimmick(
            600u,
            aGridX,
            aGridY,
            AcDgDefine.ABIRITY_TO_BOMB_TURN_COUNT.ToString(),
            EDgDir.None,
            -1,
            false,
            EDgFloorObjectGeneratedBy.Hero);
        // The bomb is created as a hero-made gimmick with the ability's turn count.
        if (aFlrBomb == null)
        {
            return;
        }
        // エフェクト表示
        AcDgJob.PlayAbilityEffect(EAbilityType.Type_140, aFlrBomb.transform);
    }

    /// <summary>
    /// 反射処理
    /// </summary>
    /// <param name="aFlrHero">ヒーローオブジェクト</param>
    void _abilityReflectThrow(AcDgFloorHero aFlrHero, AcMasterDataMonsterRecord aAttackerMonsterRecord, bool aIsMonster)
    {
        // 反射(投擲)を使用するかどうか見る
        if (!m_isReflectionThrow)
        {
            // Without the flag the hero's damage is left unchanged.
            return;
        }
        // Cleared first, so one activation reflects exactly one hit.
        m_isReflectionThrow = false;

        // 炎を放つ
        if (aIsMonster)
        {
            // Fire is sent back toward the attacker's direction, carrying the hero's full incoming
            // damage as Hero damage.
            AcDgEffect.InvokeFireMonster(aFlrHero, aFlrHero.Damage, EDamagedBy.Hero, aFlrHero.ColoredName, _getAttackerDir(aFlrHero), 0f, aAttackerMonsterRecord, aFlrHero.ObjectId, aIsFixBlockStop: false);
        }
        else
        {
            AcDgEffect.InvokeFire(aFlrHero, aFlrHero.Damage, EDamagedBy.Hero, aFlrHero.ColoredName, _getAttackerDir(aFlrHero), 0f, aAttackerMonsterRecord, aFlrHero.ObjectId, aIsFixBlockStop: false);
        }
        // The hero takes nothing from a reflected hit. The later log and the per-turn count see
        // zero damage.
        aFlrHero.Damage = 0;

        // 文章を出す
        AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_200);
        
        // 音を出す
        AcDgSoundManager.PlaySe(ESe.se_hero_repel00);

        // ダメージカウントをはやく更新したいので
        this.m_damageCount++;
    }

    /// <summary>
    /// ヒーロー攻撃時のダメージ前処理
    /// </summary>
    void _startDamageProcessHero()
    {
        // 攻撃に必要なコンボファクターをリセット
        this.m_damageCountPerAttack = 0;

        // チェインを０に
        AcDgGuiChain.Reset();

        // ヒーローへのダメージ数カウンタリセット
        this.m_toHeroDamageCountInCurrentTurn = 0;
    }
}
