/*
 * Holds the hero's job and extra ability slots for a dungeon run, and answers game events with the
 * bonuses those slots grant. SetJob rebuilds the shared slot list: slot 0 comes from the hero's
 * own job and its level bonus, and later slots come from that job's extend ability list.
 * SetRandomAbility may then swap some slots' abilities for those of a randomly picked job. Static
 * entry points act on the single instance, and the On handlers walk the slots, match one ability
 * type, and sum or test its parameters. Along the way they may queue a message, an effect and a
 * sound in 0.5 second steps, plus a daily-mission count; effect prefabs and sound file names stay
 * cached per id until SetJob clears them.
 */
using PowerTools;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;

///////////////////////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// AcDgJob クラス.
/// </summary>
///////////////////////////////////////////////////////////////////////////////////////////////////
public class AcDgJob : LcSingleton<AcDgJob>
  {
    ///////////////////////////////////////////////////////////////////////////////////////////////
    /** 定数 */
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private const float MULTI_EMIT_DELAY = 0.5f;

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /** 変数 */
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private string m_pathDgEffect;
    /// <summary>
    /// Loaded effect prefabs keyed by ability record Id, filled by _loadAndPlayEffect so each
    /// effect asset is loaded once; _clear empties it whenever SetJob gets past its null check.
    /// </summary>
    private Dictionary<uint, GameObject> m_effectPrefabList;
    /// <summary>
    /// Sound file names keyed by sound id, filled on first play by _playSe and emptied by _clear.
    /// </summary>
    private Dictionary<uint, string> m_seNameList;
    /// <summary>
    /// Ability slots: index 0 is the hero's own job, and indexes from 1 hold the extend abilities
    /// in the order GetExtendAbilityInfoList returned them. Every event handler scans this list in
    /// index order, so that order decides which slot draws first in the lottery handlers and which
    /// slot supplies the single shown message in the summing handlers.
    /// </summary>
    private List<AcDgJobInfo> m_jobInfoList;
    /// <summary>
    /// When true, _isRandomHit reports a hit for every lottery whatever the ratio; flipped by
    /// SwitchIsEnableForceEmit and not reset by _clear.
    /// </summary>
    private bool m_isForceEmit;
    /// <summary>
    /// Job id picked for each slot by _setRandomAbility, indexed like m_jobInfoList, with 0 meaning
    /// no pick. Slots past its length are still randomized but not recorded. SetRandomJobIdList may
    /// replace it with a caller's array, which is then held by reference.
    /// </summary>
    private uint[] m_randomJobIdList;

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private AcDgJob()
    {
      m_jobInfoList = new List<AcDgJobInfo>();
      m_effectPrefabList = new Dictionary<uint, GameObject>();
      m_seNameList = new Dictionary<uint, string>();
      m_pathDgEffect = string.Empty;
      m_isForceEmit = false;
      // Three entries, so random job ids are recorded for slots 0 to 2 only unless a longer array
      // is set later.
      m_randomJobIdList = new uint[3];
      // Runs last because it loops over m_jobInfoList and m_randomJobIdList; with either still
      // null it would throw a NullReferenceException.
      _clear();
    }

    #region internal function

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業情報の設定.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static EResultCodeGame SetJob(AcJobInfo aJob, AcJobInfo aAddJob)
    {
      // Returns ERR_INVALID_ARGS for a null main job, ERR_NOT_READY when hero job master data is
      // not loaded yet (leaving the slot list empty), and SUCCESS otherwise.
      return LcSingleton<AcDgJob>.Instance._setJob(aJob, aAddJob);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ランダム職業設定.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static void SetRandomAbility(uint[] aRandomJobIdList)
    {
      // Works only on slots already built by SetJob, so call it after SetJob; a null or short id
      // array makes the missing slots pick a job at random.
      LcSingleton<AcDgJob>.Instance._setRandomAbility(aRandomJobIdList);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業レコード取得
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static AcMasterDataHeroJobRecord GetJobRecord()
    {
      // Slot 0's job record, or null before any successful SetJob.
      return LcSingleton<AcDgJob>.Instance._getJobRecord();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特性レコード取得
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static AcMasterDataHeroAbilityRecord GetAbilityRecord()
    {
      // Slot 0's current ability record; once SetRandomAbility has rolled that slot this is the
      // random job's ability, not the original one.
      return LcSingleton<AcDgJob>.Instance._getAbilityRecord();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 指定した特性持ち.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static bool IsAbilityType(EAbilityType aAbilityType)
    {
      // True when any slot's current ability has this type, so a slot replaced by SetRandomAbility
      // counts with its new ability, not its original one.
      return LcSingleton<AcDgJob>.Instance._isAbilityType(aAbilityType);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特殊効果メッセージ発行予約.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static void PushAbilityEmitMessage(EAbilityType aAbilityType, bool aIsPlayEffectOnHero = true, string aTargetName = "", bool aIsSkipAbilityEmitCount = true, bool aIsAddAbilityEmitCountOncePerFloor = true)
    {
      // With aIsSkipAbilityEmitCount false the daily-mission count rises at most once per call,
      // however many slots match; aIsAddAbilityEmitCountOncePerFloor then also skips it once the
      // floor has seen a turn end.
      LcSingleton<AcDgJob>.Instance._pushAbilityEmitMessage(aAbilityType, aIsPlayEffectOnHero, aTargetName, aIsSkipAbilityEmitCount, aIsAddAbilityEmitCountOncePerFloor);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業による体力増加ボーナス(ダンジョン内耐久ボーナス).
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static int GetLifeBonus()
    {
      // Sum of slot 0's job record Life and its level bonus LifeBonus, or 0 without a job; extend
      // slots add nothing here.
      return LcSingleton<AcDgJob>.Instance._getLifeBonus();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業によるパンボーナス(ダンジョン内満腹度ボーナス).
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static int GetBreadBonus()
    {
      // Sum of slot 0's job record Bread and its level bonus BreadBonus, or 0 without a job.
      return LcSingleton<AcDgJob>.Instance._getBreadBonus();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 最高レベル.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static int GetMaxLevel()
    {
      // Base level limit of slot 0's job plus its level bonus LevelLimitBonus, or 0 before a job
      // is set.
      return LcSingleton<AcDgJob>.Instance._getMaxLevel();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業に起因する各ステータスボーナス.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static int GetEquipBonus(AcMasterDataItemRecord aItemRecord)
    {
      // Only slot 0's job record is asked for the bonus on this item; 0 without a job.
      return LcSingleton<AcDgJob>.Instance._getEquipBonus(aItemRecord);
    }

    /// <summary>
    /// Experience stored on the hero's own job info, read straight from the AcJobInfo passed to
    /// SetJob, so it shows that object's current value at call time.
    /// </summary>
    public static int GetJobExp()
    {
      return LcSingleton<AcDgJob>.Instance._getJobExp();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特性エフェクトの再生.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static void PlayAbilityEffect(EAbilityType aAbilityType, Transform aTargetTf)
    {
      // Plays, with no delay, the effect of the first slot by index whose ability has this type at
      // the given transform; no message or sound is queued.
      LcSingleton<AcDgJob>.Instance._playAbilityEffect(aAbilityType, aTargetTf);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 発動率100%フラグを反転.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static void SwitchIsEnableForceEmit()
    {
      // Affects every later _isRandomHit until flipped again; SetJob does not reset it.
      LcSingleton<AcDgJob>.Instance.m_isForceEmit = !LcSingleton<AcDgJob>.Instance.m_isForceEmit;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ランダム職業取得
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static uint[] GetRandomJobIdList()
    {
      // Returns the live array, not a copy: writes by the caller change the stored ids, and _clear
      // zeroes whatever array is held.
      return LcSingleton<AcDgJob>.Instance.m_randomJobIdList;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ランダム職業設定
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static void SetRandomJobIdList(uint[] aRandomJobIdList)
    {
      // Stores the reference itself, so later _setRandomAbility and _clear write into this same
      // array; it must not be null, since _clear reads its Length, and its length caps how many
      // slots get recorded.
      LcSingleton<AcDgJob>.Instance.m_randomJobIdList = aRandomJobIdList;
    }
    #endregion

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// クリア.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void _clear()
    {
      // エフェクトプレハブの破棄
      if (!LcUtility.IsNullOrEmptyDictionary<uint, GameObject>(m_effectPrefabList))
      {
        // Only drops the references to the cached prefabs; Dictionary.Clear destroys no
        // GameObject.
        m_effectPrefabList.Clear();
      }
      // SE名の破棄
      if (!LcUtility.IsNullOrEmptyDictionary<uint, string>(m_seNameList))
      {
        m_seNameList.Clear();
      }
      // ヘロジョブの破棄
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        m_jobInfoList[i].Clear();
      }
      // The emptied list makes _hasJob false and every job getter return 0 or null until slots are
      // added again.
      m_jobInfoList.Clear();

      // Zeroes the held id array in place, including an array handed in through
      // SetRandomJobIdList.
      for (int i = 0; i < m_randomJobIdList.Length; i++)
      {
        m_randomJobIdList[i] = 0;
      }
    }

    /// <summary>
    /// Rebuilds the slot list from scratch. Example: a main job whose extend list has two entries
    /// yields three slots, index 0 for the job and 1 and 2 for the extend abilities.
    /// </summary>
    private EResultCodeGame _setJob(AcJobInfo aJob, AcJobInfo aAddJob)
    {
      // A null job returns before _clear, so the previous slots stay in force.
      if (aJob == null)
      {
        return AcResultCodeGame.ReturnWarn(EResultCodeGame.ERR_INVALID_ARGS);
      }

      // Clearing happens before the readiness check, so a not-ready result leaves no slots and
      // every bonus getter returns 0.
      _clear();

      // まだ準備が出来ていない場合は反映しない
      if (!Singleton<AcMasterDataHeroJob>.IsValid ||
          !Singleton<AcMasterDataHeroJob>.Instance.IsReady())
      {
        return AcResultCodeGame.ReturnWarn(EResultCodeGame.ERR_NOT_READY);
      }

      // ヘロ本体の職業と付加職業の進行ステップ取得
      m_jobInfoList.Add(new AcDgJobInfo());
      // Slot 0 is always the hero's own job; _hasJob and every job-level getter read only this
      // slot.
      _setupJobInfo(m_jobInfoList[0], aJob);

      // Extend abilities are looked up from the main job's id and level.
      List<AcExtendAbilityInfo> extendInfoList = AcGameUtility.GetExtendAbilityInfoList(aJob.JobId, aJob.Level);
      for (int i = 0; i < extendInfoList.Count; i++)
      {
        AcDgJobInfo info = new AcDgJobInfo();
        // Debug override: entry 0 of the debug list belongs to slot 0, so extend slot i takes
        // entry i + 1; the debug list needs one more entry than the extend list or the indexing
        // throws.
        if (AcDgLightManager._dbgIsAbility())
        {
          List<AcDgDebugAbility> ability = AcDgLightManager._dbgGetAbility();
          // DGでのみ装備特性をデバッグで上書きする
          extendInfoList[i].AbilityLevel = ability[i + 1].AbilityLevel;
          extendInfoList[i].AbilityRecordLink = AcMasterDataHeroAbility.GetRecord((uint)ability[i + 1].AbilityParam);
          // Recomputes the extend info's arguments for the overridden record and level before they
          // are copied into the slot below.
          AcGameUtility.SetAbilityParam(extendInfoList[i].AbilityArgs, extendInfoList[i].AbilityRecordLink, extendInfoList[i].AbilityLevel);

          _setupExtendJobInfo(info, extendInfoList[i].AbilityRecordLink, extendInfoList[i].AbilityParam, extendInfoList[i].AbilityLevel);
        }
        else
        {
          _setupExtendJobInfo(info, extendInfoList[i].AbilityRecordLink, extendInfoList[i].AbilityParam, extendInfoList[i].AbilityLevel);
        }

        // Extend slots take their arguments from the extend info, not from _setupAbility:
        // _setupExtendJobInfo clears JobRecordLink, so _setupAbility returns before computing
        // anything for these slots.
        info.AbilityArgs = extendInfoList[i].AbilityArgs;
        m_jobInfoList.Add(info);
      }

      return EResultCodeGame.SUCCESS;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業情報の設定
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void _setupJobInfo(AcDgJobInfo aDgJobInfo, AcJobInfo aJobInfo)
    {
      // Clear Data
      aDgJobInfo.Clear();

      // Null or job id 0 leaves the slot cleared, so JobInfoLink stays null and _hasJob reports no
      // job.
      if (aJobInfo == null)
      {
        return;
      }
      if (aJobInfo.JobId == 0) // default value
      {
        return;
      }
      aDgJobInfo.JobInfoLink = aJobInfo;

      // Job Record Setup
      AcMasterDataHeroJobRecord jobRecord = AcMasterDataHeroJob.GetRecord(aJobInfo.JobId);
      if (jobRecord == null)
      {
        LcLogger.Error("[AcDgJob::_setupJobInfo()] not found job record.");
      }
      aDgJobInfo.JobRecordLink = jobRecord;

      // Level Bonus Record Setup
      AcMasterDataHeroJobLevelRecord jobLevelRecord = AcMasterDataHeroJobLevel.GetRecord((uint)aJobInfo.Level);
      if (jobLevelRecord == null)
      {
        LcLogger.Error("[AcDgJob::_setupJobInfo()] not found job level record.");
      }
      // The level bonus row is picked by the job's JobLevelBonusType, so two jobs at the same
      // level can get different bonuses; its AbilityLevelTotal becomes the slot's ability level.
      aDgJobInfo.JobLevelBonus = jobLevelRecord.GetJobLevelBonus(jobRecord.JobLevelBonusType);
      aDgJobInfo.AbilityLevel = aDgJobInfo.JobLevelBonus.AbilityLevelTotal;

      // Ability Record Setup
      if (AcDgLightManager._dbgIsAbility())
      {
        // DGでのみ装備特性をデバッグで上書きする
        List<AcDgDebugAbility> ability = AcDgLightManager._dbgGetAbility();
        // Debug override uses entry 0 of the debug list for slot 0, replacing both the level and
        // the ability record.
        aDgJobInfo.AbilityLevel = ability[0].AbilityLevel;
        aDgJobInfo.AbilityRecordLink = AcMasterDataHeroAbility.GetRecord((uint)ability[0].AbilityParam);
        AcGameUtility.SetAbilityParam(aDgJobInfo.AbilityArgs, aDgJobInfo.AbilityRecordLink, aDgJobInfo.AbilityLevel);
        _setupAbility(aDgJobInfo, (uint)ability[0].AbilityParam, ability[0].AbilityLevel);
      }
      else
      {
        // Normal path: the ability comes from the job record's AbilityParam, at the level taken
        // from the level bonus.
        _setupAbility(aDgJobInfo, aDgJobInfo.JobRecordLink.AbilityParam, aDgJobInfo.AbilityLevel);
      }
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特性情報の取得
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void _setupExtendJobInfo(AcDgJobInfo aDgJobInfo, AcMasterDataHeroAbilityRecord aAbilityRecordLink, uint aJobType, int aJoblevel)
    {
      // Clear Data
      aDgJobInfo.Clear();

      // The record passed in is set first; _setupAbility would only replace it when the slot has a
      // job record, which a freshly cleared slot never has, so this value stays.
      aDgJobInfo.AbilityRecordLink = aAbilityRecordLink;
      aDgJobInfo.AbilityLevel = aJoblevel;

      // Ability Record Setup
      _setupAbility(aDgJobInfo, aJobType, aJoblevel);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特性情報の取得
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void _setupAbility(AcDgJobInfo aDgJobInfo, uint aAbilityType, int aAbilityLevel)
    {
      // Extend slots arrive here with JobRecordLink null and leave at once; only slot 0, filled by
      // _setupJobInfo, continues.
      if (aDgJobInfo.JobRecordLink == null)
      {
        return;
      }
      // Level to Ability
      AcMasterDataHeroAbilityRecord abilityRecord = AcMasterDataHeroAbility.GetRecord(aAbilityType);
      // An unknown ability id leaves the slot's record and arguments as they were.
      if (abilityRecord == null)
      {
        return;
      }
      aDgJobInfo.AbilityRecordLink = abilityRecord;

      // Fills the slot's argument object from the record at this level; the On handlers read their
      // ParamInt and ParamFloat values from it.
      AcGameUtility.SetAbilityParam(aDgJobInfo.AbilityArgs, abilityRecord, aAbilityLevel);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ランダム職業情報の取得
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void _setRandomAbility(uint[] aRandomJobIdList)
    {
      // Index i of aRandomJobIdList and of m_randomJobIdList both refer to slot i, slot 0
      // included, so an array from GetRandomJobIdList passed back in gives the same jobs for every
      // slot whose id is still found.
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        // Handles slots whose current ability is Type_290 and slots already randomized, whose
        // ability no longer has that type; repeated calls therefore roll the same slots again.
        if (!_isAbilityType(EAbilityType.Type_290, jobInfo) && !jobInfo.IsRandomAbility)
        {
          continue;
        }

        AcJobInfo jobInfoLink = null;
        // No usable id for this slot: pick from the whole candidate job list at random.
        if (LcUtility.IsNullOrEmptyArray(aRandomJobIdList) || aRandomJobIdList.Length <= i)
        {
          jobInfoLink = _getRandomJobInfo();
        }
        else
        {
          jobInfoLink = _getRandomJobInfo(aRandomJobIdList[i]);
        }
        if (jobInfoLink == null)
        {
          if (i < m_randomJobIdList.Length)
          {
            m_randomJobIdList[i] = 0;
          }
          continue;
        }

        if (i < m_randomJobIdList.Length)
        {
          // Recording the picked id lets GetRandomJobIdList report this roll.
          m_randomJobIdList[i] = jobInfoLink.JobId;
        }

        // Job Record Setup
        AcMasterDataHeroJobRecord jobRecord = AcMasterDataHeroJob.GetRecord(jobInfoLink.JobId);
        if (jobRecord == null)
        {
          LcLogger.Error("[AcDgJob::_setupJobInfo()] not found job record.");
        }

        // Level Bonus Record Setup
        AcMasterDataHeroJobLevelRecord jobLevelRecord = AcMasterDataHeroJobLevel.GetRecord((uint)jobInfoLink.Level);
        if (jobLevelRecord == null)
        {
          LcLogger.Error("[AcDgJob::_setupJobInfo()] not found job level record.");
        }
        // The random job's own level picks the level bonus row, so the slot's ability level
        // follows that job, not the hero's.
        AcMasterDataHeroJobLevelBonus jobLevelBonus = jobLevelRecord.GetJobLevelBonus(jobRecord.JobLevelBonusType);

        // Backups are taken only on the first roll, so rolling again keeps the original Type_290
        // level and record instead of saving an earlier random one.
        if (!jobInfo.IsRandomAbility)
        {
          jobInfo.BackupAbilityLevel = jobInfo.AbilityLevel;
        }

        jobInfo.AbilityLevel = jobLevelBonus.AbilityLevelTotal;

        // Ability Record Setup
        AcMasterDataHeroAbilityRecord abilityRecord = AcMasterDataHeroAbility.GetRecord(jobRecord.AbilityParam);
        if (abilityRecord == null)
        {
          return;
        }

        if (!jobInfo.IsRandomAbility)
        {
          jobInfo.BackupAbilityRecordLink = jobInfo.AbilityRecordLink;
        }

        jobInfo.AbilityRecordLink = abilityRecord;

        AcGameUtility.SetAbilityParam(jobInfo.AbilityArgs, abilityRecord, jobInfo.AbilityLevel);
        // Marks the slot so later calls roll it again and the Type_290 message path finds it;
        // RandomJobName is shown as that message's target.
        jobInfo.IsRandomAbility = true;
        jobInfo.RandomJobName = jobRecord.JobName;
      }
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業無しチェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _hasJob()
    {
      // False on an empty list, as before SetJob or after a not-ready SetJob, and when slot 0 was
      // set up from job id 0.
      if (LcUtility.IsNullOrEmptyList(m_jobInfoList))
      {
        return false;
      }

      return m_jobInfoList[0].JobInfoLink != null;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特性無しチェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _hasAbility()
    {
      // True when any slot, main or extend, has an ability record.
      return m_jobInfoList.Any(elm =>
      {
        return elm.AbilityRecordLink != null;
      });
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特性無しチェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _hasAbility(AcDgJobInfo aJobInfo)
    {
      return aJobInfo.AbilityRecordLink != null;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 指定した特性持ち.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _isAbilityType(EAbilityType aAbilityType)
    {
      // Compares against each slot's current record; a randomized slot matches its new ability's
      // type.
      return m_jobInfoList.Any(elm =>
      {
        return elm.AbilityRecordLink != null && elm.AbilityRecordLink.AbilityType == (uint)aAbilityType;
      });
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 指定した特性持ち.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _isAbilityType(EAbilityType aAbilityType, AcDgJobInfo aJobInfo)
    {
      if (!_hasAbility(aJobInfo))
      {
        return false;
      }

      return aJobInfo.AbilityRecordLink.AbilityType == (uint)aAbilityType;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業による体力増加ボーナス(ダンジョン内耐久ボーナス).
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _getLifeBonus()
    {
      if (!_hasJob())
      {
        return 0;
      }
      // Example: job record Life 5 and level bonus LifeBonus 3 give 8.
      return m_jobInfoList[0].JobRecordLink.Life + m_jobInfoList[0].JobLevelBonus.LifeBonus;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業によるパンボーナス(ダンジョン内満腹度ボーナス).
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _getBreadBonus()
    {
      if (!_hasJob())
      {
        return 0;
      }
      return m_jobInfoList[0].JobRecordLink.Bread + m_jobInfoList[0].JobLevelBonus.BreadBonus;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業に起因する各ステータスボーナス.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _getEquipBonus(AcMasterDataItemRecord aItemRecord)
    {
      if (!_hasJob())
      {
        return 0;
      }

      return m_jobInfoList[0].JobRecordLink.GetEquipBonus(aItemRecord);
    }

    private AcJobInfo _getRandomJobInfo(uint aRandomJobId=0)
    {
      // Candidates are the jobs in the held job data except id 160.
      var jobList = DataHolderNew.Instance.JobData.JobList.Where(elm => elm.JobId != 160).ToList();
      LcLogger.Debug("[AcDgJob] !!! _getRandomJobInfo !!!");
      if (LcUtility.IsNullOrEmptyList(jobList))
      {
        // With no candidate jobs a new AcJobInfo with id 270 is returned instead of null.
        return new AcJobInfo { JobId = 270 };
      }

      // An id of 0, the default, skips the lookup and rolls at random; a non-zero id not in the
      // list also falls through to a random roll.
      if (aRandomJobId != 0)
      {
        for (int i = 0; i < jobList.Count; i++)
        {
          if (jobList[i].JobId == aRandomJobId)
          {
            return jobList[i];
          }
        }
      }


      // Integer Range excludes its upper bound, so every index from 0 to Count - 1 is possible:
      // with 4 candidates the index is 0, 1, 2 or 3.
      int randomIndex = UnityEngine.Random.Range(0, jobList.Count);
      return jobList[randomIndex];
    }

    private int _getJobLevel()
    {
      if (!_hasJob())
      {
        return 0;
      }

      // Level as stored on the AcJobInfo passed to SetJob.
      return m_jobInfoList[0].JobInfoLink.Level;
    }

    private AcMasterDataHeroJobRecord _getJobRecord()
    {
      if (LcUtility.IsNullOrEmptyList(m_jobInfoList))
      {
        return null;
      }

      return m_jobInfoList[0].JobRecordLink;
    }

    private AcMasterDataHeroAbilityRecord _getAbilityRecord()
    {
      // An empty list, as before any successful SetJob, gives null.
      if (LcUtility.IsNullOrEmptyList(m_jobInfoList))
      {
        return null;
      }
      return m_jobInfoList[0].AbilityRecordLink;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 最高レベル.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _getMaxLevel()
    {
      AcMasterDataHeroJobRecord record = _getJobRecord();
      if (record == null)
      {
        return 0;
      }
      // Example: base limit 50 and LevelLimitBonus 5 give 55; a non-null record means slot 0
      // exists and its level bonus was set with it.
      return (int)AcGameUtility.GetLevelLimitBase(record) + m_jobInfoList[0].JobLevelBonus.LevelLimitBonus;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 職業Exp.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _getJobExp()
    {
      // An empty list or a slot 0 without a job gives 0.
      if (!_hasJob())
      {
        return 0;
      }
      return m_jobInfoList[0].JobInfoLink.Exp;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 発動抽選当選チェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _isRandomHit(float aRatio)
    {
      // The debug flag wins before the ratio is looked at, so even a ratio of 0 hits.
      if (m_isForceEmit)
      {
        return true;
      }
      // The ratio is clamped to 0..1 first: 1.3 counts as 1 and -0.2 as 0.
      return AcDgUtility.IsRandomHit(LcUtility.ClampValue(aRatio, 0.0f, 1.0f));
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特殊効果メッセージ発行予約.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void _pushAbilityEmitMessage(EAbilityType aAbilityType, bool aIsPlayEffectOnHero, string aTargetName, bool aIsSkipAbilityEmitCount, bool aIsAddAbilityEmitCountOncePerFloor)
    {
      // The first pass counts the slots whose current ability matches; the second pass uses that
      // count only to space the delays.
      int abilityCount = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(aAbilityType, jobInfo))
        {
          continue;
        }
        ++abilityCount;
      }

      bool isAddedOnceAbilityCount = false;
      // tmp starts at the count and drops by one per queued message, so abilityCount - tmp is 0,
      // 1, 2 for the first, second and third message, giving delays of 0, 0.5 and 1.0 seconds. For
      // Type_290 the count may be 0 because randomized slots no longer match, but the difference
      // still steps 0, 1, 2.
      int cnt = 0, tmp = abilityCount;
      for (; cnt < m_jobInfoList.Count; ++cnt)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[cnt];

        // Type_290 is reported from the randomized slots: the message uses the backed-up original
        // record with the current level, plays no effect on the hero, names the random job as
        // target, and never adds to the daily-mission count.
        if (aAbilityType == EAbilityType.Type_290)
        {
          if (!jobInfo.IsRandomAbility)
          {
            continue;
          }

          _pushAbilityEmitMessage(jobInfo.BackupAbilityRecordLink, jobInfo.AbilityLevel, (abilityCount - tmp) * MULTI_EMIT_DELAY, false, jobInfo.RandomJobName);
          tmp--;
        }
        else
        {
          if (!_isAbilityType(aAbilityType, jobInfo))
          {
            continue;
          }

          _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, (abilityCount - tmp) * MULTI_EMIT_DELAY, aIsPlayEffectOnHero, aTargetName);
          tmp--;
          // isAddedOnceAbilityCount limits the count to one per call even when several slots
          // match.
          if (!aIsSkipAbilityEmitCount && !isAddedOnceAbilityCount)
          {
            _emitAbility(aIsAddAbilityEmitCountOncePerFloor);
            isAddedOnceAbilityCount = true;
          }
        }
      }
    }

    /// <summary>
    /// Shows the ability's message, optionally plays its effect on the floor hero, and always plays
    /// its sound, all after aDelay; a null record does nothing.
    /// </summary>
    private void _pushAbilityEmitMessage(AcMasterDataHeroAbilityRecord aAbilityRecord, int aAbilityLevel, float aDelay, bool aIsPlayEffectOnHero, string aTargetName)
    {
      if (aAbilityRecord == null)
      {
        return;
      }

      // Without a floor hero the hero name in the message is empty.
      string heroName = (AcDgHero.FloorHero == null ? string.Empty : AcDgHero.FloorHero.ColoredName);
      if (!string.IsNullOrEmpty(aAbilityRecord.EmitInfoKey))
      {
        // param0 and param1 are the record's two parameters at this level; a record with no
        // EmitInfoKey shows no text but still gets its effect and sound.
        AcDgGuiWindowMessage.PushMessageConvert(aAbilityRecord.EmitInfoKey, false, true, "param0", aAbilityRecord.GetParam00(aAbilityLevel), "param1", aAbilityRecord.GetParam01(aAbilityLevel), "hero", heroName, "target", aTargetName);
      }

      if (aIsPlayEffectOnHero)
      {
        _loadAndPlayEffect(aAbilityRecord, aDelay, AcDgHero.FloorHero.transform);
      }

      // SE
      _playSe(aAbilityRecord.EmitEffectSeId, aDelay);
    }

    private void _loadAndPlayEffect(AcMasterDataHeroAbilityRecord aAbilityRecordLink, float aDelay, Transform aTargetTf)
    {
      if (aAbilityRecordLink == null)
      {
        return;
      }

      // Cached prefab: instantiate at once with the requested delay.
      if (m_effectPrefabList.ContainsKey(aAbilityRecordLink.Id))
      {
        _instantiateEffectPrefab(m_effectPrefabList[aAbilityRecordLink.Id], aDelay, aTargetTf);
      }
      else
      {
        // No file name for the effect id means no effect at all, without a log.
        string effectFileName = AcMasterDataFileId.GetFileName(aAbilityRecordLink.EmitEffectId);
        if (string.IsNullOrEmpty(effectFileName))
        {
          return;
        }

        // Asynchronous load; the callback may run after this method returns, so the delay and
        // target are captured. Until it completes, another request for the same Id starts another
        // load.
        LcAssetBundleLoader.Instance.Load(_getResourcePathDgEffect() + effectFileName, (aObj) =>
        {
          GameObject effectPrefab = aObj as GameObject;
          if (effectPrefab != null)
          {
            // Checked again because two loads for the same Id can both finish; adding a duplicate
            // key would throw ArgumentException.
            if (!m_effectPrefabList.ContainsKey(aAbilityRecordLink.Id))
            {
              m_effectPrefabList.Add(aAbilityRecordLink.Id, effectPrefab);
            }
            // A load that yields no GameObject plays nothing and caches nothing.
            _instantiateEffectPrefab(effectPrefab, aDelay, aTargetTf);
          }
        }, false);
      }
    }

    private void _instantiateEffectPrefab(GameObject aEffectPrefab, float aDelay, Transform aTargetTf)
    {
      // エフェクトの再生
      AcDgEffect.InvokePrefab(aEffectPrefab, aTargetTf, aDelay);

      // ヘロアニメーション
      AcDgFloorHero floorHero = AcDgHero.FloorHero;
      if (floorHero != null)
      {
        // During the hero's action turn with at least one attack line entry, the job-change
        // animation is queued together with ATTACK01; otherwise it is queued with the wait
        // animation from AcDgUtility.
        if (Singleton<AcDgAttackLine>.Instance != null && Singleton<AcDgGameController>.Instance.IsActionTurnHero() && 1 <= Singleton<AcDgAttackLine>.Instance.Count)
        {
          floorHero.PushAnimation(EHeroAnim.JOB_CHANGE, -1.0f, EHeroAnim.ATTACK01);
        }
        else
        {
          floorHero.PushAnimation(EHeroAnim.JOB_CHANGE, -1.0f, AcDgUtility.GetWaitAnimation());
        }
      }
    }

    private void _playAbilityEffect(EAbilityType aAbilityType, Transform aTargetTf)
    {
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(aAbilityType, jobInfo))
        {
          continue;
        }

        // Only the first matching slot plays; the break stops the scan even if later slots match.
        _loadAndPlayEffect(jobInfo.AbilityRecordLink, 0.0f, aTargetTf);
        break;
      }
    }

    private void _playSe(uint aSeId, float aDelay)
    {

      string seFileName = AcMasterDataFileId.GetFileName(aSeId);
      // File names are cached per sound id after the first lookup.
      if(m_seNameList.ContainsKey(aSeId))
      {
        seFileName = m_seNameList[aSeId];
      }
      else
      {
        seFileName = AcMasterDataFileId.GetFileName(aSeId);
        m_seNameList.Add(aSeId, seFileName);
      }

      // SE
      AcDgSoundManager.PlaySe(seFileName, aDelay);
    }

    #region event function
    public static int OnAttackPowerUpByBlockColor(int aColorType, ref int aAbilityAttackPowerUpByBlockColorCount)
    {
      return LcSingleton<AcDgJob>.Instance._onAttackPowerUpByBlockColor(aColorType, ref aAbilityAttackPowerUpByBlockColorCount);
    }

    /// <summary>
    /// Sums ParamInt01 of every Type_10 slot whose ParamInt00 equals the color, showing a message
    /// and raising the caller's counter once per matching slot. Example: two matching slots with 10
    /// and 15 return 25 and add 2 to the counter. This handler never calls _emitAbility.
    /// </summary>
    private int _onAttackPowerUpByBlockColor(int aColorType, ref int aAbilityAttackPowerUpByBlockColorCount)
    {
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_10, jobInfo))
        {
          continue;
        }

        if (aColorType != jobInfo.AbilityArgs.ParamInt00)
        {
          continue;
        }
        resultValue += jobInfo.AbilityArgs.ParamInt01;

        _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, 0.0f, true, string.Empty);

        ++aAbilityAttackPowerUpByBlockColorCount;
      }
      return resultValue;
    }

    public static bool OnTresureOpen()
    {
      return LcSingleton<AcDgJob>.Instance._onTresureOpen();
    }

    /// <summary>
    /// Type_90 slots draw in index order; the first hit shows its message, counts once and returns
    /// true, so later slots get no draw.
    /// </summary>
    private bool _onTresureOpen()
    {
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_90, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, 0.0f, true, string.Empty);
          _emitAbility(false);
          return true;
        }
      }
      return false;
    }

    public static bool OnCriticalRatioUp()
    {
      return LcSingleton<AcDgJob>.Instance._onCriticalRatioUp();
    }

    /// <summary>
    /// Same first-hit pattern for Type_20: a missed draw moves on to the next matching slot, a hit
    /// stops the scan.
    /// </summary>
    private bool _onCriticalRatioUp()
    {
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_20, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (!_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          continue;
        }

        _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, 0.0f, true, string.Empty);
        _emitAbility(false);
        return true;
      }
      return false;
    }

    public static float OnSkillGaugeBonusByBlockColor(int aColorType, bool aIsSkipEmitAbilityCount)
    {
      return LcSingleton<AcDgJob>.Instance._onSkillGaugeUpByBlockColor(aColorType, aIsSkipEmitAbilityCount);
    }

    /// <summary>
    /// Result starts at 1.0 and each matching Type_30 slot adds its ParamFloat01: slots with 0.2
    /// and 0.3 give 1.5, and no match gives 1.0. No message is shown.
    /// </summary>
    private float _onSkillGaugeUpByBlockColor(int aColorType, bool aIsSkipEmitAbilityCount)
    {
      float resultValue = 1.0f; // Default
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_30, jobInfo))
        {
          continue;
        }

        if (aColorType != jobInfo.AbilityArgs.ParamInt00)
        {
          continue;
        }
        resultValue += jobInfo.AbilityArgs.ParamFloat01;

        if (!aIsSkipEmitAbilityCount)
        {
          _emitAbility(false);
        }
      }
      return resultValue;
    }

    public static int OnRecoverLife()
    {
      return LcSingleton<AcDgJob>.Instance._onRecoverLife();
    }

    /// <summary>
    /// In the tutorial dungeon the lottery is skipped and every Type_40 slot triggers. The delay
    /// uses the slot index, not the number of hits, so a lone hit in slot 2 waits 1.0 second.
    /// </summary>
    private int _onRecoverLife()
    {
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_40, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (!AcDgInfoManager.IsTutorialDungeon() && !_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          continue;
        }

        _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, i * MULTI_EMIT_DELAY, true, string.Empty);
        resultValue += jobInfo.AbilityArgs.ParamInt01;
        _emitAbility(false);
      }
      return resultValue;
    }

    public static int OnRecoverBread()
    {
      return LcSingleton<AcDgJob>.Instance._onRecoverBread();
    }

    /// <summary>
    /// Same as life recovery but without the tutorial bypass; each hit adds ParamInt01 and counts
    /// once.
    /// </summary>
    private int _onRecoverBread()
    {
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_50, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (!_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          continue;
        }

        _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, i * MULTI_EMIT_DELAY, true, string.Empty);
        resultValue += jobInfo.AbilityArgs.ParamInt01;
        _emitAbility(false);
      }
      return resultValue;
    }

    public static int OnExpUp(int aBaseExp)
    {
      return LcSingleton<AcDgJob>.Instance._onExpUp(aBaseExp);
    }

    /// <summary>
    /// Each Type_60 slot adds the base times its ratio, rounded up, with no lottery. Example: base
    /// 10 and ratio 0.25 add ceil(2.5) = 3, giving 13; a second such slot gives 16. Only the sound
    /// plays, spaced 0.5 seconds per slot.
    /// </summary>
    private int _onExpUp(int aBaseExp)
    {
      int resultValue = aBaseExp;
      int cnt = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_60, jobInfo))
        {
          continue;
        }

        resultValue += Mathf.CeilToInt((float)aBaseExp * jobInfo.AbilityArgs.ParamFloat00);

        _playSe(jobInfo.AbilityRecordLink.EmitEffectSeId, cnt * MULTI_EMIT_DELAY);
        ++cnt;

        _emitAbility(false);
      }
      return resultValue;
    }

    public static int OnGoldUp(int aBaseGold)
    {
      return LcSingleton<AcDgJob>.Instance._onGoldUp(aBaseGold);
    }

    private int _onGoldUp(int aBaseGold)
    {
      int goldBonus = 0;

      int cnt = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_70, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (!_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          continue;
        }

        // Integer Range excludes the upper bound, so a ParamInt01 of 5 adds 1 to 4 gold.
        goldBonus += UnityEngine.Random.Range(1, jobInfo.AbilityArgs.ParamInt01);

        _playSe(jobInfo.AbilityRecordLink.EmitEffectSeId, cnt * MULTI_EMIT_DELAY);
        ++cnt;

        _emitAbility(false);
      }

      // One combined message for all bonus gold, shown only when some slot hit.
      if (0 < goldBonus)
      {
        AcDgGuiWindowMessage.PushMessageConvert("TX_ABILITY_USE_700", false, true, "gold", goldBonus);
      }

      return aBaseGold + goldBonus;
    }

    public static int OnGimmickTurnPlus()
    {
      return LcSingleton<AcDgJob>.Instance._onGimmickTurnPlus();
    }

    /// <summary>
    /// Sums ParamInt00 of every Type_80 slot with no lottery and no message, counting once per
    /// slot.
    /// </summary>
    private int _onGimmickTurnPlus()
    {
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_80, jobInfo))
        {
          continue;
        }

        resultValue += jobInfo.AbilityArgs.ParamInt00;

        _emitAbility(false);
      }
      return resultValue;
    }

    public static bool OnRevive()
    {
      return LcSingleton<AcDgJob>.Instance._onRevive();
    }

    /// <summary>
    /// Type_100 slots draw in index order and the first hit ends the scan with its message and one
    /// count.
    /// </summary>
    private bool _onRevive()
    {
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_100, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, 0.0f, true, string.Empty);
          _emitAbility(false);
          return true;
        }
      }
      return false;
    }

    public static int OnDamageCutThrow()
    {
      return LcSingleton<AcDgJob>.Instance._onDamageCutThrow();
    }

    /// <summary>
    /// All Type_110 slots add their ParamInt00 and each counts once, but only the first matching
    /// slot's message is shown. Example: slots with 2 and 3 return 5 with a single message.
    /// </summary>
    private int _onDamageCutThrow()
    {
      AcDgJobInfo selectedJobInfo = null;

      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_110, jobInfo))
        {
          continue;
        }

        resultValue += jobInfo.AbilityArgs.ParamInt00;

        // 表示用アビリティ情報
        if (selectedJobInfo == null)
        {
          selectedJobInfo = jobInfo;
        }

        _emitAbility(false);
      }

      if (selectedJobInfo != null)
      {
        _pushAbilityEmitMessage(selectedJobInfo.AbilityRecordLink, selectedJobInfo.AbilityLevel, 0.0f, true, string.Empty);
      }

      return resultValue;
    }

    public static int OnDamageCutBomb()
    {
      return LcSingleton<AcDgJob>.Instance._onDamageCutBomb();
    }

    /// <summary>
    /// Same pattern as the throw damage cut, for Type_120 slots.
    /// </summary>
    private int _onDamageCutBomb()
    {
      AcDgJobInfo selectedJobInfo = null;

      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_120, jobInfo))
        {
          continue;
        }

        resultValue += jobInfo.AbilityArgs.ParamInt00;

        // 表示用アビリティ情報
        if (selectedJobInfo == null)
        {
          selectedJobInfo = jobInfo;
        }

        _emitAbility(false);
      }

      if (selectedJobInfo != null)
      {
        _pushAbilityEmitMessage(selectedJobInfo.AbilityRecordLink, selectedJobInfo.AbilityLevel, 0.0f, true, string.Empty);
      }

      return resultValue;
    }

    public static bool OnCounter()
    {
      return LcSingleton<AcDgJob>.Instance._onCounter();
    }

    /// <summary>
    /// Type_130 slots draw in index order; the first hit ends the scan with its message and one
    /// count.
    /// </summary>
    private bool _onCounter()
    {
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_130, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, 0.0f, true, string.Empty);
          _emitAbility(false);
          return true;
        }
      }
      return false;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 爆弾攻撃チェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static bool OnAttackBomb()
    {
      return LcSingleton<AcDgJob>.Instance._onAttackBomb();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 爆弾攻撃チェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _onAttackBomb()
    {
      // Type_140 slots draw in index order; the first hit ends the scan with its message and one
      // count.
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_140, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, 0.0f, true, string.Empty);
          _emitAbility(false);
          return true;
        }
      }
      return false;
    }

    public static int OnLowLifeAttackPowerUp(int aBeforeLife, int aCurrentLife)
    {
      return LcSingleton<AcDgJob>.Instance._onLowLifeAttackPowerUp(aBeforeLife, aCurrentLife);
    }

    /// <summary>
    /// Adds ParamInt01 for every Type_150 slot whose threshold ParamInt00 is at least the current
    /// life; the count rises only when life fell.
    /// </summary>
    private int _onLowLifeAttackPowerUp(int aBeforeLife, int aCurrentLife)
    {
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_150, jobInfo))
        {
          continue;
        }

        int condition = jobInfo.AbilityArgs.ParamInt00;
        int powerUp = jobInfo.AbilityArgs.ParamInt01;
        // 発動回数は体力が減った時だけ加算する
        if (aBeforeLife == aCurrentLife)
        {
          // Example with threshold 30: life 40 to 25 adds the bonus and counts; 25 to 25 or 20 to
          // 25 adds it without counting; 25 to 35 adds nothing.
          if (aCurrentLife <= condition)
          {
            resultValue += powerUp;
          }
        }
        else
        {
          if (aBeforeLife < aCurrentLife)
          {
            if (aCurrentLife <= condition)
            {
              resultValue += powerUp;
            }
          }
          else
          {
            if (aCurrentLife <= condition)
            {
              resultValue += powerUp;
              _emitAbility(false);
            }
          }
        }
      }
      return resultValue;
    }

    public static int OnAttackBonusByLowBread(int aBefore, int aCurrentBread)
    {
      return LcSingleton<AcDgJob>.Instance._onAttackBonusByLowBread(aBefore, aCurrentBread);
    }

    private int _onAttackBonusByLowBread(int aBefore, int aCurrentBread)
    {
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_160, jobInfo))
        {
          continue;
        }

        // The bonus applies only at exactly 0 bread, and the count rises only when bread was above
        // 0 before. Example: 3 to 0 adds and counts, 0 to 0 adds without counting.
        if (aCurrentBread == 0)
        {
          resultValue += jobInfo.AbilityArgs.ParamInt00;
          if (0 < aBefore)
          {
            _emitAbility(false);
          }
        }
      }
      return resultValue;
    }

    public static int OnSkillGaugeBonusByDamage()
    {
      return LcSingleton<AcDgJob>.Instance._onSkillGaugeBonusByDamage();
    }

    /// <summary>
    /// Same sum-all, show-first pattern as the damage cuts, for Type_170 slots.
    /// </summary>
    private int _onSkillGaugeBonusByDamage()
    {
      AcDgJobInfo selectedJobInfo = null;

      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_170, jobInfo))
        {
          continue;
        }

        resultValue += jobInfo.AbilityArgs.ParamInt00;

        // 表示用アビリティ情報
        if (selectedJobInfo == null)
        {
          selectedJobInfo = jobInfo;
        }

        _emitAbility(false);
      }

      if (selectedJobInfo != null)
      {
        _pushAbilityEmitMessage(selectedJobInfo.AbilityRecordLink, selectedJobInfo.AbilityLevel, 0.0f, true, string.Empty);

      }
      return resultValue;
    }

    public static int OnStealth()
    {
      return LcSingleton<AcDgJob>.Instance._onStealth();
    }

    /// <summary>
    /// Sums ParamInt00 of Type_180 slots with no message, sound or count.
    /// </summary>
    private int _onStealth()
    {
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_180, jobInfo))
        {
          continue;
        }

        resultValue += jobInfo.AbilityArgs.ParamInt00;
      }
      return resultValue;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 爆弾攻撃にドーナッツ効果追加チェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static bool OnAttackDonut()
    {
      return LcSingleton<AcDgJob>.Instance._onAttackDonut();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 爆弾攻撃にドーナッツ効果追加チェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _onAttackDonut()
    {
      // Type_190 slots draw in index order; the first hit ends the scan with its message and one
      // count.
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_190, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, 0.0f, true, string.Empty);
          _emitAbility(false);
          return true;
        }
      }
      return false;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 投擲反射チェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static bool OnReflecThrow()
    {
      return LcSingleton<AcDgJob>.Instance._onReflecThrow();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 投擲反射チェック.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private bool _onReflecThrow()
    {
      // Unlike the other lottery handlers, a hit here shows no message, effect or sound; it only
      // counts.
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_200, jobInfo))
        {
          continue;
        }

        // 確率計算
        if (_isRandomHit(jobInfo.AbilityArgs.ParamFloat00))
        {
          _emitAbility(false);
          return true;
        }
      }
      return false;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ギミックによる火力変動値の扱いはここで行う.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static int OnGimmickPowUp()
    {
      return LcSingleton<AcDgJob>.Instance._onGimmickPowUp();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ギミックによる火力変動値の扱いはここで行う.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _onGimmickPowUp()
    {
      // Type_220 slots add ParamInt00, counting once each.
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_220, jobInfo))
        {
          continue;
        }

        resultValue += jobInfo.AbilityArgs.ParamInt00;
        _emitAbility(false);
      }
      return resultValue;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ギミックによる火力変動値の扱いはここで行う.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static int OnGimmickPowDown()
    {
      return LcSingleton<AcDgJob>.Instance._onGimmickPowDown();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ギミックによる火力変動値の扱いはここで行う.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _onGimmickPowDown()
    {
      // Type_210 slots subtract ParamInt00, so two slots with 2 and 3 give -5.
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_210, jobInfo))
        {
          continue;
        }

        resultValue -= jobInfo.AbilityArgs.ParamInt00;
        _emitAbility(false);
      }
      return resultValue;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ギミックによるターン制限変動値の扱いはここで行う.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static int OnGimmickTurn()
    {
      return LcSingleton<AcDgJob>.Instance._onGimmickTurn();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ギミックによるターン制限変動値の扱いはここで行う.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _onGimmickTurn()
    {
      // Type_230 slots add ParamInt00, counting once each.
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_230, jobInfo))
        {
          continue;
        }

        resultValue += jobInfo.AbilityArgs.ParamInt00;
        _emitAbility(false);
      }
      return resultValue;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特定種族攻撃時に火力上昇.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static int OnMonsterRaceBonus(uint aRaceType, bool aIsSkipAbilityCount)
    {
      return LcSingleton<AcDgJob>.Instance._onMonsterRaceBonus(aRaceType, aIsSkipAbilityCount);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特定種族攻撃時に火力上昇.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private int _onMonsterRaceBonus(uint aRaceType, bool aIsSkipAbilityCount)
    {
      // Type_240 slots whose ParamInt00 equals the race add ParamInt01; aIsSkipAbilityCount true
      // suppresses the count.
      int resultValue = 0;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_240, jobInfo))
        {
          continue;
        }

        if (jobInfo.AbilityArgs.ParamInt00 != (int)aRaceType)
        {
          continue;
        }

        resultValue += jobInfo.AbilityArgs.ParamInt01;
        if (!aIsSkipAbilityCount)
        {
          _emitAbility(false);
        }
      }
      return resultValue;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 宴当選率UP:個別アイテム版.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static float OnEmitRatioUpItemKey(uint aItemId)
    {
      return LcSingleton<AcDgJob>.Instance._onEmitRatioUpItem(aItemId);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 宴当選率UP:個別アイテム版.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private float _onEmitRatioUpItem(uint aItemId)
    {
      // Adds ParamFloat01 of Type_260 slots keyed to this item id; no lottery, message or count
      // here, and no clamping, so several slots can pass 1.0.
      float resultValue = 0.0f;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_260, jobInfo))
        {
          continue;
        }

        if (jobInfo.AbilityArgs.ParamInt00 != (int)aItemId)
        {
          continue;
        }

        // 確率
        resultValue += jobInfo.AbilityArgs.ParamFloat01;
      }

      return resultValue;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 宴当選率UP:個別ギミック版.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static float OnEmitRatioUpGimmick(uint aGimmickId)
    {
      return LcSingleton<AcDgJob>.Instance._onEmitRatioUpGimmick(aGimmickId);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 宴当選率UP:個別ギミック版.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private float _onEmitRatioUpGimmick(uint aGimmickId)
    {
      // Adds ParamFloat01 of Type_270 slots keyed to this gimmick id, with no clamping and no
      // count.
      float resultValue = 0.0f;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_270, jobInfo))
        {
          continue;
        }

        if (jobInfo.AbilityArgs.ParamInt00 != (int)aGimmickId)
        {
          continue;
        }

        // 確率
        resultValue += jobInfo.AbilityArgs.ParamFloat01;
      }

      return resultValue;
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 宴当選率UP:宝箱版.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public static float OnEmitRatioUpTresure()
    {
      return LcSingleton<AcDgJob>.Instance._onEmitRatioUpTresure();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 宴当選率UP:宝箱版.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private float _onEmitRatioUpTresure()
    {
      // Sums ParamFloat00 of every Type_280 slot; 0 when none match.
      float resultValue = 0.0f;
      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_280, jobInfo))
        {
          continue;
        }

        // 確率
        resultValue += jobInfo.AbilityArgs.ParamFloat00;
      }

      return resultValue;
    }

    public static int OnPowerUpSatanBattle()
    {
      return LcSingleton<AcDgJob>.Instance._onPowerUpSatanBattle();
    }

    private int _onPowerUpSatanBattle()
    {
      // Returns 0 without touching any slot unless the scene manager reports
      // IsCompleteSceneInEvent.
      if (Singleton<SceneManager>.Instance.IsCompleteSceneInEvent == false)
      {
        return 0;
      }

      int result = 0;
      int cnt = 0;

      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_250, jobInfo))
        {
          continue;
        }
        result += jobInfo.AbilityArgs.ParamInt00;

        // Messages are spaced 0.5 seconds per hit, and the count is once per floor: after a turn
        // has ended on this floor, _emitAbility skips it.
        _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, cnt * MULTI_EMIT_DELAY, true, string.Empty);
        ++cnt;
        _emitAbility(true);
      }
      return result;
    }

    public static int OnSkillGaugeAddFloorStart()
    {
      return LcSingleton<AcDgJob>.Instance._onSkillGaugeAddFloorStart();
    }

    private int _onSkillGaugeAddFloorStart()
    {
      int result = 0;
      int cnt = 0;

      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        if (!_isAbilityType(EAbilityType.Type_300, jobInfo))
        {
          continue;
        }
        result += jobInfo.AbilityArgs.ParamInt00;

        // Same spacing and once-per-floor counting as the Type_250 bonus, here summing ParamInt00
        // of Type_300 slots.
        _pushAbilityEmitMessage(jobInfo.AbilityRecordLink, jobInfo.AbilityLevel, cnt * MULTI_EMIT_DELAY, true, string.Empty);
        ++cnt;
        _emitAbility(true);
      }
      return result;
    }
    #endregion

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// ダンジョンエフェクトリソースパスの取得.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private string _getResourcePathDgEffect()
    {
      // Cached after the first non-empty lookup; an empty result is looked up again on the next
      // call.
      if (string.IsNullOrEmpty(m_pathDgEffect))
      {
        m_pathDgEffect = AcMasterDataText.GetText(EResourcePathKey.PATH_D_DG_EFFECT.ToString());
      }
      return m_pathDgEffect;
    }

    /// <summary>
    /// Lists every slot with its ability record Id and two parameters; each parameter shows its
    /// float value unless that is 0, and then its int value.
    /// </summary>
    public void _dbgPlotAbilityInfo()
    {
      AcDgGuiWindowMessage.PushMsgText(string.Empty, true, true);

      for (int i = 0; i < m_jobInfoList.Count; ++i)
      {
        AcDgJobInfo jobInfo = m_jobInfoList[i];
        string s = string.Empty;
        s += "[slot] " + i;
        s += " [id] " + jobInfo.AbilityRecordLink.Id;
        s += " [param] " + (jobInfo.AbilityArgs.ParamFloat00 == 0 ? jobInfo.AbilityArgs.ParamInt00 : jobInfo.AbilityArgs.ParamFloat00);
        s += " / " + (jobInfo.AbilityArgs.ParamFloat01 == 0 ? jobInfo.AbilityArgs.ParamInt01 : jobInfo.AbilityArgs.ParamFloat01);
        AcDgGuiWindowMessage.PushMsgText(s, false, true);
      }
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 特性発動回数の記録.
    /// フロア毎1回指定時は、フロア内でターンが進んでいれば記録しない。
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private void _emitAbility(bool aIsOnceFloor)
    {
      // Example: with aIsOnceFloor true and TurnEndCountFloor 2 nothing is counted; at 0, or with
      // no recorder, one is counted.
      if (aIsOnceFloor && Singleton<AcDgRecorder>.Instance != null && 0 < Singleton<AcDgRecorder>.Instance.TurnEndCountFloor)
      {
        return;
      }

      // Each call adds exactly one, so handlers that call it per matching slot count stacked slots
      // separately.
      AcDgDailyMissionRecorder.EmitAbility(1);
    }

    #region class instance
    ///////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// AcDgJobInfo クラス.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    private class AcDgJobInfo
    {
      ///////////////////////////////////////////////////////////////////////////////////////////////
      /** 変数 */
      ///////////////////////////////////////////////////////////////////////////////////////////////
      public AcJobInfo JobInfoLink;
      /// <summary>
      /// Master record of the slot's job; only slot 0 gets one, and _setupAbility needs it to fill
      /// the ability.
      /// </summary>
      public AcMasterDataHeroJobRecord JobRecordLink;
      /// <summary>
      /// Level bonus row chosen by the job's level and bonus type; read for slot 0's life, bread
      /// and level-limit bonuses.
      /// </summary>
      public AcMasterDataHeroJobLevelBonus JobLevelBonus;
      /// <summary>
      /// Current ability; null means the slot grants nothing and every type check on it fails.
      /// SetRandomAbility may replace it.
      /// </summary>
      public AcMasterDataHeroAbilityRecord AbilityRecordLink;
      /// <summary>
      /// Level used to compute AbilityArgs and the message parameters.
      /// </summary>
      public int AbilityLevel;
      /// <summary>
      /// Parameters the handlers read, with a meaning set by the ability type: ParamInt00 is
      /// compared with a color for Type_10 and with a race for Type_240.
      /// </summary>
      public AcJobAbilityArgs AbilityArgs;
      /// <summary>
      /// Set once a slot has been randomized; later random passes roll it again and Type_290
      /// messages include it.
      /// </summary>
      public bool IsRandomAbility;
      public string RandomJobName;
      /// <summary>
      /// Written only on the first roll, before IsRandomAbility is set, so later rolls keep the
      /// Type_290 original.
      /// </summary>
      public AcMasterDataHeroAbilityRecord BackupAbilityRecordLink; // ランダム時のバックアップ
      public int BackupAbilityLevel;

      ///////////////////////////////////////////////////////////////////////////////////////////////
      /// <summary>
      /// コンストラクタ.
      /// </summary>
      ///////////////////////////////////////////////////////////////////////////////////////////////
      public AcDgJobInfo()
      {
        // Created once here so Clear can reset it in place; Clear would throw if it were still
        // null.
        AbilityArgs = new AcJobAbilityArgs();
        Clear();
      }

      ///////////////////////////////////////////////////////////////////////////////////////////////
      /// <summary>
      /// クリア.
      /// </summary>
      ///////////////////////////////////////////////////////////////////////////////////////////////
      public void Clear()
      {
        // Resets every field, random backups included, so a cleared slot starts as if new.
        JobInfoLink = null;
        JobRecordLink = null;
        JobLevelBonus = null;
        AbilityRecordLink = null;
        AbilityLevel = 0;
        AbilityArgs.Clear();
        IsRandomAbility = false;
        RandomJobName = string.Empty;
        BackupAbilityRecordLink = null;
        BackupAbilityLevel = 0;
      }
    }
    #endregion
  }
