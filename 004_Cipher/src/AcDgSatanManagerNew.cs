/*
 * Loads, shows and drives the single boss model (the "Satan") in a dungeon battle. It tracks the
 * boss's life and picks the action pattern record for the current life band. It plays that band's
 * animations, sound effects and effect controllers. Each public static member checks that the
 * singleton instance exists, forwards to a private instance method, and returns a neutral default
 * when there is no instance. Setup must run first: it stores the monster and Satan records, sets
 * life, fills the status GUI, then starts the asynchronous prefab load. The animation link, effect
 * controllers and settings are assigned only when that load succeeds, so animation calls depend on
 * it having finished.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// Singleton component whose static API is guarded by IsValid, so callers may call any static
/// member even when no instance exists in the scene.
/// </summary>
public class AcDgSatanManagerNew : Singleton<AcDgSatanManagerNew>
{
    /// <summary>
    /// Progress of the prefab load: _createSatan sets LOADING, the load coroutine sets COMPLETE or
    /// ERROR, and _clear returns it to NONE.
    /// </summary>
    enum ELoadState
    {
        NONE,
        LOADING,
        COMPLETE,
        ERROR,
    }

    [SerializeField] private Transform m_tfContainer = null;                // サタンたちを入れる親のTransform.
    [SerializeField] private GameObject[] m_invisbleGameObjectList = null;  // サタンが消えた時に表示するものたち.

    /// <summary>
    /// Supplies PatternList, the life-band patterns that all animation and attack lookups read;
    /// taken from the dungeon info in _setup and reset by _clear.
    /// </summary>
    private AcMasterDataSatanRecord m_satanRecordLink = null;
    /// <summary>
    /// Source of the boss name, info text, HP and prefab name; the name getters read it directly,
    /// so they need a successful _setup first.
    /// </summary>
    private AcMasterDataMonsterRecord m_monsterRecordLink = null;
    /// <summary>
    /// Clone of the loaded prefab, created in the asset bundle callback and destroyed by _clear;
    /// visibility and position calls act on it.
    /// </summary>
    private GameObject m_goSatan = null;
    /// <summary>
    /// Animation component found under the clone; _playAnimation uses it to start clips and to read
    /// their length.
    /// </summary>
    private Animation m_animationLink = null;
    /// <summary>
    /// The components below are fetched from the clone after a successful load and stay null if the
    /// prefab lacks them.
    /// </summary>
    private AcDgSatanAttackAnimationInfo m_attackAnimationInfo = null;
    private AcDgSatanDamageBlink m_damageBlink = null;
    private AcDgSatanModelEffectController m_modelEffectController = null;               // サタン本体のモデルのエフェクトコントローラ.
    private AcDgSatanEnvironmentEffectController m_environmentEffectController = null;   // おまけのエフェクトのエフェクトコントローラ.
    private AcDgSatanCommonSetting m_commonSetting = null;
    private AcDgSatanModelMaterial m_modelMaterial = null;

    /// <summary>
    /// Read by IsLoading and IsLoadComplete so callers can poll the coroutine's progress.
    /// </summary>
    private ELoadState m_loadState = ELoadState.NONE;

    /// <summary>
    /// Current life is divided by m_maxLife to get the life ratio that selects the pattern band in
    /// _getLifeAreaIndex.
    /// </summary>
    private int m_currentLife = 0;
    private int m_maxLife = 0;

    private Dictionary<uint, string> m_animationList = null;    // アニメーションファイルIDから、実際に再生するアニメーション名を取得するためのリスト.

    /// <summary>
    /// Member setup happens in _construct, called from Awake, not in this constructor.
    /// </summary>
    public AcDgSatanManagerNew() : base()
    {
    }

    #region Static.

    /// <summary>
    /// Returns ERR_NOT_INSTANCED through ReturnError when there is no instance; otherwise it
    /// returns SUCCESS at once, and the real load result arrives later through aCallback.
    /// </summary>
    public static EResultCodeGame CreateSatan(string aPrefabName, System.Action<EResultCodeGame> aCallback)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
        }

        return Instance._createSatan(aPrefabName, aCallback);
    }

    /// <summary>
    /// Does nothing without an instance; otherwise it destroys the model and resets load state via
    /// _clear.
    /// </summary>
    public static void Clear()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }
        Instance._clear();
    }

    /// <summary>
    /// Both load-state queries return false when no instance exists, so a caller cannot tell a
    /// missing manager from an unstarted load.
    /// </summary>
    public static bool IsLoading()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return false;
        }
        return Instance.m_loadState == ELoadState.LOADING;
    }

    public static bool IsLoadComplete()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return false;
        }
        return Instance.m_loadState == ELoadState.COMPLETE;
    }

    /// <summary>
    /// Entry point for a battle: fills records and life, then starts loading the boss prefab.
    /// </summary>
    public static void Setup(AcMasterDataDungeonMidBossRecord aBossRecord, AcDgGeneratedDungeonInfo aDungeonInfo)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }

        Instance._setup(aBossRecord, aDungeonInfo);
    }

    public static int GetCurrentLife()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0;
        }
        return Instance.m_currentLife;
    }

    /// <summary>
    /// Stores the value as given and pushes it to the status GUI; clamping is done by ApplyDamage,
    /// not here.
    /// </summary>
    public static void SetCurrentLife(int aLife)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }

        Instance.m_currentLife = aLife;

        AcDgGuiSatanStatus.UpdateLife(aLife);
    }

    public static int GetMaxLife()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0;
        }

        return Instance.m_maxLife;
    }

    /// <summary>
    /// Lowers life by the damage and clamps at zero, e.g. life 30 with damage 50 gives 0, not -20;
    /// the turn class is then told the raw damage amount, not the clamped change.
    /// </summary>
    public static void ApplyDamage(int aDamage)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }

        SetCurrentLife(
            LcUtility.ClampValue((Instance.m_currentLife - aDamage), 0, int.MaxValue)
            );

        AcDgTurnSatanNew.EmitDamage(aDamage);
    }

    public static string GetSatanName()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return string.Empty;
        }
        return Instance.m_monsterRecordLink.MonsterName;
    }

    /// <summary>
    /// Wraps the monster name in a bracketed hex colour tag and the "[-]" closing tag, for UI text
    /// that reads such markup.
    /// </summary>
    public static string GetColoredSatanName()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return string.Empty;
        }

        return ("[FFFF00]" + Instance.m_monsterRecordLink.MonsterName + "[-]");
    }

    /// <summary>
    /// Returns the monster record's Info field, not a separate nickname field.
    /// </summary>
    public static string GetSatanNickname()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return string.Empty;
        }

        return Instance.m_monsterRecordLink.Info;
    }

    /// <summary>
    /// ダメージ演出で使用する予定.
    /// </summary>
    public static void EmitDamage()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }
    }

    /// <summary>
    /// Returns false outside a Satan battle whatever the life value; inside one, any life at or
    /// below zero counts as killed.
    /// </summary>
    public static bool IsKilled()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return false;
        }

        if (!AcDgInfoManager.IsSatanBattle())
        {
            return false;
        }

        return Instance.m_currentLife <= 0;
    }

    /// <summary>
    /// Returns 0 without an instance, which is also the first band's index.
    /// </summary>
    public static int GetLifeAreaIndex()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0;
        }

        return Instance._getLifeAreaIndex();
    }

    /// <summary>
    /// With no instance this returns true, so callers treat a missing manager as already in the
    /// last band.
    /// </summary>
    public static bool IsLastLifeAreaIndex(int aLifeAreaIndex)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return true;
        }
        return Instance._isLastLifeAreaIndex(aLifeAreaIndex);
    }

    /// <summary>
    /// アクションに行動不能が含まれるかどうかを判定する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <returns></returns>
    public static bool IsDizzy(int aLifeAreaIndex)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return false;
        }
        return Instance._isDizzy(aLifeAreaIndex);
    }

    /// <summary>
    /// The play methods return the started clip's length in seconds, or 0 when the band has no
    /// matching action or the name resolves empty.
    /// </summary>
    public static float PlayStartAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0f;
        }

        return Instance._playStartAnimation(aLifeAreaIndex, aCrossFadeTime);
    }

    public static float PlayDeathAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0f;
        }

        return Instance._playDeathAnimation(aLifeAreaIndex, aCrossFadeTime);
    }

    /// <summary>
    /// Unlike the others this returns an integer parsed from the wait action's Param00, not a clip
    /// length.
    /// </summary>
    public static int PlayWaitAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0;
        }

        return Instance._playWaitAnimation(aLifeAreaIndex, aCrossFadeTime);
    }

    /// <summary>
    /// aIsRight selects the first motion of the grouped action and false selects the second;
    /// aGroupId pairs this with the attack group chosen earlier.
    /// </summary>
    public static float PlayWarningAnimation(int aLifeAreaIndex, bool aIsRight, uint aGroupId, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0f;
        }

        return Instance._playWarningAnimation(aLifeAreaIndex, aIsRight, aGroupId, aCrossFadeTime);
    }

    public static float PlayWarningLoopAnimation(int aLifeAreaIndex, bool aIsRight, uint aGroupId, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0f;
        }
        return Instance._playWarningLoopAnimation(aLifeAreaIndex, aIsRight, aGroupId, aCrossFadeTime);
    }

    public static float PlayAttackAnimation(int aLifeAreaIndex, bool aIsRight, uint aGroupId, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0f;
        }

        return Instance._playAttackAnimation(aLifeAreaIndex, aIsRight, aGroupId, aCrossFadeTime);
    }

    /// <summary>
    /// 盾みたいなやつのアニメーションを再生する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <returns></returns>
    public static float PlayAddBlockAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0f;
        }

        return Instance._playAddBlockAnimation(aLifeAreaIndex, aCrossFadeTime);
    }

    /// <summary>
    /// ダメージ1以上の時にのみ使用すること.
    /// ダメージの有無は使う側が判定して、このメソッドを呼んで良いかを決める.
    /// サタンの演出をダメージの有無で分けるのはこちらで判定できないから.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <param name="aDamage"></param>
    /// <returns></returns>
    public static float PlayDamageAnimation(int aLifeAreaIndex, int aDamage, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0f;
        }

        return Instance._playDamageAnimation(aLifeAreaIndex, aDamage, aCrossFadeTime);
    }
    
    /// <summary>
    /// Returns the dizzy action record itself so the caller can read its parameters; null when the
    /// band has no such action.
    /// </summary>
    public static AcMasterDataSatanRecordPatternAction PlayDizzyAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return null;
        }
        return Instance._playDizzyAnimation(aLifeAreaIndex, aCrossFadeTime);
    }

    /// <summary>
    /// Activates or deactivates the model clone; the model is assigned only after a successful
    /// load.
    /// </summary>
    public static void SetIsVisible(bool aIsVisible)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }

        Instance.m_goSatan.SetActive(aIsVisible);
    }

    /// <summary>
    /// Passing -1 makes _getAttackGroup pick a random attack action of the band.
    /// </summary>
    public static AcDgSatanAttackGroup GetAttackGroupRandom(int aLifeAreaIndex)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return null;
        }

        return Instance._getAttackGroup(aLifeAreaIndex, -1);
    }

    /// <summary>
    /// aAttackGroupIndex indexes the band's attack actions in ActionList order, not a GroupId.
    /// </summary>
    public static AcDgSatanAttackGroup GetAttackGroupDirect(int aLifeAreaIndex, int aAttackGroupIndex)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return null;
        }

        return Instance._getAttackGroup(aLifeAreaIndex, aAttackGroupIndex);
    }

    /// <summary>
    /// 予告演出の最終待機ターン数を取得する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    public static int GetWarningWaitTurnCount(int aLifeAreaIndex, uint aGroupId)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0;
        }
        return Instance._getWarningWaitTurnCount(aLifeAreaIndex, aGroupId);
    }

    public static AcMasterDataMonsterRecord GetMonsterRecord()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return null;
        }

        return Instance.m_monsterRecordLink;
    }

    /// <summary>
    /// Toggles the objects shown while the boss is absent; _clear switches them back on.
    /// </summary>
    public static void SetInvisibleTargetActive(bool aIsActive)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }
        LcUtility.SetGameObjectActiveArray(aIsActive, Instance.m_invisbleGameObjectList);
    }

    /// <summary>
    /// Sets the model's local position in one step, with no tween.
    /// </summary>
    public static void SetPositionImmediate(Vector3 aPos)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }

        Instance._setPositionImmediate(aPos);
    }

    /// <summary>
    /// Tweens the model toward aPos over aTime seconds; see _moveToPosition.
    /// </summary>
    public static void MoveToPosition(Vector3 aPos, float aTime)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }

        Instance._moveToPosition(aPos, aTime);
    }

    /// <summary>
    /// サタンが居座っている位置ごとの開始ライフ割合のリストを取得する.
    /// つまり、座っている位置の境目を「何％？」で返してくれるやつ.
    /// </summary>
    /// <returns></returns>
    public static float[] GetLifeAreaBorderRatioList()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return null;
        }

        return Instance._getLifeAreaBorderRatioList();
    }

    /// <summary>
    /// サタンのアニメーション名を取得する.
    /// </summary>
    /// <param name="aAnimationFileId"></param>
    /// <returns></returns>
    public static string GetAnimationName(uint aAnimationFileId)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return string.Empty;
        }
        return Instance._getAnimationName(aAnimationFileId);
    }

    /// <summary>
    /// Delegates to the AcDgSatanAttackAnimationInfo found on the prefab root, so a loaded model
    /// with that component is required.
    /// </summary>
    public static AcDgSatanAttackAnimationInfoParam GetAttackAnimationInfoParam(string aAnimationName)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return null;
        }
        return Instance.m_attackAnimationInfo.GetAttackAnimationInfoParam(aAnimationName);
    }

    public static void PlayDamageBlink()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }
        Instance.m_damageBlink.Play();
    }

    /// <summary>
    /// サタン本体のモデルのエフェクトを再生する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    public static void PlayModelEffect(string aAnimationName, int aLifeAreaIndex)
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return;
        }
        Instance.m_modelEffectController.Play(aAnimationName, aLifeAreaIndex);
    }

    #region サタンの共通設定.

    /// <summary>
    /// Falls back to 0.5 seconds when there is no instance or the prefab has no common setting
    /// component.
    /// </summary>
    public static float GetCrossFadeTime()
    {
        // デフォルトは0.5で返す.
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0.5f;
        }

        if (Instance.m_commonSetting == null)
        {
            return 0.5f;
        }

        return Instance.m_commonSetting.SatanCommonSettingInfo.CrossFadeTime;
    }

    /// <summary>
    /// The fallback here is 0, which makes _playAnimation use Play instead of CrossFade, so the
    /// damage clip starts at once.
    /// </summary>
    public static float GetCrossFadeTimeDamage()
    {
        if (!Singleton<AcDgSatanManagerNew>.IsValid)
        {
            return 0f;
        }

        if (Instance.m_commonSetting == null)
        {
            return 0f;
        }

        return Instance.m_commonSetting.SatanCommonSettingInfo.CrossFadeTimeDamage;
    }

    #endregion

    #endregion
    
    /// <summary>
    /// Awake resets all members through _construct after the singleton base has registered the
    /// instance.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        _construct();   // メンバーの初期化は全部ここでやる.
    }

    /// <summary>
    /// Creates the animation-name cache here; _clear and _getAnimationName rely on it never being
    /// null afterwards.
    /// </summary>
    private void _construct()
    {
        m_damageBlink = null;
        m_satanRecordLink = null;
        m_monsterRecordLink = null;
        m_goSatan = null;
        m_animationLink = null;
        m_attackAnimationInfo = null;
        m_damageBlink = null;
        m_modelEffectController = null;
        m_environmentEffectController = null;
        m_commonSetting = null;
        m_modelMaterial = null;

        m_loadState = ELoadState.NONE;

        m_currentLife = 0;
        m_maxLife = 0;

        m_animationList = new Dictionary<uint, string>();
    }

    private void _clear()
    {
        m_satanRecordLink = null;

        m_loadState = ELoadState.NONE;

        m_animationList.Clear();
        if (m_goSatan != null)
        {
            Destroy(m_goSatan);
        }

        SetInvisibleTargetActive(true);
    }

    /// <summary>
    /// Returns silently, changing nothing, when any input or the dungeon's Satan record is null; a
    /// missing monster record also clears the dungeon's mid-boss before returning.
    /// </summary>
    private void _setup(AcMasterDataDungeonMidBossRecord aBossRecord, AcDgGeneratedDungeonInfo aDungeonInfo)
    {
        if (aBossRecord == null)
        {
            return;
        }
        if (aDungeonInfo == null)
        {
            return;
        }
        if (aDungeonInfo.SatanRecordLink == null)
        {
            return;
        }

        AcMasterDataMonsterRecord _monsterRecord = AcMasterDataMonster.GetMonsterData(aBossRecord.MonsterId);
        if (_monsterRecord == null)
        {
            aDungeonInfo.SetMidBoss(null);
            return;
        }

        m_monsterRecordLink = _monsterRecord;
        m_satanRecordLink = aDungeonInfo.SatanRecordLink;

        // Both current and max life start at the monster's HP, so the life ratio begins at 1.
        m_currentLife = (int)_monsterRecord.Hp;
        m_maxLife = (int)_monsterRecord.Hp;

        AcDgGuiSatanStatus.SetInfo(m_monsterRecordLink.MonsterName, (int)m_monsterRecordLink.Hp, (int)m_monsterRecordLink.Hp);
        // The GUI separators mark only bands whose first action is the dizzy action, not every
        // band border.
        AcDgGuiSatanStatus.SetLifeAreaBorderSeparater(_getDizzyLifeAreaBorderRatioList());

        // Called with a null callback, so the load outcome is visible only through the load state
        // queries.
        CreateSatan(_monsterRecord.PrefabName, null);
    }

    /// <summary>
    /// サタンの行動パターンリストの現在のインデックスを取得する.
    /// </summary>
    /// <returns></returns>
    private int _getLifeAreaIndex()
    {
        float _lifeRatio = ((float)m_currentLife / (float)m_maxLife);

        for (int i = m_satanRecordLink.PatternList.Count - 1; 0 <= i; i--)
        {
            AcMasterDataSatanRecordPattern _patternRecord = m_satanRecordLink.PatternList[i];
            if (_lifeRatio <= _patternRecord.StartLifeRatio)
            {
                return i;
            }
        }

        return m_satanRecordLink.PatternList.Count - 1;
    }

    /// <summary>
    /// インデックスがリストの最後の要素を指しているかどうか.
    /// まだやられてないのにインデックスは最後の要素を指している、なんて場合はやられた時の処理が行えないので、
    /// この条件を追加する.
    /// 仕様が曖昧なのは、この条件を入れて良いかどうかの確認がとれなかったから.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <returns></returns>
    private bool _isLastLifeAreaIndex(int aLifeAreaIndex)
    {
        return ((m_satanRecordLink.PatternList.Count - 1) <= aLifeAreaIndex);
    }

    /// <summary>
    /// アクションに行動不能が含まれるかどうかを判定する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <returns></returns>
    private bool _isDizzy(int aLifeAreaIndex)
    {
        AcMasterDataSatanRecordPattern _patternRecord = _getPatternRecord(aLifeAreaIndex);
        if (_patternRecord == null)
        {
            return false;
        }

        // アクションリストの行動_Idが「800（行動不能）」のものが存在するか.
        return _patternRecord.ActionList.Any(elm => (elm.ActionId == 800));
    }

    /// <summary>
    /// These wrappers each pass one action ID with random choice off, so the first matching action
    /// in ActionList order is always used.
    /// </summary>
    private float _playStartAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        return _playAnimationNormal(aLifeAreaIndex, false, aCrossFadeTime, 100);    // 100 == 登場
    }

    private float _playDeathAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        return _playAnimationNormal(aLifeAreaIndex, false, aCrossFadeTime, 700);    // 700 == 死亡
    }

    private int _playWaitAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        return _playAnimationWait(aLifeAreaIndex, false, aCrossFadeTime, 200);      // 200 == 待機
    }

    private float _playAddBlockAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        return _playAnimationNormal(aLifeAreaIndex, false, aCrossFadeTime, 600);    // 600 == 盾を召喚する感じのやつ
    }

    /// <summary>
    /// Only exactly zero damage is skipped; among the band's damage actions one is picked at random
    /// and its first motion is played.
    /// </summary>
    private float _playDamageAnimation(int aLifeAreaIndex, int aDamage, float aCrossFadeTime)
    {
        // ダメージが0ならなし.
        if (aDamage == 0)
        {
            return 0f;
        }

        AcMasterDataSatanRecordPatternAction[] _actionRecordArray = _getActionRecordList(aLifeAreaIndex, 500);    // 500 = ダメージ
        if (_actionRecordArray.IsNullOrEmptyArray())
        {
            return 0f;
        }

        // Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
        // Length - 1.
        AcMasterDataSatanRecordPatternAction _actionRecord = _actionRecordArray[UnityEngine.Random.Range(0, _actionRecordArray.Length)];
        _playSe(_actionRecord);
        return _playAnimation(aLifeAreaIndex, _getAnimationName(_actionRecord.MotionIdList[0]), aCrossFadeTime);
    }

    private AcMasterDataSatanRecordPatternAction _playDizzyAnimation(int aLifeAreaIndex, float aCrossFadeTime)
    {
        return _playAnimationReturnActionRecord(aLifeAreaIndex, false, aCrossFadeTime, 800); // 800 = 行動不能
    }

    private float _playWarningAnimation(int aLifeAreaIndex, bool aIsRight, uint aGroupId, float aCrossFadeTime)
    {
        return _playAnimationGroup(aLifeAreaIndex, aIsRight, aGroupId, aCrossFadeTime, 400, 300);    // 400 == 予告_予, 300 == 予告
    }

    private float _playWarningLoopAnimation(int aLifeAreaIndex, bool aIsRight, uint aGroupId, float aCrossFadeTime)
    {
        return _playAnimationGroup(aLifeAreaIndex, aIsRight, aGroupId, aCrossFadeTime, 410, 310);    // 410 == 予告 予 ループ, 310 == 予告ループ
    }

    private float _playAttackAnimation(int aLifeAreaIndex, bool aIsRight, uint aGroupId, float aCrossFadeTime)
    {
        return _playAnimationGroup(aLifeAreaIndex, aIsRight, aGroupId, aCrossFadeTime, 420, 320);    // 420 == 攻撃_1, 320 == 攻撃
    }

    /// <summary>
    /// 行動個別の演出を再生する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <param name="aIsRandIndex">aMovionIdList引数が複数個渡されたものだった場合、ランダムでアニメーションを出す場合にのみ使用する.</param>
    /// <param name="aCrossFadeTime"></param>
    /// <param name="aMotionIdList"></param>
    /// <returns>アニメーションの長さ</returns>
    private float _playAnimationNormal(int aLifeAreaIndex, bool aIsRandIndex, float aCrossFadeTime, params uint[] aMotionIdList)
    {
        AcMasterDataSatanRecordPatternAction[] _actionRecordArray = _getActionRecordList(aLifeAreaIndex, aMotionIdList);
        if (_actionRecordArray.IsNullOrEmptyArray())
        {
            return 0f;
        }

        AcMasterDataSatanRecordPatternAction _actionRecord = _actionRecordArray[0];
        if (aIsRandIndex)
        {
            _actionRecord = _actionRecordArray[UnityEngine.Random.Range(0, _actionRecordArray.Length)];
        }

        _playSe(_actionRecord);

        return _playAnimation(aLifeAreaIndex, _getAnimationName(_actionRecord.MotionIdList[0]), aCrossFadeTime);
    }

    /// <summary>
    /// Plays like _playAnimationNormal but returns Param00 parsed as an integer; int.Parse throws
    /// if that text is not a number.
    /// </summary>
    private int _playAnimationWait(int aLifeAreaIndex, bool aIsRandIndex, float aCrossFadeTime, params uint[] aMotionIdList)
    {
        AcMasterDataSatanRecordPatternAction[] _actionRecordArray = _getActionRecordList(aLifeAreaIndex, aMotionIdList);
        if (_actionRecordArray.IsNullOrEmptyArray())
        {
            return 0;
        }

        AcMasterDataSatanRecordPatternAction _actionRecord = _actionRecordArray[0];
        if (aIsRandIndex)
        {
            _actionRecord = _actionRecordArray[UnityEngine.Random.Range(0, _actionRecordArray.Length)];
        }

        _playSe(_actionRecord);

        _playAnimation(aLifeAreaIndex, _getAnimationName(_actionRecord.MotionIdList[0]), aCrossFadeTime);

        return int.Parse(_actionRecord.Param00);
    }

    /// <summary>
    /// 共通のgroupIdを持っている行動個別をペアで演出をする場合に利用する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <param name="aGroupId"></param>
    /// <param name="aCrossFadeTime"></param>
    /// <param name="aMotionIdList"></param>
    /// <returns></returns>
    private float _playAnimationGroup(int aLifeAreaIndex, bool aIsRight, uint aGroupId, float aCrossFadeTime, params uint[] aMotionIdList)
    {
        AcMasterDataSatanRecordPatternAction[] _actionRecordArray = _getActionRecordList(aLifeAreaIndex, aMotionIdList);
        if (_actionRecordArray.IsNullOrEmptyArray())
        {
            return 0f;
        }

        AcMasterDataSatanRecordPatternAction _actionRecord = _actionRecordArray.FirstOrDefault(elm => elm.GroupId == aGroupId);
        if (_actionRecord == null)
        {
            return 0f;
        }

        // Right maps to motion 0 and left to motion 1; the clamp keeps single-motion records on
        // index 0, e.g. count 1 and left gives clamp(1, 0, 0) = 0.
        int _index = aIsRight ? 0 : 1;
        _index = LcUtility.ClampValue(_index, 0, _actionRecord.MotionIdList.Count - 1);

        _playSe(_actionRecord);

        return _playAnimation(aLifeAreaIndex, _getAnimationName(_actionRecord.MotionIdList[_index]), aCrossFadeTime);
    }

    /// <summary>
    /// アニメーションファイル以外の情報が欲しい場合にのみ使用する.
    /// 「行動不能かどうか」など.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <param name="aIsRandIndex"></param>
    /// <param name="aMotionIdList"></param>
    /// <returns></returns>
    private AcMasterDataSatanRecordPatternAction _playAnimationReturnActionRecord(int aLifeAreaIndex, bool aIsRandIndex, float aCrossFadeTime, params uint[] aMotionIdList)
    {
        AcMasterDataSatanRecordPatternAction[] _actionRecordArray = _getActionRecordList(aLifeAreaIndex, aMotionIdList);
        if (_actionRecordArray.IsNullOrEmptyArray())
        {
            return null;
        }

        AcMasterDataSatanRecordPatternAction _actionRecord = _actionRecordArray[0];
        if (aIsRandIndex)
        {
            _actionRecord = _actionRecordArray[UnityEngine.Random.Range(0, _actionRecordArray.Length)];
        }

        _playAnimation(aLifeAreaIndex, _getAnimationName(_actionRecord.MotionIdList[0]), aCrossFadeTime);

        _playSe(_actionRecord);

        return _actionRecord;
    }

    /// <summary>
    /// Effect controllers are keyed by animation name and band index and are triggered even when
    /// the name is empty and no clip plays.
    /// </summary>
    private float _playAnimation(int aLifeAreaIndex, string aAnimationName, float aFadeTime)
    {
        if (m_modelEffectController != null)
        {
            m_modelEffectController.Play(aAnimationName, aLifeAreaIndex);
        }
        if (m_environmentEffectController != null)
        {
            m_environmentEffectController.Play(aAnimationName, aLifeAreaIndex);
        }

        return _playAnimation(aAnimationName, aFadeTime);
    }

    /// <summary>
    /// A positive fade time blends from the current clip with CrossFade; zero or less switches with
    /// Play. The returned length comes from the clip's AnimationState.
    /// </summary>
    private float _playAnimation(string aAnimationName, float aFadeTime)
    {
        if (string.IsNullOrEmpty(aAnimationName))
        {
            return 0f;
        }

        if (0f < aFadeTime)
        {
            m_animationLink.CrossFade(aAnimationName, aFadeTime);
        }
        else
        {
            m_animationLink.Play(aAnimationName);
        }

        return m_animationLink[aAnimationName].length;
    }

    /// <summary>
    /// The sound effect and the voice each play only when their file ID is non-zero, with their own
    /// delay from the action record.
    /// </summary>
    private void _playSe(AcMasterDataSatanRecordPatternAction aAction)
    {
        if (aAction == null)
        {
            return;
        }

        if (aAction.EmitSeId != 0)
        {
            AcDgSoundManager.PlaySe(
                AcMasterDataFileId.GetFileName(aAction.EmitSeId),
                aAction.EmitSeDelay,
                0f
                );
        }

        if (aAction.VoiceId != 0)
        {
            AcDgSoundManager.PlaySe(
                AcMasterDataFileId.GetFileName(aAction.VoiceId),
                aAction.VoiceDelay,
                0f
                );
        }
    }

    /// <summary>
    /// 現在のライフ状態から、使用する行動パターンリストを引っ張ってきて、条件で絞って要素を返す.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <param name="aMotionIdList"></param>
    /// <returns></returns>
    private AcMasterDataSatanRecordPatternAction[] _getActionRecordList(int aLifeAreaIndex, params uint[] aMotionIdList)
    {
        AcMasterDataSatanRecordPattern _patternRecord = _getPatternRecord(aLifeAreaIndex);
        if (_patternRecord == null)
        {
            return null;
        }

        return _patternRecord.ActionList.Where(elm => aMotionIdList.Contains(elm.ActionId)).ToArray();
    }

    /// <summary>
    /// Null when no Satan record is set, its pattern list is empty, or the index fails the IsRange
    /// check against 0 and Count - 1.
    /// </summary>
    private AcMasterDataSatanRecordPattern _getPatternRecord(int aLifeAreaIndex)
    {
        if (m_satanRecordLink == null)
        {
            return null;
        }

        if (m_satanRecordLink.PatternList.IsNullOrEmptyList())
        {
            return null;
        }

        if (!aLifeAreaIndex.IsRange(0, m_satanRecordLink.PatternList.Count - 1))
        {
            return null;
        }

        return m_satanRecordLink.PatternList[aLifeAreaIndex];
    }

    /// <summary>
    /// アニメーションファイルIDと結びつけられているアニメーション名を取得する.
    /// </summary>
    /// <param name="aAnimationFileId"></param>
    /// <returns></returns>
    private string _getAnimationName(uint aAnimationFileId)
    {
        if (m_animationList.ContainsKey(aAnimationFileId))
        {
            return m_animationList[aAnimationFileId];
        }

        string _name = AcMasterDataFileId.GetFileName(aAnimationFileId);
        if (string.IsNullOrEmpty(_name))
        {
            return string.Empty;
        }
        m_animationList.Add(aAnimationFileId, _name);
        return _name;
    }

    /// <summary>
    /// 攻撃演出のペアを取得する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <returns></returns>
    private AcDgSatanAttackGroup _getAttackGroup(int aLifeAreaIndex, int aAttackGoupIndex)
    {
        AcMasterDataSatanRecordPattern _patternRecord = _getPatternRecord(aLifeAreaIndex);
        if (_patternRecord == null)
        {
            return null;
        }

        AcMasterDataSatanRecordPatternAction[] _actionRecordList = _patternRecord.ActionList.Where(elm =>
            _isActionId(elm.ActionId, 420, 320)
            ).ToArray();    // 「攻撃」系の行動_Id.

        if (_actionRecordList.IsNullOrEmptyArray())
        {
            return null;
        }

        int _index = aAttackGoupIndex;
        if (_index < 0)
        {
            _index = UnityEngine.Random.Range(0, _actionRecordList.Length);
        }
        uint _groupId = _actionRecordList[_index].GroupId;

        AcMasterDataSatanRecordPatternAction[] _actionRecordListInGroup = _patternRecord.ActionList.Where(elm => elm.GroupId == _groupId).ToArray();
        AcDgSatanAttackGroup _attackGroup = new AcDgSatanAttackGroup(
            aLifeAreaIndex,
            _groupId,
            _index,
            _actionRecordListInGroup.FirstOrDefault(elm => _isActionId(elm.ActionId, 400, 300)), // 400: 予告 予, 300: 予告.
            _actionRecordListInGroup.FirstOrDefault(elm => _isActionId(elm.ActionId, 410, 310)), // 410: 予告 予 ループ, 310: 予告 ループ.
            _actionRecordListInGroup.FirstOrDefault(elm => _isActionId(elm.ActionId, 420, 320))  // 420: 攻撃 １, 320: 攻撃.
            );

        return _attackGroup;
    }

    /// <summary>
    /// False for an empty ID list; otherwise a plain membership test.
    /// </summary>
    private bool _isActionId(uint aActionId, params uint[] aActionIdList)
    {
        if (aActionIdList.IsNullOrEmptyArray())
        {
            return false;
        }
        return aActionIdList.Contains(aActionId);
    }

    /// <summary>
    /// Same group matching as _playAnimationGroup, without playing anything.
    /// </summary>
    private AcMasterDataSatanRecordPatternAction _getActionRecordByActionGroupId(int aLifeAreaIndex, uint aGroupId, params uint[] aActionIdList)
    {
        AcMasterDataSatanRecordPatternAction[] _actionRecordArray = _getActionRecordList(aLifeAreaIndex, aActionIdList);
        if (_actionRecordArray.IsNullOrEmptyArray())
        {
            return null;
        }

        return _actionRecordArray.FirstOrDefault(elm => elm.GroupId == aGroupId);
    }

    /// <summary>
    /// 予告演出の最終待機ターン数を取得する.
    /// </summary>
    /// <param name="aLifeAreaIndex"></param>
    /// <returns></returns>
    private int _getWarningWaitTurnCount(int aLifeAreaIndex, uint aGroupId)
    {
        AcMasterDataSatanRecordPatternAction _actionRecord = _getActionRecordByActionGroupId(aLifeAreaIndex, aGroupId, 410, 310);    // 410: 予告 予 ループ, 310: 予告 ループ.
        if (_actionRecord == null)
        {
            return 0;
        }

        return int.Parse(_actionRecord.Param02);
    }

    private void _setPositionImmediate(Vector3 aPos)
    {
        m_goSatan.transform.localPosition = aPos;
    }

    /// <summary>
    /// サタンを移動させる.
    /// 目的座標、移動にかかる時間を指定できる.
    /// 主に演出で利用する予定.
    /// </summary>
    /// <param name="aPos">目的座標.</param>
    /// <param name="aTime">移動にかかる時間.</param>
    private void _moveToPosition(Vector3 aPos, float aTime)
    {
        iTween.MoveTo(
            m_goSatan,
            iTween.Hash(
                "x", aPos.x,
                "y", aPos.y,
                "easetype", iTween.EaseType.easeOutQuint,
                "time", aTime
            ));
    }

    private float[] _getLifeAreaBorderRatioList()
    {
        if (m_satanRecordLink == null)
        {
            return null;
        }

        List<float> _list = new List<float>();
        foreach (var _patternRecord in m_satanRecordLink.PatternList)
        {
            _list.Add(_patternRecord.StartLifeRatio);
        }

        if (_list.Count <= 0)
        {
            return null;
        }

        return _list.ToArray();
    }

    /// <summary>
    /// Keeps only patterns whose first action has ID 800, whereas _isDizzy looks at every action;
    /// returns null when no pattern qualifies.
    /// </summary>
    private float[] _getDizzyLifeAreaBorderRatioList()
    {
        if (m_satanRecordLink == null)
        {
            return null;
        }

        List<float> _list = new List<float>();
        foreach (var _patternRecord in m_satanRecordLink.PatternList)
        {
            if (_patternRecord.ActionList == null || _patternRecord.ActionList.Count <= 0)
            {
                continue;
            }

            if (_patternRecord.ActionList[0].ActionId != 800)
            {
                continue;
            }

            _list.Add(_patternRecord.StartLifeRatio);
        }

        if (_list.Count <= 0)
        {
            return null;
        }

        return _list.ToArray();
    }

    /// <summary>
    /// Marks the state LOADING before starting the coroutine and returns SUCCESS before any loading
    /// has happened.
    /// </summary>
    private EResultCodeGame _createSatan(string aPrefabName, System.Action<EResultCodeGame> aCallback)
    {
        m_loadState = ELoadState.LOADING;

        StartCoroutine(_crtnLoadResourceAsync(aPrefabName, aCallback));

        return EResultCodeGame.SUCCESS;
    }

    /// <summary>
    /// Shows the activity indicator, requests the prefab from the asset bundle loader and polls
    /// each frame until its callback fires. On failure it sets ERROR and reports
    /// ERR_ST_LOAD_PREFAB. On success it collects components, swaps materials, parents the clone,
    /// calls back, and only then resets position, hides the model and sets COMPLETE.
    /// </summary>
    private IEnumerator _crtnLoadResourceAsync(string aPrefabName, System.Action<EResultCodeGame> aCallback)
    {
        // Waits one frame before doing any work, so the first load step never runs inside the call
        // to _createSatan.
        yield return 0;

        AcIndicatorBase<AcActivityIndicator>.Begin();

        bool isLoaded = false;
        bool isError = false;

        // The asset path is a directory text from master data followed by the prefab name.
        LcAssetBundleLoader.Instance.Load(
		    AcMasterDataText.GetText(EResourcePathKey.PATH_D_DG_SATAN.ToString()) + aPrefabName,
            (aObject) =>
            {
                // A null asset or one that is not a GameObject counts as an error; isLoaded is set
                // either way so the polling loop ends.
                if (aObject != null)
                {
                    GameObject _go = aObject as GameObject;
                    if (_go != null)
                    {
                        m_goSatan = Instantiate(_go) as GameObject;
                    }
                    else
                    {
                        isError = true;
                    }
                }
                else
                {
                    isError = true;
                }

                isLoaded = true;
            },
            false
            );

        // Polls once per frame; if the loader never calls back, this loop and the indicator never
        // end.
        while (!isLoaded)
        {
            yield return 0;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        if (isError)
        {
            m_loadState = ELoadState.ERROR;
            if (aCallback != null)
            {
                aCallback(EResultCodeGame.ERR_ST_LOAD_PREFAB);
            }
            yield break;
        }

        m_animationLink = m_goSatan.GetComponentInChildren<Animation>();
        // Stops any clip that starts automatically so nothing plays until an animation is
        // requested.
        m_animationLink.Stop();
        m_attackAnimationInfo = m_goSatan.GetComponent<AcDgSatanAttackAnimationInfo>();

        m_damageBlink = m_goSatan.GetComponent<AcDgSatanDamageBlink>();
        if (m_damageBlink != null)
        {
            m_damageBlink.Setup();
        }

        m_modelEffectController = m_goSatan.GetComponentInChildren<AcDgSatanModelEffectController>();            // サタン本体のエフェクト.
        m_environmentEffectController = m_goSatan.GetComponentInChildren<AcDgSatanEnvironmentEffectController>();// おまけ演出のエフェクト.
        m_commonSetting = m_goSatan.GetComponent<AcDgSatanCommonSetting>();

        m_modelMaterial = m_goSatan.GetComponentInChildren<AcDgSatanModelMaterial>();
        // Must run after m_modelMaterial is fetched, since it reads the replacement list from that
        // component.
        _replaceMaterial(m_modelMaterial, m_goSatan);

        LcUtility.SetTransformParent(m_goSatan.transform, m_tfContainer);
  
        // The callback runs before COMPLETE is set, so IsLoadComplete still returns false inside
        // it.
        if (aCallback != null)
        {
            aCallback(EResultCodeGame.SUCCESS);
        }

        m_goSatan.transform.localPosition = new Vector3(0f, 0f, 0f);

        // The model stays hidden until a caller calls SetIsVisible(true).
        SetIsVisible(false);

        m_loadState = ELoadState.COMPLETE;
    }

    /// <summary>
    /// For every renderer, inactive ones included, each material whose name matches one in the
    /// model material list is replaced by a new copy of that material. For example "Body
    /// (Instance)" is matched as "Body". Renderer.materials returns a copy of the array, so the
    /// edited array must be assigned back.
    /// </summary>
    private void _replaceMaterial(AcDgSatanModelMaterial aModelMaterial, GameObject aGo)
    {
        if (aModelMaterial == null)
        {
            return;
        }
        if (aGo == null)
        {
            return;
        }

        List<Material> _materialList = aModelMaterial.GetMaterialList();
        if (_materialList.IsNullOrEmptyList())
        {
            return;
        }

        Renderer[] _rendererArray = aGo.GetComponentsInChildren<Renderer>(true);
        if (_rendererArray.IsNullOrEmptyArray())
        {
            return;
        }

        for (int _i = 0; _i < _rendererArray.Length; _i++)
        {
            Material[] _matArray = _rendererArray[_i].materials;
            if (_matArray.IsNullOrEmptyArray())
            {
                continue;
            }

            for (int _j = 0; _j < _matArray.Length; _j++)
            {
                Material _mat = _matArray[_j];
                string _matName = _mat.name.Replace(" (Instance)", string.Empty);

                Material _newMat = _materialList.FirstOrDefault(elm => elm.name == _matName);
                if (_newMat != null)
                {
                    _matArray[_j] = Instantiate(_newMat) as Material;
                }
            }

            _rendererArray[_i].materials = _matArray;
        }
    }
}
