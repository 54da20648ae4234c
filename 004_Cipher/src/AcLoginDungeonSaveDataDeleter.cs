/*
 * Finishes a dungeon run left in the local save when the player logs in, reports it to the server,
 * and then moves to the next scene. Awake starts a coroutine that waits for AcNetworkManager,
 * registers three reply callbacks and then sets the ready flag. Delete starts one coroutine that
 * waits for that flag and sends requests one at a time. Each request sets m_networkState to
 * REQUESTING, and the coroutine polls until the matching callback sets it back to WAIT, so
 * StartStage (only for a run that never started), SetStageResult and ChangeUserEquip go out
 * strictly in that order. Between requests it deletes the local progress, copies stamina, gold and
 * inventory from the result reply into DataHolderNew, and picks the equipped weapon and shield.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class AcLoginDungeonSaveDataDeleter : Singleton<AcLoginDungeonSaveDataDeleter>
{
    /// <summary>
    /// Becomes true only after the three callbacks are registered; _crtnDelete waits on it so no
    /// request is sent before its reply handler exists.
    /// </summary>
    bool m_isReady;
    /// <summary>
    /// Handshake shared by the request methods and the callbacks. WAIT means idle, and the request
    /// methods set REQUESTING. Callbacks accept a reply only in REQUESTING or RETRY and then set
    /// WAIT. Nothing in this class sets RETRY.
    /// </summary>
    EDgNetworkState m_networkState;

    /// <summary>
    /// Filled by AcDgSaveData.LoadProgress in _crtnDelete and read again in
    /// _requestNetworkSetStageResult for the hero grid position.
    /// </summary>
    AcDgSaveDataReturn m_saveDataReturn;

    /// <summary>
    /// Master-data row for the current event id; it decides the no-bringing and item-lost rules
    /// applied to the result.
    /// </summary>
    AcMasterDataDungeonOriginalTimeTableRecord m_eventDungeonRecordLink;

	//通信関連
	Protocol.S2C_SetStageResult m_s2cSetStageResultArg;


    /// <summary>
    /// Returns at once and does nothing when IsValid is false; otherwise the work runs in a
    /// coroutine. Passing true sends an empty cancel result instead of the recorded run.
    /// </summary>
    public static void Delete(bool aIsSaveDataTooOld)
    {
        if(!IsValid)
            return;
        Instance._delete(aIsSaveDataTooOld);
    }

    /// <summary>
    /// Removes the three callbacks added in _crtnWaitSetup.
    /// </summary>
    void OnDestroy()
    {
        AcNetworkManager.UnregistNetworkCallbackStartStage(_networkCallbackStartStage);
        AcNetworkManager.UnregistNetworkCallbackSetStageResult(_networkCallbackSetStageResult);
        AcNetworkManager.UnregistNetworkCallbackChangeUserEquip(_networkCallbackChangeUserEquip);
    }

    protected override void Awake()
    {
        base.Awake();

        m_isReady = false;
        // Starting at WAIT lets the first request switch the state to REQUESTING; every poll loop
        // then waits for the state to return to WAIT.
        m_networkState = EDgNetworkState.WAIT;

        StartCoroutine(_crtnWaitSetup());
    }

    IEnumerator _crtnWaitSetup()
    {
        // yield return 0 resumes on the next frame, so readiness is checked once per frame.
        while (!AcNetworkManager.IsReady()) { yield return 0; }

        AcNetworkManager.RegistNetworkCallbackStartStage(_networkCallbackStartStage);
        AcNetworkManager.RegistNetworkCallbackSetStageResult(_networkCallbackSetStageResult);
        AcNetworkManager.RegistNetworkCallbackChangeUserEquip(_networkCallbackChangeUserEquip);

        m_isReady = true;
    }

    void _delete(bool aIsSaveDataTooOld)
    {
        StartCoroutine(_crtnDelete(aIsSaveDataTooOld));
    }

    IEnumerator _crtnDelete(bool aIsSaveDataTooOld)
    {
        // Delete can be called before setup has finished, so sending is held back until the
        // callbacks are registered.
        while (!m_isReady) { yield return 0; }

        m_saveDataReturn = new AcDgSaveDataReturn();

        // A failed load is treated like too-old data, so the empty cancel result is sent instead
        // of a result built from a broken save.
        bool isGood = AcDgSaveData.LoadProgress(m_saveDataReturn);
        if (!isGood)
            aIsSaveDataTooOld = true;

        m_eventDungeonRecordLink = AcMasterDataDungeonOriginalTimeTable.GetRecord((uint)SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.EventId);

		// When the saved run was never started, a StartStage round trip is completed before the
		// result is sent.
		if (!m_saveDataReturn.IsDgStarted)
        {
            _requestNetworkStartStage();
            // Polls until _networkCallbackStartStage sets WAIT; if no reply ever arrives, the
            // coroutine stays here.
            while (m_networkState != EDgNetworkState.WAIT) { yield return 0; }
        }

        _requestNetworkSetStageResult(m_eventDungeonRecordLink, m_saveDataReturn, SingletonDontDestroyGameObject<DataHolderNew>.Instance, aIsSaveDataTooOld);
        while (m_networkState != EDgNetworkState.WAIT) { yield return 0; }

        // Local progress is removed only after the result reply has come back.
        AcDgSaveData.DeleteProgress();

        //上記のSetStageResultに用いる装備情報の通信の後に↓を呼んでいる。
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.UseAbility();

        // The reply fields are copied only if a SetStageResult reply with data has arrived,
        // because the callback keeps the field unchanged when its argument is null.
        if(m_s2cSetStageResultArg != null)
        {
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Stamina            = m_s2cSetStageResultArg.stamina;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.RecoverStaminaSec = m_s2cSetStageResultArg.recover_stamina_sec;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.RecoverCoffinStamina = m_s2cSetStageResultArg.recover_coffin_stamina;
            // The recovery timer runs only while stamina is below the maximum. For example,
            // stamina 40 with a maximum of 50 starts the timer with recover_stamina_sec, while 50
            // of 50 stops it.
            if (m_s2cSetStageResultArg.stamina < SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.StaminaMax)
            {
                Singleton<AcGameStaminaTimer>.Instance.StartTimer(m_s2cSetStageResultArg.recover_stamina_sec);
            }
            else
            {
                Singleton<AcGameStaminaTimer>.Instance.StopTimer();
            }
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gold    = m_s2cSetStageResultArg.gold;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GoldArt = m_s2cSetStageResultArg.gold_art;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.UpdateDungeonDailyMission = m_s2cSetStageResultArg.update_daily_mission;
        }
        List<AcItemOwn> bringingItemList = new List<AcItemOwn>();
        // Snapshot of the owned items that have a server id, taken before the inventory is
        // cleared, so that their equipped flags survive the rebuild. The list created on the line
        // above is replaced at once.
        bringingItemList = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList.Where(elm => elm.ServerUniqueItemId != 0).ToList();

        // The inventory is cleared only when a reply exists. If item_bag_data is then null or
        // empty, the inventory stays empty.
        if (m_s2cSetStageResultArg != null)
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList.Clear();
        if( m_s2cSetStageResultArg != null && !LcUtility.IsNullOrEmptyList(m_s2cSetStageResultArg.item_bag_data) )
        {
            //所持アイテムの更新
            foreach (Protocol.ItemInfo itemInfo in m_s2cSetStageResultArg.item_bag_data)
            {
                // 所持は更新するが、装備状態だけは サーバーさんの処理の不備なのか
                // 通信前の装備状態で、報告されてしまうので、対策。（苦しいが、、、
                if( !LcUtility.IsNullOrEmptyList(bringingItemList) )
                {
                    // Matching is done on ServerUniqueItemId. If several snapshot entries share an
                    // id, the last one sets is_equip.
                    for(int i=0; i<bringingItemList.Count; i++)
                    {
                        AcItemOwn itemOwn = bringingItemList[i];
                        if( itemOwn.ServerUniqueItemId != itemInfo.unique_item_id )
                            continue;

                        itemInfo.is_equip = itemOwn.IsEquipped;
                    }
                }

                // One AcItemOwn is added per unit of count. A count of 3 calls AddItemOwn three
                // times with the same ItemInfo, and a count of 0 adds nothing.
                for (int i = 0; i < itemInfo.count; ++i)
                {
                    SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.AddItemOwn(itemInfo);
                }
            }
        }

        List<AcItemOwn> itemOwnListLink = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList;
        Protocol.ItemInfo equipWeapon = null;
        Protocol.ItemInfo equipShield = null;
        // Scans the rebuilt inventory. If several equipped items are weapons or shields, the last
        // one wins, and a slot with nothing equipped stays null and is sent as null.
        foreach (AcItemOwn itemOwn in itemOwnListLink)
        {
            if (!itemOwn.IsEquipped)
                continue;
            if (itemOwn.IsWeapon())
                equipWeapon = AcGameUtility.ConvertItemOwnToItemInfo(itemOwn);
            if (itemOwn.IsShield())
                equipShield = AcGameUtility.ConvertItemOwnToItemInfo(itemOwn);
        }

        // Sent after the rebuild so that it carries the merged equip state.
        _requestNetworkChangeUserEquip(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId, equipWeapon, equipShield);
        while (m_networkState != EDgNetworkState.WAIT) { yield return 0; }


        // For the default or map start scene the map level is reset to TITLE before the scene
        // change.
        if (SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneId == EStartSceneID.SSID_DEFAULT ||
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneId == EStartSceneID.SSID_MAP)
        {
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.Level = AcMapData.ELevel.TITLE;
        }
        string next_scene = SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneName;
        // The scene change comes last, after all three replies and the local updates.
        Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition(next_scene);
        yield break;
    }

    /// <summary>
    /// Sets REQUESTING and sends one of two payloads: all zeros and empties with CANCEL_RESTART
    /// when the data is too old, or the values built from AcDgRecorder otherwise.
    /// </summary>
    void _requestNetworkSetStageResult(AcMasterDataDungeonOriginalTimeTableRecord aEventDungeonRecord, AcDgSaveDataReturn aDungeonSaveData, DataHolderNew aDataHolder, bool aIsSaveDataTooOld)
    {
        m_networkState = EDgNetworkState.REQUESTING;

        bool isTutorialDungeon = AcGameUtility.IsTutorialDungeon((uint)aDataHolder.MapData.DungeonId);
        // Tutorial dungeons are always treated as no-bringing, so their item lists are sent empty.
        bool isNoBringing      = isTutorialDungeon || AcGameUtility.IsNoBringingItemDungeon(aEventDungeonRecord);

        if (aIsSaveDataTooOld)
        {//こっちは不完全データ送信なので、走行データとして保存しておいた情報もクリアしてサーバーに送信する。

            // Only game_status is set; the recorder is not finalized on this path.
            Protocol.ScoreDetail failScore = new Protocol.ScoreDetail();

            failScore.game_status = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART;

            AcNetworkManager.RequestNetworkSetStageResult(
                aDataHolder.UserData.UserId,
                aDataHolder.MapData.MapId,
                aDataHolder.MapData.DungeonId,
                aDataHolder.MapData.DungeonId,
                aDataHolder.UserData.FloorId,
                false,
                aDataHolder.MapData.EventId,
                failScore,
                new Protocol.HandlingLog(),
                new Protocol.PlayLog(),
                0/*gold*/,
                0/*exp*/,
                0/*floorCountProgress*/,
                new List<Protocol.ItemInfo>(),
                new List<Protocol.ItemInfo>(),
                new List<Protocol.ItemInfo>(),
                new List<Protocol.ItemInfo>(),
                new List<Protocol.MonsterAttackData>(),
                AcDgUtility.GetFailDataProgressDataTooOld(
                0/*AcDgSaveData.LoadProgress()で受け取るべきだったが、不完全データ送信なので不要*/,
                0/*AcDgSaveData.LoadProgress()で受け取るべきだったが、不完全データ送信なので不要*/),
                new List<Protocol.CoffinGetData>(),
                new List<Protocol.SpellData>(),
                0/*使用武器アイテムId*/,
                0/*使用盾アイテムId*/,
                0/*クリア時撃破数*/,
                new Protocol.DungeonDailyMissionRecord(),
                null
                );
        }
        else
        {//こっちは完全データ送信なので、走行データとして保存しておいた情報から 情報を作ってサーバーに送信する。

            // The status is set to NONE before the recorder is finalized into a score and logs.
            AcDgRecorder.SetGameProgressStatusType(Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NONE);

            Protocol.ScoreDetail score = null;
            Protocol.HandlingLog handlingLog = null;
            Protocol.PlayLog playLog = null;
            // FinalizeFloor fills the score, then FinalizeDungeon fills the handling and play
            // logs; both outputs are passed to the request.
            AcDgRecorder.FinalizeFloor(out score, isNoBringing);
            AcDgRecorder.FinalizeDungeon(out handlingLog, out playLog);

            // Gold is the gain since the start, for example 1500 current minus 1000 at the start
            // gives 500, and gold and exp are sent as 0 for a tutorial. If the save data or its
            // DayliMission is null, an empty daily mission record is sent.
            AcNetworkManager.RequestNetworkSetStageResult(
                aDataHolder.UserData.UserId,
                aDataHolder.MapData.MapId,
                aDataHolder.MapData.DungeonId,
                aDataHolder.MapData.DungeonId,
                aDataHolder.UserData.FloorId,
                false,
                aDataHolder.MapData.EventId,
                score,
                handlingLog,
                playLog,
                isTutorialDungeon ? 0 : aDataHolder.UserData.Gold - AcDgRecorder.GetStartGold()/*gold*/,
                isTutorialDungeon ? 0 : AcDgRecorder.GetTotalExpDg()/*exp*/,
                AcDgRecorder.GetProgressFloorCount()/*floorCountProgress*/,
                isNoBringing ? new List<Protocol.ItemInfo>() : AcDgRecorder.GetUseItemListToSv(),
                isNoBringing ? new List<Protocol.ItemInfo>() : AcDgRecorder.GetGetItemListToSv(),
                isNoBringing ? new List<Protocol.ItemInfo>() : AcDgRecorder.GetTrashItemListToSv(),
                isNoBringing ? new List<Protocol.ItemInfo>() : _getLostItemList(aEventDungeonRecord),
                AcDgUtility.GetMonsterAttackDataList(true),
                AcDgUtility.GetFailDataProgressDataTooOld(
                m_saveDataReturn.FloorHeroGridX,
                m_saveDataReturn.FloorHeroGridY
                ),
                AcDgRecorder.GetRescueCoffinDataList(),
                AcDgRecorder.GetUsedSpellData(),
                (int)SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.GetEquipWeaponId(),
                (int)SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.GetEquipShieldId(),
                AcDgRecorder.GetMonsterKillCount(),
                aDungeonSaveData != null && aDungeonSaveData.DayliMission != null ? aDungeonSaveData.DayliMission.GetDungeonDailyMissionRecord() : new Protocol.DungeonDailyMissionRecord(),
                null
                );
        }
    }

    /// <summary>
    /// Replies that arrive when no request is outstanding are ignored. A null argument still ends
    /// the wait but leaves m_s2cSetStageResultArg unchanged.
    /// </summary>
    ENetworkReceiveCallbackResult _networkCallbackSetStageResult(AcReceiveHeader aHeader, Protocol.S2C_SetStageResult aArg )
    {
		if ( m_networkState != EDgNetworkState.REQUESTING && m_networkState != EDgNetworkState.RETRY )
		{
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}
		
		m_networkState = EDgNetworkState.WAIT;

		if (aArg != null)
		{
			m_s2cSetStageResultArg = aArg;
		}

        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    /// <summary>
    /// Returns an empty list unless the event row marks items as lost. Each equip item gets its own
    /// entry. Other items are merged by item_id, so three potions of the same id give one entry
    /// whose count is raised by one for each copy after the first.
    /// </summary>
    List<Protocol.ItemInfo> _getLostItemList(AcMasterDataDungeonOriginalTimeTableRecord aEventDungeonRecord)
    {
        List<Protocol.ItemInfo> result = new List<Protocol.ItemInfo>();

        if (AcGameUtility.IsItemLostDungeon(aEventDungeonRecord) == false)
            return result;

        foreach (AcItemOwn itemOwn in SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList)
        {
            if( itemOwn.IsEquipItem() )
            {
                result.Add(AcGameUtility.ConvertItemOwnToItemInfo(itemOwn));
            }
            else
            {
                Protocol.ItemInfo find = result.FirstOrDefault(elm => elm.item_id == itemOwn.ItemId);
                if (find != null)
                {
                    find.count++;
                }
                else
                {
                    result.Add(AcGameUtility.ConvertItemOwnToItemInfo(itemOwn));
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Sets REQUESTING; a null weapon or shield is passed through unchanged.
    /// </summary>
    void _requestNetworkChangeUserEquip(long aUserId, Protocol.ItemInfo aWeaponItemInfo, Protocol.ItemInfo aShieldItemInfo)
    {
        m_networkState = EDgNetworkState.REQUESTING;

        AcNetworkManager.RequestNetworkChangeUserEquip(aUserId, aWeaponItemInfo, aShieldItemInfo, null);
    }

    /// <summary>
    /// Same guard as the other callbacks; the reply content is not used.
    /// </summary>
    ENetworkReceiveCallbackResult _networkCallbackChangeUserEquip(AcReceiveHeader aHeader, Protocol.S2C_ChangeUserEquip aRes)
    {
		if ( m_networkState != EDgNetworkState.REQUESTING && m_networkState != EDgNetworkState.RETRY )
		{
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}
		
		m_networkState = EDgNetworkState.WAIT;

        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    /// <summary>
    /// Sends StartStage with empty id and item lists and zero soul-coin usage, and passes whether
    /// no floor has been progressed yet.
    /// </summary>
    void _requestNetworkStartStage()
    {
        m_networkState = EDgNetworkState.REQUESTING;

        AcNetworkManager.RequestNetworkStartStage(
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId,
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.MapId,
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId,
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.DungeonId,
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.FloorId,
            new List<long>(),
            new List<Protocol.ItemInfo>(),
            0/*soulCoinUsage*/,
            _isFirstFloor(),
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.EventId,
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.PassItemList,
            null);
    }

    /// <summary>
    /// Only ends the wait; the StartStage reply content is not used.
    /// </summary>
    ENetworkReceiveCallbackResult _networkCallbackStartStage(AcReceiveHeader aHeader, Protocol.S2C_StartStage aArg)
    {
		if ( m_networkState != EDgNetworkState.REQUESTING && m_networkState != EDgNetworkState.RETRY )
		{
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}
		
		m_networkState = EDgNetworkState.WAIT;

        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    /// <summary>
    /// True when the recorder reports zero progressed floors.
    /// </summary>
    bool _isFirstFloor()
    {
        return AcDgRecorder.GetProgressFloorCount() == 0;
    }
}
