/*
 * Collects statistics for one dungeon run and for each of its floors in a single shared recorder,
 * then turns them into protocol messages for the server. Game code calls the static methods. Each
 * one checks IsValid; without an instance it reports ERR_NOT_INSTANCED and returns a fallback, and
 * otherwise it forwards to a private instance method or field. The expected order is
 * InitializeDungeon (or InitializeDungeonResume), then InitializeFloor and FinalizeFloor around
 * each floor, then FinalizeDungeon, with Clear emptying the item lists. Item use, pickup and
 * discard are recorded twice: per run as AcDgRecorderItemInfo entries with counts, and per floor
 * as bare item ids, where matching opposite events cancel out. Gold, experience and kill totals
 * are kept both as ints and as hexadecimal strings, and readers take the smaller of the two
 * copies.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using Protocol;

/// <summary>
/// All state lives in instance fields of the one singleton, reached from the static methods through
/// Instance. Most counters ending in Floor are reset by _initializeFloor, but
/// m_startItemIdListFloor is not: it is filled at dungeon start. Each string field ending in Sum
/// mirrors an int field in hexadecimal, so 255 gold is stored as "FF", and it is updated through
/// _setIntAndString and _addIntValueToString16.
/// </summary>
public class AcDgRecorder : Singleton<AcDgRecorder>
{
    /// <summary>ダンジョン開始時に存在した所持アイテム</summary>
    private List<long> m_startItemIdListFloor;
    /// <summary>ダンジョン中に使用したアイテム</summary>
    private List<AcDgRecorderItemInfo> m_useItemList;
    /// <summary>ダンジョン中に入手したアイテム</summary>
    private List<AcDgRecorderItemInfo> m_getItemList;
    /// <summary>ダンジョン中に消失したアイテム</summary>
    private List<AcDgRecorderItemInfo> m_trashItemList;
    /// <summary>脱出の原因</summary>
    private Protocol.ResultDungeon m_exitReason;
    /// <summary>脱出の原因となったモンスターの識別ID</summary>
    private uint m_killedMonsterId;
    /// <summary>脱出の原因となったモンスター名</summary>
    private string m_killedMonsterName;
    /// <summary>ダンジョン中の進行フロア数</summary>
    private int m_progressFloorCount;
    /// <summary>フロアクリア時間</summary>
    private List<float> m_clearTimeList;
    /// <summary>救出した棺情報</summary>
    private List<Protocol.CoffinGetData> m_coffinDataList;

    /// <summary>購入したジェムの数</summary>
    private int m_buyGemCount;
    /// <summary>フロアの開始時の時間</summary>
    private float m_floorStartTime;
    /// <summary>ゲーム進行途中で発生したゲーム状況</summary>
    private Protocol.GameProgressStatusType m_gameProgressStatusType;
    /// <summary>ワープ先のフロアID</summary>
    private uint m_warpFloorId;
    /// <summary>ダンジョン中に使用した超魔法データ</summary>
    private List<Protocol.SpellData> m_usedSpellDataList;
    /// <summary>ダンジョン中のやられた回数</summary>
    private int m_continueCount;
    /// <summary>ダンジョン中のやられた回数の合計</summary>
    private int m_continueCountTotal;
    /// <summary>ダンジョン中に死んだ回数</summary>
    private int m_deathCount;
    /// <summary>フロア内でのターン経過回数</summary>
    private int m_turnEndCount;
    /// <summary>キャンセルした攻撃の回数</summary>
    private int m_attackCancelCount;
    /// <summary>フロア内での空腹発生ターン数</summary>
    private int m_hungryCount;
    /// <summary>フロア内での空腹ダメージが発生したターン数</summary>
    private int m_hungryDamageCount;
    /// <summary>フロア内でのHPが低下している回数</summary>
    private int m_lowHpCount;
    /// <summary>フロア内でのHPが低下していて回復した回数</summary>
    private int m_lowHpTurnCount;
    /// <summary>フロア内で奥義ゲージをためている回数</summary>
    private int m_skillGaugeMaxCount;
    /// <summary>フロア内で奥義ゲージをためていて待った回数</summary>
    private int m_skillGaugeMaxTurnCount;
    /// <summary>フロア内での遺跡ウィンドウを開く回数</summary>
    private int m_floorObjectInfoWindowOpenCount;
    /// <summary>フロア内で攻撃(線をだす)した平均の上限を越えたブロック数</summary>
    private float m_attackOverChainBlockCountAverage;
    /// <summary>フロア内で全滅させた回数</summary>
    private int m_enemyAllKillCount;
    /// <summary>フロア内での奥義使用回数</summary>
    private int m_totalSkillUseCount;
    /// <summary>フロア内での奥義回復アイテム使用回数</summary>
    private int m_itemUseCountRecover;
    /// <summary>フロア内で食料アイテム使用回数</summary>
    private int m_itemUseCountBread;
    /// <summary>超魔法1使用回数</summary>
    private int m_gemSkill1UseCount;
    /// <summary>超魔法2使用回数</summary>
    private int m_gemSkill2UseCount;
    /// <summary>超魔法3使用回数</summary>
    private int m_gemSkill3UseCount;
    /// <summary>最高攻撃力</summary>
    private int m_bestAttackPow;
    /// <summary>最高HP</summary>
    private int m_bestHp;
    /// <summary>終了した時のターン数</summary>
    private int m_endTurnCount;
    /// <summary>倒したモンスターID毎の倒した数</summary>
    private Dictionary<uint, int> m_defeatMonsterList;
    /// <summary>フロア内での獲得ゴールド（ダンジョンのスコアで送信してリザルトでプレイヤー統計に送ります）</summary>
    private int m_gainGoldFloor;
    /// <summary>フロア内で救出した棺の数</summary>
    private int m_rescueCoffinCountFloor;
    /// <summary>フロア内で一番高い冒険レベル</summary>
    private int m_maxLevelFloor;
    /// <summary>フロア内で一番高いATK</summary>
    private int m_maxAtkFloor;
    /// <summary>フロア内で一番高かったHP</summary>
    private int m_maxHpFloor;
    /// <summary>フロア内で経過した時間（秒）</summary>
    private int m_playSecondFloor;
    /// <summary>フロア内で一番高い行動速度</summary>
    private float m_maxAgilityFloor;
    /// <summary>フロア内で使用したアイテム</summary>
    private List<uint> m_useItemListFloor;
    /// <summary>フロア内で入手したアイテム</summary>
    private List<uint> m_getItemListFloor;
    /// <summary>フロア内で消失したアイテム</summary>
    private List<uint> m_trashItemListFloor;
    /// <summary>フロア内でのターン経過回数</summary>
    private int m_turnEndCountFloor;

    /// <summary>ダンジョン開始時の所持金</summary>
    private int m_startGoldDg;
    /// <summary>ダンジョン内の獲得ゴールド</summary>
    private int m_gainGoldDg;
    /// <summary>ダンジョン内のモンスターから獲得したゴールド</summary>
    private int m_gainGoldMonsterDg;
    /// <summary>ダンジョン内のモンスターから獲得したゴールドの計測用最大値</summary>
    private string m_gainGoldMonsterDgSum;
    /// <summary>ダンジョン内で獲得したギミックからの獲得ゴールド</summary>
    private int m_gainGoldGimmickDg;
    /// <summary>ダンジョン内の獲得ギミックからの獲得ゴールドの計測用最大値
    /// </summary>
    private string m_gainGoldGimmickDgSum;
    /// <summary>ダンジョン内のフロアボーナスからの獲得ゴールド
    /// </summary>
    private int m_gainGoldFloorBonusDg;
    /// <summary>ダンジョン内のフロアボーナスからの獲得ゴールドの計測用最大値
    /// </summary>
    private string m_gainGoldFloorBonusDgSum;
    /// <summary>ダンジョン内でプレイしている時間（秒）
    /// </summary>
    private int m_playSecondDg;
    /// <summary>ダンジョン内の能力値ボーナスで入手したゴールド
    /// </summary>
    private int m_gainGoldAbilityDg;
    /// <summary>ダンジョン内の能力値ボーナスのゴールドの計測用最大値
    /// </summary>
    private string m_gainGoldAbilityDgSum;
    /// <summary>ダンジョン内の獲得経験値</summary>
    private int m_totalExpDg;
    /// <summary>ダンジョン内の獲得経験値の計測用最大値</summary>
    private string m_totalExpDgSum;
    /// <summary>ダンジョン内のモンスターを倒した数の計測用最大値</summary>
    private string m_monsterKillCountSum;
    /// <summary>ダンジョン内で出現したアイテム種別</summary>
    private List<uint> m_apearItemIdListFloor;

    /// <summary>
    /// Leaves every field unset. The lists, the dictionary and the hex strings are created in
    /// Awake, so any method that touches them needs Awake to have run first, or it will hit a null
    /// reference.
    /// </summary>
    public AcDgRecorder()
    {
    }

    /// <summary>
    /// These properties are plain pass-throughs to the fields. They skip the IsValid check and do
    /// not update the matching hexadecimal Sum strings, so raising an int total here without its
    /// Sum string is clipped back down wherever _getMinValueIntString reads the pair.
    /// </summary>
    public int StartGold
    {
        get { return m_startGoldDg; }
        set { m_startGoldDg = value; }
    }

    public int ProgressFloorCount
    {
		get { return m_progressFloorCount; }
        set { m_progressFloorCount = value; }
	}

    /// <summary>
    /// This is the per-floor continue count, cleared by _initializeFloor and sent as
    /// ScoreDetail.continue_count. IncContinueCount also raises ContinueCountTotal, which is not
    /// reset per floor and feeds PlayLog.continue_count.
    /// </summary>
    public int ContinueCount
    {
        get { return m_continueCount; }
        set { m_continueCount = value; }
    }

    public int ContinueCountTotal
    {
        get { return m_continueCountTotal; }
        set { m_continueCountTotal = value; }
    }

    public int DeathCount
    {
        get { return m_deathCount; }
        set { m_deathCount = value; }
    }

    /// <summary>
    /// This is the run-wide turn count. IncTurnEndCount raises it together with TurnEndCountFloor,
    /// and _finalizeDungeon sends it as HandlingLog.move_camera_count.
    /// </summary>
    public int TurnEndCount
    {
        get { return m_turnEndCount; }
        set { m_turnEndCount = value; }
    }

    public int AttackCancelCount
    {
        get { return m_attackCancelCount; }
        set { m_attackCancelCount = value; }
    }

    public int HungryCount
    {
        get { return m_hungryCount; }
        set { m_hungryCount = value; }
    }

    public int HungryDamageCount
    {
        get { return m_hungryDamageCount; }
        set { m_hungryDamageCount = value; }
    }

    public int LowHpCount
    {
        get { return m_lowHpCount; }
        set { m_lowHpCount = value; }
    }

    public int LowHpTurnCount
    {
        get { return m_lowHpTurnCount; }
        set { m_lowHpTurnCount = value; }
    }

    public int SkillGaugeMaxCount
    {
        get { return m_skillGaugeMaxCount; }
        set { m_skillGaugeMaxCount = value; }
    }

    public int SkillGaugeMaxTurnCount
    {
        get { return m_skillGaugeMaxTurnCount; }
        set { m_skillGaugeMaxTurnCount = value; }
    }

    public int FloorObjectInfoWindowOpenCount
    {
        get { return m_floorObjectInfoWindowOpenCount; }
        set { m_floorObjectInfoWindowOpenCount = value; }
    }

    /// <summary>
    /// Holds the halving running average built by IncAttackOverChainCount. A value of exactly 0
    /// makes the next sample replace it instead of being averaged, so writing 0 here restarts the
    /// average.
    /// </summary>
    public float AttackOverChainBlockCountAverage
    {
        get { return m_attackOverChainBlockCountAverage; }
        set { m_attackOverChainBlockCountAverage = value; }
    }

    public int EnemyAllKillCount
    {
        get { return m_enemyAllKillCount; }
        set { m_enemyAllKillCount = value; }
    }

    public int TotalSkillUseCount
    {
        get { return m_totalSkillUseCount; }
        set { m_totalSkillUseCount = value; }
    }

    public int ItemUseCountRecover
    {
        get { return m_itemUseCountRecover; }
        set { m_itemUseCountRecover = value; }
    }

    public int ItemUseCountBread
    {
        get { return m_itemUseCountBread; }
        set { m_itemUseCountBread = value; }
    }

    public int GemSkill1UseCount
    {
        get { return m_gemSkill1UseCount; }
        set { m_gemSkill1UseCount = value; }
    }

    public int GemSkill2UseCount
    {
        get { return m_gemSkill2UseCount; }
        set { m_gemSkill2UseCount = value; }
    }

    public int GemSkill3UseCount
    {
        get { return m_gemSkill3UseCount; }
        set { m_gemSkill3UseCount = value; }
    }

    public int BestAttackPow
    {
        get { return m_bestAttackPow; }
        set { m_bestAttackPow = value; }
    }

    public int BestHp
    {
        get { return m_bestHp; }
        set { m_bestHp = value; }
    }

    public int EndTurnCount
    {
        get { return m_endTurnCount; }
        set { m_endTurnCount = value; }
    }

    public int RescueCoffinCountFloor
    {
        get { return m_rescueCoffinCountFloor; }
        set { m_rescueCoffinCountFloor = value; }
    }

    public int MaxLevelFloor
    {
        get { return m_maxLevelFloor; }
        set { m_maxLevelFloor = value; }
    }

    public int MaxAtkFloor
    {
        get { return m_maxAtkFloor; }
        set { m_maxAtkFloor = value; }
    }

    public int MaxHpFloor
    {
        get { return m_maxHpFloor; }
        set { m_maxHpFloor = value; }
    }

    public int GainGoldFloor
    {
        get { return m_gainGoldFloor; }
        set { m_gainGoldFloor = value; }
    }

    public int PlaySecondFloor
    {
        get { return m_playSecondFloor; }
        set { m_playSecondFloor = value; }
    }

    public float MaxAgilityFloor
    {
        get { return m_maxAgilityFloor; }
        set { m_maxAgilityFloor = value; }
    }

    public int TurnEndCountFloor
    {
        get { return m_turnEndCountFloor; }
        set { m_turnEndCountFloor = value; }
    }

    public int GainGoldDg
    {
        get { return m_gainGoldDg; }
        set { m_gainGoldDg = value; }
    }

    public int GainGoldMonsterDg
    {
        get { return m_gainGoldMonsterDg; }
        set { m_gainGoldMonsterDg = value; }
    }

    /// <summary>
    /// Assigning a Sum string directly replaces the hexadecimal copy. A string that does not parse
    /// as hexadecimal makes _getMinValueIntString return 0 for the pair, and makes the next
    /// _addIntValueToString16 reset it to "0" without adding.
    /// </summary>
    public string GainGoldMonsterDgSum
    {
        get { return m_gainGoldMonsterDgSum; }
        set { m_gainGoldMonsterDgSum = value; }
    }

    public int GainGoldGimmickDg
    {
        get { return m_gainGoldGimmickDg; }
        set { m_gainGoldGimmickDg = value; }
    }

    public string GainGoldGimmickDgSum
    {
        get { return m_gainGoldGimmickDgSum; }
        set { m_gainGoldGimmickDgSum = value; }
    }

    public int GainGoldFloorBonusDg
    {
        get { return m_gainGoldFloorBonusDg; }
        set { m_gainGoldFloorBonusDg = value; }
    }

    public string GainGoldFloorBonusDgSum
    {
        get { return m_gainGoldFloorBonusDgSum; }
        set { m_gainGoldFloorBonusDgSum = value; }
    }

    public int GainGoldAbilityDg
    {
        get { return m_gainGoldAbilityDg; }
        set { m_gainGoldAbilityDg = value; }
    }

    public string GainGoldAbilityDgSum
    {
        get { return m_gainGoldAbilityDgSum; }
        set { m_gainGoldAbilityDgSum = value; }
    }


    public int PlaySecondDg
    {
        get { return m_playSecondDg; }
        set { m_playSecondDg = value; }
    }

    public int TotalExpDg
    {
        get { return m_totalExpDg; }
        set { m_totalExpDg = value; }
    }

    public string TotalExpDgSum
    {
        get { return m_totalExpDgSum; }
        set { m_totalExpDgSum = value; }
    }

    public string MonsterKillCountSum
    {
        get { return m_monsterKillCountSum; }
        set { m_monsterKillCountSum = value; }
    }

    /// <summary>
    /// Returns the live dictionary that _addDefeatMonster updates. Replacing it does not touch
    /// m_monsterKillCountSum, so _getMonsterKillCount may then see a mismatch and return the
    /// smaller of the two counts.
    /// </summary>
    public Dictionary<uint, int> DefeatMonsterList
    {
        get { return m_defeatMonsterList; }
        set { m_defeatMonsterList = value; }
    }
    /// <summary>
    /// Exposes the per-floor list of item ids that _initializeFloor rebuilds from the inventory and
    /// the floor's item list. _registGetItem and _registGetItemFloor use it to decide which pickups
    /// count.
    /// </summary>
    public List<uint> ApearItemIdList
    {
        get { return m_apearItemIdListFloor; }
        set { m_apearItemIdListFloor = value; }
    }

    public Protocol.ResultDungeon DungeonExitReason
    {
        get { return m_exitReason; }
        set { m_exitReason = value; }
    }

    /// <summary>
    /// Every static entry point follows this pattern: with no instance it reports ERR_NOT_INSTANCED
    /// through AcResultCodeGame.ReturnError and returns at once. Value getters fall back to 0,
    /// null, an empty list or a fixed enum value, depending on the method.
    /// </summary>
    public static void InitializeDungeon(long[] aUniqueIdList, int aStartGold)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Starts a fresh run. It appends start item ids, sets start gold, zeroes floor progress
        // and the end turn count, and resets the four gold totals and experience together with
        // their hex copies. The item lists themselves are emptied only by Clear and
        // _initializeFloor.
        Instance._initializeDungeon(aUniqueIdList, aStartGold);
    }

    /// <summary>
    /// Resuming only appends the given server ids to the start-item list. Start gold, floor
    /// progress and the gold and experience totals are kept, so a resumed run continues its
    /// existing counts.
    /// </summary>
    public static void InitializeDungeonResume(long[] aUniqueIdList)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        Instance._initializeDungeonResume(aUniqueIdList);
    }

    /// <summary>
    /// Both out values are null when there is no instance, so callers must check them before
    /// sending.
    /// </summary>
    public static void FinalizeDungeon(out Protocol.HandlingLog oHandlingLog, out Protocol.PlayLog oPlayLog)
    {
        if( !IsValid )
        {
            oHandlingLog = null;
            oPlayLog = null;
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Besides building the two logs, this overwrites the four gold totals with their
        // reconciled values and may rewrite the user's Gold, so it should run once, at the end of
        // the run.
        Instance._finalizeDungeon(out oHandlingLog, out oPlayLog);
    }

    /// <summary>
    /// aFloorItemInfoList may be null or empty; the item ids from the inventory are still added to
    /// the appear list.
    /// </summary>
    public static void InitializeFloor(List<Protocol.ItemInfo> aFloorItemInfoList)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        Instance._initializeFloor(aFloorItemInfoList);
    }

    /// <summary>
    /// aIsTutorialDungeon controls whether per-floor item ids are sent and whether stage_count is
    /// forced to 1; oScoreDetail is null when there is no instance.
    /// </summary>
    public static void FinalizeFloor(out Protocol.ScoreDetail oScoreDetail, bool aIsTutorialDungeon)
    {
        if( !IsValid )
        {
            oScoreDetail = null;
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        Instance._finalizeFloor(out oScoreDetail, aIsTutorialDungeon);
    }

    /// <summary>
    /// Empties only the start-item list and the three run-level item lists; counters, gold totals,
    /// coffins and the per-floor lists are left as they are.
    /// </summary>
    public static void Clear()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        Instance._clear();
    }

	/// <summary>
	/// Returns 0 with no instance; otherwise it returns the smaller of the summed in-dungeon gold
	/// and the change in the user's Gold since the start, as computed in _getGainGoldTotal.
	/// </summary>
	public static int GetGainGoldTotal()
	{
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return 0;
        }

        return Instance._getGainGoldTotal();
    }

    /// <summary>
    /// ダンジョン中に使用したアイテムを記録する。
    /// </summary>
    /// <param name="aServerUniqueId">サーバー側と同期しているID</param>
    /// <param name="aUniqueId">クライアント側で一時的に振るユニークなID</param>
    /// <param name="aItemRecord">使用したアイテム情報</param>
    public static void RegistUseItem(long aServerUniqueId, uint aUniqueId, AcMasterDataItemRecord aItemRecord, int aLevel)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // The run-level record is made first and the per-floor id record second; aItemRecord must
        // not be null, since both its Type and its Id are read.
        Instance._registUseItem(aServerUniqueId, aUniqueId, aItemRecord, aLevel);
        Instance._registUseItemFloor(aItemRecord.Id);
    }

    /// <summary>
    /// ダンジョン中に使用したアイテム情報リストを返す。
    /// </summary>
    /// <returns>ダンジョン中に使用したアイテム情報リスト</returns>
    public static List<AcDgRecorderItemInfo> GetUseItemList()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return null;
        }

        // Returns the live list, not a copy, so changes made by the caller show up in later
        // GetUseItemListToSv results.
        return Instance.m_useItemList;
    }

    public static List<uint> GetUseItemListFloor()
    {
        if (!IsValid)
        {
            AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
            return null;
        }

        // Returns the live per-floor list of used item ids, which _initializeFloor clears at the
        // start of each floor.
        return Instance.m_useItemListFloor;
    }

    /// <summary>
    /// ダンジョン中に使用したアイテム情報リストをサーバーに送る形式に変換して返す。
    /// </summary>
    /// <returns>使用したアイテム情報リストをサーバーに送る形式に変換して返す</returns>
    public static List<ItemInfo> GetUseItemListToSv()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			// The ToSv getters return a new empty list rather than null when there is no instance,
			// so their results can be iterated without a null check.
			return new List<ItemInfo>();
        }

        return Instance._getUseItemListToSv();
    }

    /// <summary>
    /// ダンジョン中に入手したアイテムを記録する。
    /// </summary>
    /// <param name="aUniqueId">クライアント側で一時的に振るユニークなID</param>
    /// <param name="aItemRecord">入手したアイテム情報</param>
    public static void RegistGetItem(uint aUniqueId, AcMasterDataItemRecord aItemRecord, int aLevel, long aServerUniqueId)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Both calls filter pickups against the appear list and IsPopableItemId on their own, so
        // an item ignored by one is also ignored by the other.
        Instance._registGetItem(aUniqueId, aItemRecord, aLevel, aServerUniqueId);
        Instance._registGetItemFloor(aItemRecord.Id);
    }

    /// <summary>
    /// ダンジョン中に入手したアイテム情報リストを返す。
    /// </summary>
    /// <returns>ダンジョン中に入手したアイテム情報リスト</returns>
    public static List<AcDgRecorderItemInfo> GetGetItemIdList()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return null;
        }

        // Returns the live run-level pickup list. Entries made by _registGetItem carry server
        // unique id 0, not the id passed in.
        return Instance.m_getItemList;
    }

    public static List<uint> GetGetItemIdListFloor()
    {
        if (!IsValid)
        {
            AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
            return null;
        }

        // Returns the live per-floor list of picked-up item ids; an id appears once per pickup
        // that was not cancelled by a use or a discard.
        return Instance.m_getItemListFloor;
    }

    /// <summary>
    /// ダンジョン中に入手したアイテム情報リストをサーバーに送る形式に変換して返す。
    /// </summary>
    /// <returns>入手したアイテム情報リストをサーバーに送る形式に変換して返す</returns>
    public static List<ItemInfo> GetGetItemListToSv()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return new List<ItemInfo>();
        }

        return Instance._getGetItemListToSv();
    }

    /// <summary>
    /// ダンジョン中にてリスキーで掴んで使用しないアイテムを記録する。
    /// </summary>
    /// <param name="aServerUniqueItemId">サーバー側と同期しているID</param>
    /// <param name="aItemRecord">破棄アイテム情報</param>
    public static void RegistTrashItem(long aServerUniqueItemId, uint aUniqueId, AcMasterDataItemRecord aItemRecord, int aLevel)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Records the discard at run level first and then at floor level; each call cancels a
        // matching pickup where one exists instead of adding a discard.
        Instance._registTrashItem(aServerUniqueItemId, aUniqueId, aItemRecord, aLevel);
        Instance._registTrashItemFloor(aItemRecord.Id);
    }

    /// <summary>
    /// ダンジョン中に破棄したアイテム情報リストを返す。
    /// </summary>
    /// <returns>ダンジョン中に破棄したアイテム情報リスト</returns>
    public static List<AcDgRecorderItemInfo> GetTrashItemList()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return null;
        }

        // Returns the live run-level discard list, which _initializeFloor clears at the start of
        // every floor.
        return Instance.m_trashItemList;
    }
    public static List<uint> GetTrashItemListFloor()
    {
        if (!IsValid)
        {
            AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
            return null;
        }

        // Returns the live per-floor discard id list; a later pickup of the same item id removes
        // one entry from it.
        return Instance.m_trashItemListFloor;
    }

    /// <summary>
    /// ダンジョン中に破棄したアイテム情報リストをサーバーに送る形式に変換して返す。
    /// </summary>
    /// <returns>破棄したアイテム情報リストをサーバーに送る形式に変換して返す</returns>
    public static List<ItemInfo> GetTrashItemListToSv()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return new List<ItemInfo>();
        }

        return Instance._getTrashItemListToSv();
    }

    /// <summary>
    /// ダンジョン中に消失したアイテム情報リストをサーバーに送る形式に変換して返す。
    /// </summary>
    /// <returns>消失したアイテム情報リストをサーバーに送る形式に変換して返す</returns>
    public static List<ItemInfo> GetLostItemListToSv()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return new List<ItemInfo>();
        }

        // Returns a new empty list in both branches, because _getLostItemListToSv adds no entries.
        return Instance._getLostItemListToSv();
    }

    /// <summary>
    /// ダンジョン脱出の原因を記録する。
    /// </summary>
    /// <param name="aExitReason">脱出の原因となった脱出種別</param>
    /// <param name="aMonsterId">脱出の原因となったモンスターの識別ID</param>
    /// <param name="aMonsterName">脱出の原因となったモンスター名</param>
    public static void SetExitReason(Protocol.ResultDungeon aExitReason, uint aMonsterId = 0, string aMonsterName = "")
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // All three values are overwritten on each call, so a later call that uses the defaults
        // resets a recorded monster id and name to 0 and an empty string.
        Instance.m_exitReason = aExitReason;
        Instance.m_killedMonsterId = aMonsterId;
        Instance.m_killedMonsterName = aMonsterName;
    }

    /// <summary>
    /// ダンジョン脱出の原因を返す。
    /// </summary>
    /// <returns>ダンジョン脱出の原因となった脱出種別</returns>
    public static Protocol.ResultDungeon GetExitReason()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			// ERR_NOT_NORMAL_TERM is returned here as the error result when there is no instance.
			return Protocol.ResultDungeon.ERR_NOT_NORMAL_TERM; // エラー扱い
        }

        return Instance.m_exitReason;
    }
    
    /// <summary>
    /// 指定ダンジョン脱出の原因か返す。
    /// </summary>
    /// <returns>指定ダンジョン脱出の原因と一致した時true</returns>
    public static bool IsExitReason(params Protocol.ResultDungeon[] aExitReasonList)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
        }

        // A null or empty argument list never matches, so IsExitReason() with no arguments returns
        // false.
        if (LcUtility.IsNullOrEmptyArray(aExitReasonList))
        {
            return false;
        }
        // OfType keeps every element of an enum array, so this is true when any listed reason
        // equals the recorded one; for example, IsExitReason(EXIT) right after Awake is true,
        // because Awake sets EXIT.
        return aExitReasonList.OfType<ResultDungeon>().Any(elm => elm == Instance.m_exitReason);
    }

    /// <summary>
    /// ダンジョン脱出の原因となったモンスターの識別IDを返す。
    /// </summary>
    /// <returns>ダンジョン脱出の原因となったモンスターの識別ID</returns>
    public static uint GetKilledMonsterId()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return 0U;
        }

        return Instance.m_killedMonsterId;
    }

    /// <summary>
    /// ダンジョン脱出の原因となったモンスター名を返す。
    /// </summary>
    /// <returns>ダンジョン脱出の原因となったモンスター名</returns>
    public static string GetKilledMonsterName()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return string.Empty;
        }

        return Instance.m_killedMonsterName;
    }

    /// <summary>
    /// フロア進捗を加算する。
    /// </summary>
    /// <param name="aAdd">加算値</param>
    public static void AddProgressFloorCount( int aAdd )
    {
		if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

		// The sum is clamped at 0, so progress 2 plus an add of -5 becomes 0 rather than -3.
		Instance._addProgressFloorCount(aAdd);
	}

    /// <summary>
    /// フロア進捗を返す。
    /// </summary>
    /// <returns>フロア進捗</returns>
	public static int GetProgressFloorCount()
	{
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return 0;
        }

        return Instance.m_progressFloorCount;
	}

    /// <summary>
    /// 救出した棺IDを記録する。
    /// </summary>
    /// <param name="aCoffinId">救出した棺のID</param>
    public static void RegistGetCoffinId( long aCoffinId, int aAppearNo )
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Each call adds a new entry even for a coffin id already recorded, and also raises the
        // per-floor rescue count that FinalizeFloor sends as rescue_coffin_count.
        CoffinGetData coffinInfo = new CoffinGetData();
        coffinInfo.coffin_id = aCoffinId;
        coffinInfo.coffin_apper_no = aAppearNo;

        // This appends to whatever list SetRescueCoffinDataList last stored, so that list must be
        // non-null by the time coffins are registered.
        Instance.m_coffinDataList.Add(coffinInfo);
        Instance.m_rescueCoffinCountFloor++;
    }

    /// <summary>
    /// 救出した棺ID情報リストを返す。
    /// </summary>
    /// <returns>救出した棺ID情報リスト</returns>
    public static List<CoffinGetData> GetRescueCoffinDataList()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return null;
        }

        return Instance.m_coffinDataList;
    }

    public static void SetRescueCoffinDataList(List<Protocol.CoffinGetData> aCoffinDataList)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Replaces the list reference itself; later RegistGetCoffinId calls append to the caller's
        // list, and GetRescueCoffinDataList returns it.
        Instance.m_coffinDataList = aCoffinDataList;
    }

    /// <summary>
    /// ゲーム進行途中で発生したゲーム状況を記録する。
    /// </summary>
    /// <param name="aGameProgressStatus">ゲーム進行途中で発生したゲーム状況</param>
    public static void SetGameProgressStatusType( Protocol.GameProgressStatusType aGameProgressStatus )
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // SetWarpInfo also writes this status, so whichever of the two runs last decides what
        // FinalizeFloor sends as game_status; _initializeFloor does not reset it.
        Instance._setGameProgressStatusType(aGameProgressStatus);
    }

    /// <summary>
    /// ゲーム進行途中で発生したゲーム状況を返す。
    /// </summary>
    /// <returns>ゲーム進行途中で発生したゲーム状況</returns>
    public static Protocol.GameProgressStatusType GetGameProgressStatusType()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NONE;
        }

        return Instance.m_gameProgressStatusType;
    }

    /// <summary>
    /// ダンジョン中での購入したジェムの数を加算する。
    /// </summary>
    /// <param name="aBuyGemCount">加算するジェムの数</param>
    public static void AddBuyGemCount( int aBuyGemCount )
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // This accumulates within a floor; _initializeFloor resets it to 0 and _finalizeFloor
        // sends it as billing_value.
        Instance.m_buyGemCount += aBuyGemCount;
    }

    /// <summary>
    /// クリアフロアの時間を追加する。
    /// </summary>
    /// <param name="aClearTime">追加する時間</param>
    public static void AddClearTime( float aClearTime )
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Each call appends one entry; neither _initializeFloor nor Clear empties this list.
        Instance.m_clearTimeList.Add( aClearTime );
    }

    /// <summary>
    /// ダンジョン開始時の所持金を返す
    /// </summary>
    /// <returns>ダンジョン開始時の所持金</returns>
	public static int GetStartGold()
	{
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return 0;
        }

        return Instance.m_startGoldDg;
    }

    /// <summary>
    /// 目指した階層にワープできなかったことを記録する。
    /// </summary>
    /// <param name="aWarpFloorId">ワープ先のフロアID</param>
    public static void SetWarpInfo(uint aWarpFloorId)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Besides storing the floor id, this sets the status to
        // GAME_PROGRESS_STATUS_TYPE_WARP_MOVE. _initializeFloor clears the id back to 0 but leaves
        // the status.
        Instance._setWarpInfo( aWarpFloorId );
    }

    /// <summary>
    /// ダンジョン中に使用したスペルデータを加算する
    /// </summary>
    /// <param name="aUsedSpellType">使用したスペルの種類</param>
    public static void AddUsedGemSpellData(Protocol.BuySpellType aUsedSpellType)
    {
        if (!IsValid)
        {
            AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Adds to the per-type spell list sent in ScoreDetail.spell_data and, for three of the
        // types, to the matching run-wide counter.
        Instance._addUsedGemSpellData(aUsedSpellType);
    }

    /// <summary>
    /// ダンジョン中の継続した回数をカウントする
    /// </summary>
    public static void IncContinueCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Both counters rise together; only m_continueCount is cleared by _initializeFloor, so
        // after two continues on floor one and one on floor two they read 1 and 3.
        Instance.m_continueCount++;
        Instance.m_continueCountTotal++;
    }

    /// <summary>
    /// ダンジョン中に死んだ回数をカウントする
    /// </summary>
    public static void IncDeathCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // The death count is cleared per floor by _initializeFloor and sent as
        // ScoreDetail.death_count.
        Instance.m_deathCount++;
    }

    /// <summary>
    /// ターンを経過させた回数をカウントする
    /// </summary>
    public static void IncTurnEndCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // The run count feeds HandlingLog.move_camera_count, while the floor count is cleared by
        // _initializeFloor.
        Instance.m_turnEndCount++;
        Instance.m_turnEndCountFloor++;
    }

    /// <summary>
    /// 攻撃をキャンセルした回数をカウントする
    /// </summary>
    public static void IncAttackCancelCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Sent unchanged as HandlingLog.cancel_attack_count.
        Instance.m_attackCancelCount++;
    }

    /// <summary>
    /// 空腹が存在したターン数のカウント
    /// </summary>
    public static void IncHungryCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // This is the divisor of recover_hungry_turn in _finalizeDungeon, paired with
        // IncHungryDamageCount as the numerator.
        Instance.m_hungryCount++;
    }

    /// <summary>
    /// 空腹ダメージが存在したターン数のカウント
    /// </summary>
    public static void IncHungryDamageCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // This is the numerator of recover_hungry_turn; 3 damage turns over 10 hungry turns gives
        // 0.3.
        Instance.m_hungryDamageCount++;
    }

    /// <summary>
    /// HP低下が存在したターン数のカウント
    /// </summary>
    public static void IncLowHpCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // This is the divisor of recover_hp_turn, paired with IncLowHpTurnCount.
        Instance.m_lowHpCount++;
    }

    /// <summary>
    /// HP低下があってHPを回復したターン数のカウント
    /// </summary>
    public static void IncLowHpTurnCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // This is the numerator of recover_hp_turn; with no low-HP turns recorded the ratio is
        // sent as 0.
        Instance.m_lowHpTurnCount++;
    }

    /// <summary>
    /// 奥義ゲージをためている回数のカウント
    /// </summary>
    public static void IncSkillGaugeMaxCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // This is the divisor of use_skill_turn, paired with IncSkillGaugeMaxTurnCount.
        Instance.m_skillGaugeMaxCount++;
    }

    /// <summary>
    /// 奥義ゲージをためていてターンを経過させた回数のカウント
    /// </summary>
    public static void IncSkillGaugeMaxTurnCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // This is the numerator of use_skill_turn in _finalizeDungeon.
        Instance.m_skillGaugeMaxTurnCount++;
    }

    /// <summary>
    /// 遺跡ウィンドウを開いた回数をカウントする
    /// </summary>
    public static void IncFloorObjectInfoWindowOpenCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Sent unchanged as HandlingLog.floor_window_count.
        Instance.m_floorObjectInfoWindowOpenCount++;
    }

    /// <summary>
    /// 線をだして攻撃した時のチェーンが多くなっている個数のカウント
    /// </summary>
    /// <param name="aOverBlockCount">通常値より多い回数</param>
    public static void IncAttackOverChainCount(int aOverBlockCount)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // The first sample is taken as is; each later sample is averaged with the stored value, so
        // 4 then 6 then 2 gives 4, then 5, then 3.5. Because 0 marks "no sample yet", a stored
        // average of exactly 0 is replaced rather than averaged.
        if( Instance.m_attackOverChainBlockCountAverage == 0.0f )
        {
            Instance.m_attackOverChainBlockCountAverage = aOverBlockCount;
        }
        else
        {
            Instance.m_attackOverChainBlockCountAverage = ( Instance.m_attackOverChainBlockCountAverage + aOverBlockCount ) / 2;
        }
    }

    /// <summary>
    /// フロア内で敵全滅した回数のカウント。
    /// </summary>
    public static void IncEnemyAllKillCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // _finalizeDungeon sends only whether this is above 0, as HandlingLog.is_kill_all.
        Instance.m_enemyAllKillCount++;
    }

    /// <summary>
    /// 奥義が使用された回数をカウントする
    /// </summary>
    public static void IncSkillUseCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Sent as PlayLog.use_skill_count; it is not reset per floor.
        Instance.m_totalSkillUseCount++;
    }

    /// <summary>
    /// 奥義回復アイテムが使用された回数をカウントする
    /// </summary>
    public static void IncItemUseCountRecover()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Sent as PlayLog.use_recover_item_count.
        Instance.m_itemUseCountRecover++;
    }

    /// <summary>
    /// ご飯アイテムが使用された回数をカウントする
    /// </summary>
    public static void IncItemUseCountBread()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Sent as PlayLog.use_food_count.
        Instance.m_itemUseCountBread++;
    }

    /// <summary>
    /// ダンジョン中の最高攻撃力を設定する
    /// </summary>
    /// <param name="aAttackPow"></param>
    public static void SetBestAttackPower(int aAttackPow)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Two maxima are kept: the run-wide best sent in PlayLog.max_attack_value, and the floor
        // maximum that _initializeFloor resets and ScoreDetail.max_atk carries.
        if( Instance.m_bestAttackPow < aAttackPow )
        {
            Instance.m_bestAttackPow = aAttackPow;
        }
        if( Instance.m_maxAtkFloor < aAttackPow )
        {
            Instance.m_maxAtkFloor = aAttackPow;
        }
    }

    /// <summary>
    /// ダンジョン中の最高HPを設定する
    /// </summary>
    /// <param name="aHp"></param>
    public static void SetBestHp(int aHp)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Same two-level maximum as attack power: PlayLog.max_hp for the run and
        // ScoreDetail.max_hp for the floor.
        if( Instance.m_bestHp < aHp )
        {
            Instance.m_bestHp = aHp;
        }
        if( Instance.m_maxHpFloor < aHp )
        {
            Instance.m_maxHpFloor = aHp;
        }
    }

    /// <summary>
    /// ダンジョン中の冒険レベルの最高を設定する
    /// </summary>
    /// <param name="aLevel"></param>
    public static void SetBestLevel(int aLevel)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // フロア統計記録
        if( Instance.m_maxLevelFloor < aLevel )
        {
            // Only a floor maximum is kept for level; it starts at 0 on each floor and is sent as
            // ScoreDetail.max_level.
            Instance.m_maxLevelFloor = aLevel;
        }
    }

    /// <summary>
    /// ダンジョン中の最高行動速度を設定する
    /// </summary>
    /// <param name="aMaxAgility"></param>
    public static void SetMaxAgility(float aMaxAgility)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // The floor maximum starts at 0f on each floor, so the first positive agility reported
        // replaces it.
        if( Instance.m_maxAgilityFloor < aMaxAgility )
        {
            Instance.m_maxAgilityFloor = aMaxAgility;
        }
    }

    /// <summary>
    /// ダンジョン中に使用したスペルデータを返す
    /// </summary>
    /// <returns>ダンジョン中に使用したスペルデータ</returns>
    public static List<Protocol.SpellData> GetUsedSpellData()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
			return new List<Protocol.SpellData>();
        }

        // Returns the live per-floor spell list, which _initializeFloor clears.
        return Instance.m_usedSpellDataList;
    }

    /// <summary>
    /// 終了時点でのターン数を加算する
    /// </summary>
	public static void IncEndTurnCount()
	{
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Raised by one per call; _initializeDungeon resets it to 0.
        Instance.m_endTurnCount++;
	}

    /// <summary>
    /// 終了時点でのターン数を返す
    /// </summary>
    /// <returns>終了時点でのターン数</returns>
	public static int GetEndTurnCount()
	{
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return 0;
        }

        return Instance.m_endTurnCount;
    }

    /// <summary>
    /// モンスターを倒した数をカウントする
    /// </summary>
    /// <param name="aMonsterId">倒したモンスターの種別ID</param>
    public static void AddDefeatMonster(uint aMonsterId)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // Updates both the per-monster dictionary and the hexadecimal kill total used by
        // GetMonsterKillCount.
        Instance._addDefeatMonster(aMonsterId);
    }

    /// <summary>
    /// モンスターを倒した数のリストを返す
    /// </summary>
    /// <returns>倒したモンスターの種別IDごとの倒した数リスト</returns>
    public static List<MonsterAttackData> GetDefeatMonsterToSv()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return null;
        }

        // Returns null with no instance and an empty list when nothing has been defeated.
        return Instance._getDefeatMonsterToSv();
    }

    /// <summary>
    /// ダンジョン中にモンスターを倒した数を返す
    /// </summary>
    /// <returns>ダンジョン中にモンスターを倒した数</returns>
    public static int GetMonsterKillCount()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return 0;
        }

        // Returns the hexadecimal kill total, or the smaller of it and the summed dictionary
        // counts when the two differ.
        return Instance._getMonsterKillCount();
    }

    /// <summary>
    /// ダンジョン内のモンスターから獲得したゴールドを加算する
    /// </summary>
    /// <param name="aGold">加算するゴールド</param>
    public static void AddGainGoldMonster(int aGold)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        // In a tutorial dungeon the gold is not recorded at all, neither in the run totals nor in
        // the floor total.
        if (AcDgInfoManager.IsTutorialDungeon())
        {
            return;
        }

        // Monster gold goes to three places: the run total, the floor total sent in
        // ScoreDetail.gain_gold, and the hexadecimal copy that _finalizeDungeon compares with the
        // run total.
        Instance.m_gainGoldMonsterDg += aGold;
        Instance.m_gainGoldFloor += aGold;
        Instance._addIntValueToString16( aGold, ref Instance.m_gainGoldMonsterDgSum);
    }

    /// <summary>
    /// ダンジョン内のギミックから獲得したゴールドを加算する
    /// </summary>
    /// <param name="aGold">加算するゴールド</param>
    public static void AddGainGoldGimmick(int aGold)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        if (AcDgInfoManager.IsTutorialDungeon())
        {
            return;
        }

        // Gimmick gold follows the same three-way update as monster gold and is sent as
        // PlayLog.gain_gold_from_gold_bag.
        Instance.m_gainGoldGimmickDg += aGold;
        Instance.m_gainGoldFloor += aGold;
        Instance._addIntValueToString16( aGold, ref Instance.m_gainGoldGimmickDgSum);
    }

    /// <summary>
    /// フロア終了時に獲得したゴールド
    /// </summary>
    public static void AddGainGoldFloorResult(int aGold)
    {
        if (!IsValid)
        {
            AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        if (AcDgInfoManager.IsTutorialDungeon())
        {
            return;
        }

        // Floor bonus gold follows the same three-way update and is sent as
        // PlayLog.gain_gold_from_floor_bonus.
        Instance.m_gainGoldFloorBonusDg += aGold;
        Instance.m_gainGoldFloor += aGold;
        Instance._addIntValueToString16(aGold, ref Instance.m_gainGoldFloorBonusDgSum);
    }

    /// <summary>
    /// ダンジョン内の能力値ボーナスで入手したゴールドを加算する
    /// </summary>
    /// <param name="aGold">加算値</param>
    public static void AddGainGoldAbility(int aGold)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        if (AcDgInfoManager.IsTutorialDungeon())
        {
            return;
        }

        // Ability gold follows the same three-way update and is sent as
        // PlayLog.gain_gold_from_ability, but _getGainGoldTotal does not include it.
        Instance.m_gainGoldAbilityDg += aGold;
        Instance.m_gainGoldFloor += aGold;
        Instance._addIntValueToString16( aGold, ref Instance.m_gainGoldAbilityDgSum);
    }

    /// <summary>
    /// ダンジョン内の獲得経験値を加算する
    /// </summary>
    /// <param name="aAddExp">加算値</param>
    public static void AddTotalExpDg(int aAddExp)
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return;
        }

        if (AcDgInfoManager.IsTutorialDungeon())
        {
            return;
        }

        // Experience has only a run total and its hexadecimal copy; there is no floor-level
        // experience field.
        Instance.m_totalExpDg += aAddExp;
        Instance._addIntValueToString16( aAddExp, ref Instance.m_totalExpDgSum);
    }

    /// <summary>
    /// ダンジョン内の獲得経験値を返す
    /// </summary>
    /// <returns>獲得経験値</returns>
    public static int GetTotalExpDg()
    {
        if( !IsValid )
        {
            AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED);
            return 0;
        }

        // Reports the smaller of the int and the hexadecimal copy, and 0 if the string does not
        // parse.
        return Instance._getMinValueIntString( Instance.m_totalExpDg, Instance.m_totalExpDgSum );
    }

    protected override void Awake()
    {
        // base.Awake runs first, then every list, dictionary and counter is created or zeroed
        // here, so the recorder is usable straight after Awake.
        base.Awake();

        // ダンジョン開始時に存在した所持アイテム
        m_startItemIdListFloor = new List<long>();

        // ダンジョン中に使用・入手・破棄したアイテム
        m_useItemList = new List<AcDgRecorderItemInfo>();
        m_getItemList = new List<AcDgRecorderItemInfo>();
        m_trashItemList = new List<AcDgRecorderItemInfo>();

        // ダンジョン脱出により終了
        m_exitReason = Protocol.ResultDungeon.EXIT;

        // ダンジョン内進行フロア数
        m_progressFloorCount = 0;

		// フロアクリア時間
        m_clearTimeList = new List<float>();

        // 救出した棺
        m_coffinDataList = new List<Protocol.CoffinGetData>();

        // 購入したジェム
        m_buyGemCount = 0;

        // フロア開始の時刻
        m_floorStartTime = 0.0f;

        // ゲーム進行途中で発生したゲーム状況
        m_gameProgressStatusType = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NONE;

        // ワープさせるフロアのID
        m_warpFloorId = 0U;

        // ダンジョン中に使用した超魔法データ
        m_usedSpellDataList = new List<Protocol.SpellData>();

        // ダンジョン中のやられた回数
        m_continueCount = 0;

        // ダンジョン中のやられた回数の合計
        m_continueCountTotal = 0;

        // ダンジョン中に死んだ回数
        m_deathCount = 0;

        // ダンジョン中でのターン経過回数
        m_turnEndCount = 0;

        // ダンジョン中の攻撃キャンセル回数
        m_attackCancelCount = 0;

        // フロア内での空腹が発生ターン数
        m_hungryCount = 0;

        // フロア内での空腹ダメージが発生したターン数
        m_hungryDamageCount = 0;

        // フロア内でのHPが低下している回数
        m_lowHpCount = 0;

        // フロア内でのHPが低下していて回復した回数
        m_lowHpTurnCount = 0;

        // フロア内で奥義ゲージをためている回数
        m_skillGaugeMaxCount = 0;

        // フロア内で奥義ゲージをためていてターンを経過させた回数
        m_skillGaugeMaxTurnCount = 0;

        // フロア内での遺跡ウィンドウを開く回数
        m_floorObjectInfoWindowOpenCount = 0;

        // フロア内で攻撃(線をだす)した平均の上限を越えたブロック数
        m_attackOverChainBlockCountAverage = 0.0f;

        // フロア内で全滅させた回数
		m_enemyAllKillCount = 0;

        // フロア内での奥義使用回数
		m_totalSkillUseCount = 0;

        // フロア内での奥義回復アイテム使用回数
		m_itemUseCountRecover = 0;

        // フロア内での食料アイテム使用回数
		m_itemUseCountBread = 0;

        // 超魔法1の使用した回数
        m_gemSkill1UseCount = 0;

        // 超魔法2の使用した回数
        m_gemSkill2UseCount = 0;

        // 超魔法3の使用した回数
        m_gemSkill3UseCount = 0;

        // フロア内で一番高かった攻撃力
        m_bestAttackPow = 0;

        // フロア内で一番高かったHP
        m_bestHp = 0;

        // 終了した時のターン数
        m_endTurnCount = 0;

        // 倒したモンスター情報
        m_defeatMonsterList = new Dictionary<uint, int>();

        // フロア内での獲得ゴールド（ダンジョンのスコアで送信してリザルトでプレイヤー統計に送ります）
        m_gainGoldFloor = 0;

        // フロア内で救出した棺の数
        m_rescueCoffinCountFloor = 0;

        // フロア内で一番高い冒険レベル
        m_maxLevelFloor = 0;

        // フロア内で一番高かったATK
        m_maxAtkFloor = 0;

        // フロア内で一番高かったHP
        m_maxHpFloor = 0;

        // フロア内で経過した時間
        m_playSecondFloor = 0;

        // 一番高かったフロアの行動速度
        m_maxAgilityFloor = 0f;

        m_useItemListFloor = new List<uint>();

        m_getItemListFloor = new List<uint>();

        m_trashItemListFloor = new List<uint>();

        // フロア内でのターン経過回数
        m_turnEndCountFloor = 0;

        // Each int total starts at 0 with its string copy "0", so the two copies agree from the
        // start.
        _setIntAndString(0, ref m_gainGoldMonsterDg, ref m_gainGoldMonsterDgSum);

        _setIntAndString(0, ref m_gainGoldGimmickDg, ref m_gainGoldGimmickDgSum);

        _setIntAndString(0, ref m_gainGoldFloorBonusDg, ref m_gainGoldFloorBonusDgSum);

        _setIntAndString(0, ref m_gainGoldAbilityDg, ref m_gainGoldAbilityDgSum);

        // ダンジョン内でプレイしている時間
        m_playSecondDg = 0;

        // ダンジョン内の獲得経験値
        _setIntAndString(0, ref m_totalExpDg, ref m_totalExpDgSum);

        // ダンジョン内のモンスターを倒した数の計測用最大値
        m_monsterKillCountSum = "0";

        // フロア内で出現したアイテム種別
        m_apearItemIdListFloor = new List<uint>();
    }

    private void _clear()
    {
        // Only these four lists are emptied; counters and the per-floor id lists are kept.
        m_startItemIdListFloor.Clear();
        m_useItemList.Clear();
        m_getItemList.Clear();
        m_trashItemList.Clear();
    }

    private void _initializeDungeon(long[] aItemUniqueIdList, int aStartGold)
    {
        // Start ids are appended, not replaced, so any ids left from an earlier run stay unless
        // Clear ran first.
        _rgistStartItemId( aItemUniqueIdList );
        m_startGoldDg = aStartGold;
        m_progressFloorCount = 0;

        // ダンジョン終了時に返却する値
        m_endTurnCount = 0;


        // Each gold and experience total is reset together with its hexadecimal copy, so
        // _getMinValueIntString sees matching values.
        _setIntAndString(0, ref m_gainGoldMonsterDg, ref m_gainGoldMonsterDgSum);

        _setIntAndString(0, ref m_gainGoldGimmickDg, ref m_gainGoldGimmickDgSum);

        _setIntAndString(0, ref m_gainGoldFloorBonusDg, ref m_gainGoldFloorBonusDgSum);

        _setIntAndString(0, ref m_gainGoldAbilityDg, ref m_gainGoldAbilityDgSum);

        // ダンジョン内でプレイしている時間
        m_playSecondDg = 0;

        // ダンジョン内の獲得経験値
        _setIntAndString(0, ref m_totalExpDg, ref m_totalExpDgSum);

        // ダンジョン内のモンスターを倒した数の計測用最大値
        m_monsterKillCountSum = "0";
    }

    private void _initializeDungeonResume(long[] aItemUniqueIdList)
    {
        // The resume path keeps every counter and only appends the start ids.
        _rgistStartItemId( aItemUniqueIdList );
    }

    private void _finalizeDungeon(out Protocol.HandlingLog oHandlingLog, out Protocol.PlayLog oPlayLog)
    {
        // Protocol データ作成 Start
        oHandlingLog = new Protocol.HandlingLog();

        // Every HandlingLog field comes from run-wide counters, none of which _initializeFloor
        // resets.
        oHandlingLog.move_camera_count = m_turnEndCount;
		oHandlingLog.cancel_attack_count = m_attackCancelCount;
		// Each ratio is guarded against a zero divisor; for example, 3 hungry-damage turns over 10
		// hungry turns gives 0.3, and 0 hungry turns gives 0.
		oHandlingLog.recover_hungry_turn = m_hungryCount <= 0 ? 0f : (float)m_hungryDamageCount / (float)m_hungryCount;
		oHandlingLog.recover_hp_turn = m_lowHpCount <= 0 ? 0f : (float)m_lowHpTurnCount / (float)m_lowHpCount;
		oHandlingLog.use_skill_turn = m_skillGaugeMaxCount <= 0 ? 0f : (float)m_skillGaugeMaxTurnCount / (float)m_skillGaugeMaxCount;
		oHandlingLog.floor_window_count = m_floorObjectInfoWindowOpenCount;
		oHandlingLog.over_draw_line_count = m_attackOverChainBlockCountAverage;
        // Uses 0 seconds when the time counter has no instance; otherwise its total uncontrolled
        // time is truncated to an int.
        oHandlingLog.non_operation_sec = !AcDgTimeCounter.IsValid ? 0 : (int)AcDgTimeCounter.GetTotalUncontrolTime();	// 操作なしの秒数
		oHandlingLog.is_kill_all = 0 < m_enemyAllKillCount;


        // Each source total is replaced by the smaller of its int and hexadecimal copies before
        // use, so the values sent and summed below are the reconciled ones.
        m_gainGoldMonsterDg = _getMinValueIntString(m_gainGoldMonsterDg, m_gainGoldMonsterDgSum);

        m_gainGoldGimmickDg = _getMinValueIntString(m_gainGoldGimmickDg, m_gainGoldGimmickDgSum);

        m_gainGoldFloorBonusDg = _getMinValueIntString(m_gainGoldFloorBonusDg, m_gainGoldFloorBonusDgSum);

        m_gainGoldAbilityDg = _getMinValueIntString(m_gainGoldAbilityDg, m_gainGoldAbilityDgSum);

        oPlayLog = new Protocol.PlayLog();
        // max_floor and max_level are read from other managers at the time of the call, not from
        // fields of this recorder.
        oPlayLog.max_floor = AcDgFloorNoManager.GetCurrentFloorNo();
        oPlayLog.max_level = DataHolderNew.Instance.UserData.Level;
        // Starts from the change in TotalGold since the dungeon began; for example, start 100 and
        // TotalGold 400 give 300.
        oPlayLog.gain_gold = DataHolderNew.Instance.UserData.TotalGold - m_startGoldDg;
		oPlayLog.use_skill_count = m_totalSkillUseCount;
		oPlayLog.use_recover_item_count = m_itemUseCountRecover;
		oPlayLog.use_food_count = m_itemUseCountBread;
		oPlayLog.continue_count = m_continueCountTotal;
		oPlayLog.use_spell1_count = m_gemSkill1UseCount;
		oPlayLog.use_spell2_count = m_gemSkill2UseCount;
		oPlayLog.use_spell3_count = m_gemSkill3UseCount;
		oPlayLog.max_attack_value = m_bestAttackPow;
		oPlayLog.max_hp = m_bestHp;
		oPlayLog.gain_gold_from_monster = m_gainGoldMonsterDg;
		oPlayLog.gain_gold_from_gold_bag = m_gainGoldGimmickDg;
		oPlayLog.gain_gold_from_floor_bonus = m_gainGoldFloorBonusDg;
		oPlayLog.gain_gold_from_ability = m_gainGoldAbilityDg;
		oPlayLog.play_second = m_playSecondDg;

        // Sums the four reconciled sources; this total is compared with the TotalGold difference
        // below.
        int total = m_gainGoldMonsterDg + m_gainGoldGimmickDg + m_gainGoldFloorBonusDg + m_gainGoldAbilityDg;

        // TotalGoldはサーバで再計算されるので計算は同じにする
        if (total != oPlayLog.gain_gold)
		{
            // When the two differ the smaller is kept and clamped to the range 0 to GOLD_MAX: with
            // a difference of 300 and a source total of 250, gain_gold becomes 250 and Gold is set
            // to 100 + 250 = 350.
            int fixValue = total < oPlayLog.gain_gold ? total : oPlayLog.gain_gold;
            fixValue = LcUtility.ClampValue(fixValue, 0, Singleton<AcMasterDataAll>.Instance.GetValue(EMasterDataAllKey.GOLD_MAX.ToString()));
            oPlayLog.gain_gold = fixValue;
            // Writes the corrected value into the user's Gold, so this method changes user data as
            // well as building the logs.
            DataHolderNew.Instance.UserData.Gold = m_startGoldDg + oPlayLog.gain_gold;
        }
        // Protocol データ作成 End
    }

    private void _initializeFloor(List<ItemInfo> aFloorItemInfoList)
    {
        // Per-floor counters and maxima go back to 0 here, while run-wide counters and maxima are
        // left as they are.
        m_buyGemCount = 0;
        // Records the real time since startup at which the floor began.
        m_floorStartTime = Time.realtimeSinceStartup;

        m_usedSpellDataList.Clear();
        m_continueCount = 0;
		m_deathCount = 0;
        m_warpFloorId = 0U;

        m_gainGoldFloor = 0;
        m_rescueCoffinCountFloor = 0;
        m_maxLevelFloor = 0;
        m_maxAtkFloor = 0;
        m_maxHpFloor = 0;
        m_playSecondFloor = 0;
        m_maxAgilityFloor = 0f;

        m_useItemListFloor.Clear();

        m_getItemListFloor.Clear();

        m_trashItemListFloor.Clear();

        // フロア内でのターン経過回数
        m_turnEndCountFloor = 0;

        // フロア内に出現したアイテム種別
        m_apearItemIdListFloor.Clear();
        // The appear list is rebuilt from every item id currently in the inventory, with each id
        // added only once.
        foreach (AcItemOwn itemOwn in DataHolderNew.Instance.ItemInventory.ItemOwnList)
        {
            if (m_apearItemIdListFloor.Contains(itemOwn.ItemRecordLink.Id))
            {
                continue;
            }
            m_apearItemIdListFloor.Add(itemOwn.ItemRecordLink.Id);
        }

        // Item ids from the floor's item list are then added, again skipping ids already present;
        // the cast keeps the item_id value as uint.
        if (!LcUtility.IsNullOrEmptyList(aFloorItemInfoList))
        {
            foreach (ItemInfo info in aFloorItemInfoList)
            {
                if (m_apearItemIdListFloor.Contains((uint)info.item_id))
                {
                    continue;
                }
                m_apearItemIdListFloor.Add((uint)info.item_id);
            }
        }
        
        // The run-level use and discard lists are emptied per floor, but the run-level pickup list
        // is not.
        m_useItemList.Clear();
        m_trashItemList.Clear();
    }

    private void _finalizeFloor(out Protocol.ScoreDetail oScoreDetail, bool aIsTutorialDungeon)
    {
        // Protocol データ作成 Start
        oScoreDetail = new Protocol.ScoreDetail();
		// Floor values, status and billing come straight from the fields; floor_type is read from
		// AcDgInfoManager at the time of the call.
		oScoreDetail.play_second = m_playSecondFloor;
		oScoreDetail.game_status = m_gameProgressStatusType;
		oScoreDetail.billing_value = m_buyGemCount;
		oScoreDetail.floor_type = (int)AcDgInfoManager.GetCurrentFloorType();
		oScoreDetail.warp_floor_id = (int)m_warpFloorId;

        // In a tutorial dungeon no item ids are sent; otherwise each per-floor id list is grouped
        // into ItemInfo entries with counts.
        if (!aIsTutorialDungeon)
        {
            List<ItemInfo> itemInfoUseList = _getFloorItemListToSv(m_useItemListFloor);
            if (!LcUtility.IsNullOrEmptyList(itemInfoUseList))
            {
                oScoreDetail.use_item_info.AddRange(itemInfoUseList);
            }

            List<ItemInfo> itemInfoGetList = _getFloorItemListToSv(m_getItemListFloor);
            if (!LcUtility.IsNullOrEmptyList(itemInfoGetList))
            {
                oScoreDetail.get_item_info.AddRange(itemInfoGetList);
            }

            List<ItemInfo> itemInfoTrashList = _getFloorItemListToSv(m_trashItemListFloor);
            if (!LcUtility.IsNullOrEmptyList(itemInfoTrashList))
            {
                oScoreDetail.trash_item_info.AddRange(itemInfoTrashList);
            }
        }

        // Added in every case, tutorial or not.
        oScoreDetail.spell_data.AddRange(m_usedSpellDataList);
		oScoreDetail.continue_count = m_continueCount;
		oScoreDetail.death_count = m_deathCount;
		// stage_count is fixed at 1 for the tutorial; otherwise it is the StepId of the current
		// map.
		oScoreDetail.stage_count = aIsTutorialDungeon ? 1 : DataHolderNew.Instance.MapData.StepId;
		oScoreDetail.gain_gold = m_gainGoldFloor;
		oScoreDetail.rescue_coffin_count = m_rescueCoffinCountFloor;
		oScoreDetail.max_level = m_maxLevelFloor;
		oScoreDetail.max_atk = m_maxAtkFloor;
		oScoreDetail.max_hp = m_maxHpFloor;
		oScoreDetail.max_agility = m_maxAgilityFloor;
        // Protocol データ作成 End
    }

    /// <summary>
    /// 値文字列のセット
    /// </summary>
    /// <param name="aValue"></param>
    /// <param name="oInt"></param>
    /// <param name="oString"></param>
    private void _setIntAndString(int aValue, ref int oInt, ref string oString)
    {
        // Keeps an int and its string copy in step; the string is written in decimal, which
        // matches the hexadecimal form only for 0 to 9, as in the calls with 0.
        oInt = aValue;
        oString = aValue.ToString();
    }

	/// <summary>
	/// ダンジョン開始時に存在した所持アイテムを登録する。
	/// </summary>
	/// <param name="aUniqueIdList">ダンジョン開始時に存在した所持アイテム</param>
    private void _rgistStartItemId(long[] aUniqueIdList)
    {
        // A null or empty array adds nothing.
        if( LcUtility.IsNullOrEmptyArray(aUniqueIdList) )
        {
        	return;
        }

        // Ids are appended one by one, so duplicates are kept if the same id is passed twice.
        foreach( long rUniqueId in aUniqueIdList )
        {
            m_startItemIdListFloor.Add( rUniqueId );
        }
    }

    private void _removeGetItem( uint aUniqueId, AcMasterDataItemRecord aItemRecord )
    {
        // Use-type items are tracked by item id with a count, so one count is removed; other items
        // are tracked one per entry, so the entry with the matching client id is removed.
        if( AcGameUtility.IsUseItemType( aItemRecord.Type ) )
        {
            _decUseItemCount( m_getItemList, aItemRecord.Id );
        }
        else
        {
            _removeItemAtClientUniqueId( m_getItemList, aUniqueId );
        }
    }

    private void _decUseItemCount( List<AcDgRecorderItemInfo> aItemInfoList, uint aItemId )
    {
        // Scans from the end and stops at the first match, so only the most recent entry for this
        // item id is changed.
        for( int i = aItemInfoList.Count - 1; 0 <= i; i-- )
        {
            if( aItemInfoList[i].ItemRecordLink.Id != aItemId )
            {
                continue;
            }

            // A count above 1 is lowered; an entry holding its last count is removed entirely.
            if( 1 < aItemInfoList[i].Count )
            {
                aItemInfoList[i].Count--;
            }
            else
            {
                aItemInfoList.RemoveAt(i);
            }
            return;
        }
    }

    private void _removeItemAtClientUniqueId( List<AcDgRecorderItemInfo> aItemInfoList, uint aUniqueItemId )
    {
        // Removes at most one entry, the latest one with the given client id; no match leaves the
        // list unchanged.
        for( int i = aItemInfoList.Count - 1; 0 <= i; i-- )
        {
            if( aItemInfoList[i].ClientUniqueItemId == aUniqueItemId )
            {
                aItemInfoList.RemoveAt(i);
                return;
            }
        }
    }

    private void _registUseItem(long aServerUniqueId, uint aUniqueId, AcMasterDataItemRecord aItemRecord, int aLevel)
    {
        // Non-use-type items are not recorded as used at all.
        if( !AcGameUtility.IsUseItemType( aItemRecord.Type ) )
        {
            return;
        }

	    // An item held at dungeon start is recorded as used, with one entry per server id and a
	    // count; using it twice gives one entry with Count 2.
	    if( m_startItemIdListFloor.Any (elm => elm == aServerUniqueId) )
	    {
	    	AcDgRecorderItemInfo itemInfo = m_useItemList.FirstOrDefault(elm => elm.ServerUniqueItemId == aServerUniqueId);
            if( itemInfo == null )
            {
                m_useItemList.Add( new AcDgRecorderItemInfo( aServerUniqueId, aUniqueId, aItemRecord, 1, aLevel ) );
            }
            else
            {
            	itemInfo.Count++;
            }
	    }
	    else
	    {
	    	// An item gained inside the dungeon is taken off the pickup list instead, so picking
	    	// up and then using it leaves no net record.
	    	_removeGetItem( aUniqueId, aItemRecord );
	    }
    }

    private void _registTrashItem(long aServerUniqueId, uint aUniqueId, AcMasterDataItemRecord aItemRecord, int aLevel)
    {
    	// Discards follow the same rule as use, but without the use-type filter: start items are
    	// counted per server id, and other items cancel a pickup.
    	if( m_startItemIdListFloor.Any (elm => elm == aServerUniqueId) )
	    {
	    	AcDgRecorderItemInfo itemInfo = m_trashItemList.FirstOrDefault(elm => elm.ServerUniqueItemId == aServerUniqueId);
            if( itemInfo == null )
            {
                m_trashItemList.Add( new AcDgRecorderItemInfo( aServerUniqueId, aUniqueId, aItemRecord, 1, aLevel ) );
            }
            else
            {
            	itemInfo.Count++;
            }
	    }
	    else
	    {
	    	_removeGetItem( aUniqueId, aItemRecord );
	    }
    }

    private bool _isTrashedItemByServerUniqueId( long aServerUniqueId )
    {
        // Linear scan of the run-level discard list by server id.
        for( int i = 0; i < m_trashItemList.Count; i++ )
        {
	    	if( aServerUniqueId == m_trashItemList[i].ServerUniqueItemId )
            {
                return true;
            }
	    }
        return false;
    }

    private void _removeTrashedItemByServerUniqueId( long aServerUniqueId )
    {
        for( int i = m_trashItemList.Count - 1; 0 <= i; i-- )
        {
	    	if( aServerUniqueId != m_trashItemList[i].ServerUniqueItemId )
            {
                continue;
            }

	    	// A count of 2 or more is lowered by one; a count of 1 removes the entry.
	    	if( 2 <= m_trashItemList[i].Count )
	    	{
	    		m_trashItemList[i].Count--;
	    	}
	    	else
	    	{
	    		m_trashItemList.RemoveAt( i );
	    	}
	    	break;
	    }
    }
    
    /// <summary>
    /// Records a pickup at run level: it filters by the appear list, undoes an earlier discard of
    /// the same server id, and otherwise merges use-type items by item id or adds a new entry.
    /// </summary>
    private void _registGetItem(uint aUniqueId, AcMasterDataItemRecord aItemRecord, int aLevel, long aServerUniqueId)
    {
        // リスキーから拾ったアイテム以外はヒットしない種別なら無視する
        if( !m_apearItemIdListFloor.Contains( aItemRecord.Id )
            && !AcDgUtility.IsPopableItemId(aItemRecord.Id) )
        {
            // A pickup is ignored when its id is neither in the floor's appear list nor accepted
            // by AcDgUtility.IsPopableItemId.
            return;
        }

        // Picking back up an item discarded earlier in this run removes one discard count instead
        // of recording a pickup.
        if( _isTrashedItemByServerUniqueId( aServerUniqueId ) )
        {
            _removeTrashedItemByServerUniqueId( aServerUniqueId );
            return;
        }

        // Use-type items with an existing entry only raise that entry's count, so three pickups of
        // the same item give one entry with Count 3.
        if( _isRegistedUseItem(aItemRecord.Id, m_getItemList) )
        {
            AcDgRecorderItemInfo itemInfo = m_getItemList.FirstOrDefault(elm => elm.ItemRecordLink.Id == aItemRecord.Id);
            itemInfo.Count++;
        }
        else
        {
            // New entries store 0 as the server unique id, so _convertItemRecordToItemInfo sends
            // unique_item_id 0 for pickups.
            AcDgRecorderItemInfo itemInfo = new AcDgRecorderItemInfo( 0, aUniqueId, aItemRecord, 1, aLevel );
            m_getItemList.Add(itemInfo);
        }
    }

    private bool _isRegistedUseItem(uint aItemId, List<AcDgRecorderItemInfo> aItemInfoList)
    {
        if (LcUtility.IsNullOrEmptyList(aItemInfoList))
        {
            return false;
        }
        // Matches only entries that have the same item id and a use-type record.
        return aItemInfoList.Any( elm => ( elm.ItemRecordLink.Id == aItemId ) && AcGameUtility.IsUseItemType( elm.ItemRecordLink.Type ) );
    }

    private List<ItemInfo> _getUseItemListToSv()
    {
    	List<ItemInfo> oItemInfoList = new List<ItemInfo>();

    	// Reads the list through the static getter, which performs the IsValid check again.
    	List<AcDgRecorderItemInfo> itemRecordList = GetUseItemList();
	    if( LcUtility.IsNullOrEmptyList(itemRecordList) )
	    {
	    	return oItemInfoList;
	    }

        foreach (AcDgRecorderItemInfo itemRecord in itemRecordList)
        {
            // Null results from the conversion are skipped, so a null entry in the list is simply
            // left out.
            ItemInfo itemInfo = _convertItemRecordToItemInfo(itemRecord);

		    if( itemInfo != null )
		    {
		    	oItemInfoList.Add( itemInfo );
		    }
	    }
    	return oItemInfoList;
    }

    private List<ItemInfo> _getGetItemListToSv()
    {
    	List<ItemInfo> oItemInfoList = new List<ItemInfo>();

    	// Same conversion as for used items, applied to the run-level pickup list.
    	List<AcDgRecorderItemInfo> itemRecordList = GetGetItemIdList();
        if (LcUtility.IsNullOrEmptyList(itemRecordList))
        {
            return oItemInfoList;
        }

        foreach (AcDgRecorderItemInfo itemRecord in itemRecordList)
        {
            ItemInfo itemInfo = _convertItemRecordToItemInfo(itemRecord);

            if (itemInfo != null)
            {
                oItemInfoList.Add( itemInfo );
            }
        }
    	return oItemInfoList;
    }

    private List<ItemInfo> _getTrashItemListToSv()
    {
    	List<ItemInfo> oItemInfoList = new List<ItemInfo>();

    	// Same conversion again, applied to the run-level discard list.
    	List<AcDgRecorderItemInfo> itemRecordList = GetTrashItemList();
	    if( LcUtility.IsNullOrEmptyList(itemRecordList) )
	    {
	    	return oItemInfoList;
	    }

        foreach (AcDgRecorderItemInfo itemRecord in itemRecordList)
        {
            ItemInfo itemInfo = _convertItemRecordToItemInfo(itemRecord);

		    if( itemInfo != null )
		    {
		    	oItemInfoList.Add( itemInfo );
		    }
	    }
    	return oItemInfoList;
    }

    private List<ItemInfo> _getLostItemListToSv()
    {
        // Builds and returns a new empty list.
        List<ItemInfo> oItemInfoList = new List<ItemInfo>();
        return oItemInfoList;
    }

    private List<ItemInfo> _getFloorItemListToSv(List<uint> aItemList)
    {
        List<ItemInfo> oItemInfoList = new List<ItemInfo>();

        if (LcUtility.IsNullOrEmptyList(aItemList))
        {
            return oItemInfoList;
        }

        // Groups repeated ids into one entry with a count and skips 0; for example, [5, 7, 5, 0]
        // becomes {5, count 2} and {7, count 1}.
        for (int i = 0; i < aItemList.Count; i++)
        {
            uint itemId = aItemList[i];

            if (itemId == 0)
            {
                continue;
            }

            bool isFind = false;
            for (int j = 0; j < oItemInfoList.Count; j++)
            {
                if (oItemInfoList[j].item_id == itemId)
                {
                    oItemInfoList[j].count++;
                    isFind = true;
                    break;
                }
            }

            if (isFind)
            {
                continue;
            }

            ItemInfo itemInfo = new ItemInfo();
            itemInfo.item_id = (int)itemId;
            // Per-floor ids carry no level, so every entry is sent with level 1.
            itemInfo.item_level = 1;
            itemInfo.count = 1;

            oItemInfoList.Add(itemInfo);
        }

        return oItemInfoList;
    }

    private void _addProgressFloorCount( int aAdd )
    {
        // Keeps progress at 0 or above, whatever is added.
        m_progressFloorCount =  LcUtility.ClampValue( m_progressFloorCount + aAdd, 0, int.MaxValue );
    }

    private void _setGameProgressStatusType(Protocol.GameProgressStatusType aGameProgressStatusType)
    {
        // ゲーム進行途中で発生したゲーム状況を記録する。
        m_gameProgressStatusType = aGameProgressStatusType;
    }

    /// <summary>
    /// Sets both the warp status and the target floor id, which _finalizeFloor sends as game_status
    /// and warp_floor_id.
    /// </summary>
    private void _setWarpInfo(uint aWarpFloorId)
    {
        // ゲーム進行途中で発生したゲーム状況を記録。
        m_gameProgressStatusType = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_WARP_MOVE;
        // ワープさせるフロアのIDを記録
        m_warpFloorId = aWarpFloorId;
    }

    private void _addUsedGemSpellData(Protocol.BuySpellType aUsedSpellType)
    {
        // One SpellData per spell type, created with count 1 on first use and raised by one
        // afterwards.
        Protocol.SpellData spellData = m_usedSpellDataList.FirstOrDefault(elm => elm.buy_spell_type == aUsedSpellType);
        if( spellData == null )
        {
            spellData = new Protocol.SpellData();
            spellData.buy_spell_type = aUsedSpellType;
            spellData.count = 1;
            m_usedSpellDataList.Add( spellData );
        }
        else
        {
            spellData.count++;
        }

        // Only the recover, escape and destroy types also raise a run-wide counter, as use_spell1
        // to use_spell3 in that order; other types appear only in the list.
        switch( aUsedSpellType )
        {
          case Protocol.BuySpellType.BUY_SPELL_TYPE_RECOVER:    m_gemSkill1UseCount++; break;
          case Protocol.BuySpellType.BUY_SPELL_TYPE_ESCAPE:    m_gemSkill2UseCount++; break;
          case Protocol.BuySpellType.BUY_SPELL_TYPE_DESTORY:    m_gemSkill3UseCount++; break;
        }
    }

    private Protocol.ItemInfo _convertItemRecordToItemInfo(AcDgRecorderItemInfo aItemRecord)
    {
        if( aItemRecord == null )
        {
            return null;
        }

		Protocol.ItemInfo itemInfo = new Protocol.ItemInfo();
		// The basic fields come from the recorded entry; without a matching owned item these are
		// all that is sent.
		itemInfo.unique_item_id = aItemRecord.ServerUniqueItemId;
		itemInfo.item_id = (int)aItemRecord.ItemRecordLink.Id;
		itemInfo.item_level = aItemRecord.Level;
		itemInfo.count = aItemRecord.Count;

        // The owned item is looked up by client unique id; if none is found, for example because
        // the item has already been consumed, is_equip and the skills stay unset.
        AcItemOwn itemOwn = DataHolderNew.Instance.ItemInventory.FindItemOwn(aItemRecord.ClientUniqueItemId);
        if( itemOwn == null )
        {
            return itemInfo;
        }

        // For records whose type equals 1000u, the level and up to five skill ids are taken from
        // the owned item; a list with 3 skills fills skill1 to skill3.
        if( aItemRecord.ItemRecordLink.Type == 1000u )
        {
            itemInfo.item_level = itemOwn.Level;
            if(!LcUtility.IsNullOrEmptyList(itemOwn.SkillIdList))
            { 
                if(1 <= itemOwn.SkillIdList.Count)
                {
                    itemInfo.skill1 = (int)itemOwn.SkillIdList[0];
                }
                if(2 <= itemOwn.SkillIdList.Count)
                {
                    itemInfo.skill2 = (int)itemOwn.SkillIdList[1];
                }
                if(3 <= itemOwn.SkillIdList.Count)
                {
                    itemInfo.skill3 = (int)itemOwn.SkillIdList[2];
                }
                if(4 <= itemOwn.SkillIdList.Count)
                {
                    itemInfo.skill4 = (int)itemOwn.SkillIdList[3];
                }
                if(5 <= itemOwn.SkillIdList.Count)
                {
                    itemInfo.skill5 = (int)itemOwn.SkillIdList[4];
                }
            }
        }
        // is_equip is set for every record whose owned item is found, whatever its type.
        itemInfo.is_equip = itemOwn.IsEquipped;
        return itemInfo;
    }

    private void _addDefeatMonster(uint aMonsterId)
    {
        // Counts defeats per monster id, starting at 1 the first time an id is seen.
        if( m_defeatMonsterList.ContainsKey(aMonsterId) )
        {
            m_defeatMonsterList[aMonsterId]++;
        }
        else
        {
            m_defeatMonsterList.Add(aMonsterId, 1);
        }

        // Each defeat also adds 1 to the hexadecimal total, so after 26 defeats it reads "1A".
        _addIntValueToString16(1, ref m_monsterKillCountSum);
    }

    private List<Protocol.MonsterAttackData> _getDefeatMonsterToSv()
    {
        List<Protocol.MonsterAttackData> oList = new List<Protocol.MonsterAttackData>();

        if (LcUtility.IsNullOrEmptyDictionary(m_defeatMonsterList))
        {
            return oList;
        }

        // Produces one MonsterAttackData per distinct monster id, with its count.
        foreach (uint monsterid in m_defeatMonsterList.Keys)
        {
            Protocol.MonsterAttackData monsterData = new Protocol.MonsterAttackData();
            monsterData.monster_id = (int)monsterid;
            monsterData.count = m_defeatMonsterList[monsterid];

            oList.Add(monsterData);
        }

        return oList;
    }

    private int _getMonsterKillCount()
    {
        // An empty dictionary gives 0 even if the hexadecimal total is not 0.
        if( LcUtility.IsNullOrEmptyDictionary( m_defeatMonsterList ) )
        {
            return 0;
        }

        int retInt = 0;
        // An unparsable hexadecimal total also gives 0.
        if( !int.TryParse( m_monsterKillCountSum, System.Globalization.NumberStyles.HexNumber, null, out retInt ) )
        {
            return 0;
        }

        int counter = 0;
        foreach( uint rMonsterId in m_defeatMonsterList.Keys )
        {
            counter += m_defeatMonsterList[rMonsterId];
        }

        // On a mismatch a warning is logged and the smaller value is returned; a hex total of 12
        // against dictionary counts summing to 10 returns 10.
        if( retInt != counter )
        {
            LcLogger.Warning( "kill monster count mismatch." );
            return retInt < counter ? retInt : counter;
        }

        return retInt;
    }

    private void _registUseItemFloor(uint aItemId)
    {
        // A use cancels the most recent pickup of the same id on this floor; only when there is
        // none is the id added to the use list.
        for (int i = m_getItemListFloor.Count - 1; 0 <= i; i--)
        {
            if (m_getItemListFloor[i] == aItemId)
            {
                m_getItemListFloor.RemoveAt(i);
                return;
            }

        }
        m_useItemListFloor.Add(aItemId);
    }

    private void _registGetItemFloor(uint aItemId)
    {
        // Uses the same filter as _registGetItem, so the per-floor and run-level pickup records
        // ignore the same items.
        if( !m_apearItemIdListFloor.Contains( aItemId ) && !AcDgUtility.IsPopableItemId( aItemId ) )
        {
            return;
        }

        // Picking up an id discarded on this floor removes one discard entry instead of adding a
        // pickup.
        for (int i = m_trashItemListFloor.Count - 1; 0 <= i; i--)
        {
            if (m_trashItemListFloor[i] == aItemId)
            {
                m_trashItemListFloor.RemoveAt(i);
                return;
            }
        }

        m_getItemListFloor.Add(aItemId);
    }

    private void _registTrashItemFloor(uint aItemId)
    {
        // A discard cancels the most recent pickup of the same id on this floor, otherwise it is
        // recorded.
        for (int i = m_getItemListFloor.Count - 1; 0 <= i; i--)
        {
            if (m_getItemListFloor[i] == aItemId)
            {
                m_getItemListFloor.RemoveAt(i);
                return;
            }
        }

        m_trashItemListFloor.Add(aItemId);
    }

    private int _getGainGoldTotal()
    {
        // Sums monster, gimmick and floor bonus gold, then returns the smaller of that sum and the
        // change in Gold since the start; 120 versus 100 returns 100.
        int dgGold = m_gainGoldMonsterDg + m_gainGoldGimmickDg + m_gainGoldFloorBonusDg;
        int userGold = DataHolderNew.Instance.UserData.Gold - GetStartGold();
        int result = dgGold < userGold ? dgGold : userGold;
        return result;
    }

    private void _addIntValueToString16(int aAdd, ref string aValue)
    {
        int retInt = 0;
        // A string that does not parse resets the copy to "0" and drops this addition.
        if (!int.TryParse(aValue, System.Globalization.NumberStyles.HexNumber, null, out retInt))
        {
            aValue = "0";
            return;
        }

        retInt += aAdd;

        // Stored in uppercase hexadecimal, so adding 10 to "5" gives "F".
        aValue = retInt.ToString("X");
    }

    private int _getMinValueIntString(int aInt, string aStr)
    {
        int intValue = 0;
        // An unparsable string makes the pair read as 0.
        if (!int.TryParse(aStr, System.Globalization.NumberStyles.HexNumber, null, out intValue))
        {
            return 0;
        }

        // Returns the smaller copy, so 500 with "1F4" gives 500, and 600 with "1F4" gives 500.
        return intValue < aInt ? intValue : aInt;
    }
}
