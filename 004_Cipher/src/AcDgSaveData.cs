/*
 * Saves an in-progress dungeon run as encrypted comma-separated text and restores it. Saving pulls
 * state from the data holder, the floor hero, the recorder and many managers. It writes one line
 * per section, where the first token of each line is an ELineOrder name, then encrypts the whole
 * text and hands it to AcSaveData. Loading decrypts the text, splits its lines into a dictionary
 * keyed by that first token, and reads the sections in a fixed order, skipping any field that the
 * stored version predates. A missing section, a failed check or a thrown parse deletes the stored
 * progress. The smaller queries reread the same file to check age, owner, start time or interrupt
 * data without loading it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// Every member is static; the public constructor holds no state.
/// </summary>
public class AcDgSaveData {
    /// <summary>
    /// Upper bound, exclusive, on the gap between the current and a stored version that
    /// _checkVersion accepts. With current at 10023, gaps of 0 to 3 pass, so 10020 is accepted and
    /// 10019 is rejected.
    /// </summary>
    private const long SUPPORT_VERSION_DIFF_LIMIT = 4L;
    /// <summary>
    /// Each constant marks the format revision that added or changed a field. The loader compares
    /// the stored version against these values to decide which tokens exist, so an existing value
    /// must keep its number.
    /// </summary>
    private const long SAVE_DATA_VERSION_10000 = 10000L;
    private const long SAVE_DATA_VERSION_10001 = 10001L;
    private const long SAVE_DATA_VERSION_10002 = 10002L;
    private const long SAVE_DATA_VERSION_10003 = 10003L;
    private const long SAVE_DATA_VERSION_10004 = 10004L;
    private const long SAVE_DATA_VERSION_10005 = 10005L;
    private const long SAVE_DATA_VERSION_10006 = 10006L;
    private const long SAVE_DATA_VERSION_10007 = 10007L;
    private const long SAVE_DATA_VERSION_10008 = 10008L;
    private const long SAVE_DATA_VERSION_10009 = 10009L;
    private const long SAVE_DATA_VERSION_10010 = 10010L;
    private const long SAVE_DATA_VERSION_10011 = 10011L;
    private const long SAVE_DATA_VERSION_10012 = 10012L;
    private const long SAVE_DATA_VERSION_10013 = 10013L;
    private const long SAVE_DATA_VERSION_10014 = 10014L;
    private const long SAVE_DATA_VERSION_10015 = 10015L;
    private const long SAVE_DATA_VERSION_10016 = 10016L;
    private const long SAVE_DATA_VERSION_10017 = 10017L;
    private const long SAVE_DATA_VERSION_10018 = 10018L;
    private const long SAVE_DATA_VERSION_10019 = 10019L;
    private const long SAVE_DATA_VERSION_10020 = 10020L;
    private const long SAVE_DATA_VERSION_10021 = 10021L;
    private const long SAVE_DATA_VERSION_10022 = 10022L;
    private const long SAVE_DATA_VERSION_10023 = 10023L;
    /// <summary>
    /// Stamped into the _version_ line of every save and used as the bound in _isSaveAppended and
    /// _isSaveRemoved. Loading only logs a warning when a stored version differs from it.
    /// </summary>
    private const long SAVE_DATA_VERSION_CURRENT = 10023L;

    public AcDgSaveData()
    {
        }

    /// <summary>
    /// Only the eight characters starting at offset 8 are used, as the key in _encryptString and
    /// _decryptString. The string therefore needs at least 16 characters, or Substring throws.
    /// </summary>
    private static string CYPHER_KEY = "CYPHER_KEY_PLACEHOLDER";

    /// <summary>
    /// The seed and the started flag come from the caller; every other saved value is read here
    /// from singletons and managers.
    /// </summary>
    public static void SaveProgress(int aRandomSeed, bool aIsDungeonStarted)
    {
        _saveProgress(aRandomSeed, aIsDungeonStarted);
    }

    /// <summary>
    /// Returns false in two cases. When _loadProgress rejects the data, it has already deleted it.
    /// When any exception is thrown, such as a bad number, a short token list or two lines sharing
    /// a first token, the stored progress is deleted here.
    /// </summary>
    public static bool LoadProgress(AcDgSaveDataReturn oSdReturn)
    {
        try
        {
            if (!_loadProgress(oSdReturn))
            {
                return false;
            }
        }
        catch
        {
            DeleteProgress();
            return false;
        }
        return true;
    }

    public static void DeleteProgress()
    {
        AcSaveData.DeleteSaveData(ESaveData.DG_PROGRESS);
    }

    public static bool IsExistsProgressData()
    {
        return AcSaveData.IsExists(ESaveData.DG_PROGRESS);
    }

    /// <summary>
    /// Reads only the version line of the stored file; see _isSaveDataTooOld for how the age is
    /// judged.
    /// </summary>
    public static bool IsSaveDataTooOld()
    {
        return _isSaveDataTooOld();
    }

    public static bool IsValidUser(AcUserData aUserData)
    {
        return _isValidUser(aUserData);
    }

    public static bool IsValidStartTime(int aStartTime)
    {
        return _isValidStartTime(aStartTime);
    }

    /// <summary>
    /// The ref flag is only ever set to true, never cleared, so the caller must start it at false.
    /// </summary>
    public static Protocol.InterruptStageData GetDungeonInterruptStageData(ref bool aIsSaveDataOlder10019)
    {
        return _getDungeonInterruptStageData(ref aIsSaveDataOlder10019);
    }

    /// <summary>
    /// Used on the save side with a version constant. It returns true for any version not newer
    /// than SAVE_DATA_VERSION_CURRENT, so each gated field up to the current revision is written.
    /// For example, 10019 &lt;= 10023 gives true.
    /// </summary>
    private static bool _isSaveAppended(long aTargetVersion)
    {
        return aTargetVersion <= SAVE_DATA_VERSION_CURRENT;
    }

    /// <summary>
    /// Same comparison as _isSaveAppended, but callers negate it. A slot retired at the given
    /// version is still written only while that version is above current. With 10016 the result is
    /// true, so the retired slot is left out.
    /// </summary>
    private static bool _isSaveRemoved(long aTargetVersion)
    {
        return aTargetVersion <= SAVE_DATA_VERSION_CURRENT;
    }

    /// <summary>
    /// Each section starts with its key token, every value is followed by a comma, and the line
    /// ends with a newline. A line such as _flrhero_,30,80, therefore splits into the key, the
    /// values and a trailing empty token. The loader finds lines by key but reads inside a line by
    /// position, so the field order here must match the matching load routine exactly.
    /// </summary>
    private static void _saveProgress(int aRandomSeed, bool aIsDungeonStarted)
    {
        DataHolderNew dataHolder = SingletonDontDestroyGameObject<DataHolderNew>.Instance;
        AcUserData userData = dataHolder.UserData;
        AcDgFloorHero floorHero = AcDgHero.FloorHero;
        StringBuilder sb = new StringBuilder();

        // The version goes first so the loader can tell which version-gated tokens follow in every
        // later section.
        _append(ELineOrder._version_, sb, true);
        _append(SAVE_DATA_VERSION_CURRENT, sb, true);
        sb.AppendLine(string.Empty);

        _append(ELineOrder._randomseed_, sb, true);
        _append(aRandomSeed, sb, true);
        sb.AppendLine(string.Empty);

        _append(ELineOrder._dgstarted_, sb, true);
        _append(aIsDungeonStarted, sb, true);
        sb.AppendLine(string.Empty);

        // Positions in this line are the EDgInfo values used by _isValidStartTime and
        // _getDungeonInterruptStageData. Inserting a field before START_TIME would shift those
        // lookups.
        _append(ELineOrder._dginfo_, sb, true);
        _append(dataHolder.MapData.DungeonId, sb, true);
        _append(AcDgFloorNoManager.GetCurrentFloorNo(), sb, true);
        _append(AcDgFloorNoManager.GetStartBestFloorNo(), sb, true);
        _append(dataHolder.MapData.EventId, sb, true);
        _append(AcDgInfoManager.GetFloorFormIndex(), sb, true);
        _append(AcDgTurnFallCeiling.GetCurrentGridY(), sb, true);
        if (_isSaveAppended(SAVE_DATA_VERSION_10019))
        {
            // The start time lands at EDgInfo.START_TIME, index 7, after the key and the six
            // fields above.
            _append(dataHolder.DungeonOption.StartTime, sb, true);
        }
        sb.AppendLine(string.Empty);

        _append(ELineOrder._userdata_, sb, true);
        _addUserData(sb, userData);
        sb.AppendLine(string.Empty);

        _append(ELineOrder._flrhero_, sb, true);
        _append(floorHero.Life, sb, true);
        _append(floorHero.Bread, sb, true);
        sb.AppendLine(string.Empty);

        // No count is written for the gauges. The loader reads values until it meets the trailing
        // empty token.
        _append(ELineOrder._skill_, sb, true);
        foreach (int gauge in AcDgGuiSkill.GetSkillGaugeList())
        {
            _append(gauge, sb, true);
        }
        sb.AppendLine(string.Empty);

        // Coffins are read back only from saves of version 10006 or later.
        if (_isSaveAppended(SAVE_DATA_VERSION_10006))
        {
            _append(ELineOrder._coffin_, sb, true);
            _addCoffin(sb, AcDgCoffinManager.GetCoffinDataList());
            sb.AppendLine(string.Empty);
        }

        // _addItemInventory and _addDungeonOption end their own lines, so no AppendLine follows
        // these two sections here.
        _append(ELineOrder._iteminventory_, sb, true);
        _addItemInventory(sb, dataHolder.ItemInventory);

        _append(ELineOrder._dgoption_, sb, true);
        _addDungeonOption(sb, dataHolder.DungeonOption);

        // _addRecorderData writes the eleven record lines from _record_useitem_ through
        // _record_etc_. It and the following helpers each write their own key tokens and newlines.
        _addRecorderData(sb);
        _addFloorResult(sb);
        if (_isSaveAppended(SAVE_DATA_VERSION_10019))
        {
            _addDefeatMonsterList(sb);
        }
        if (_isSaveAppended(SAVE_DATA_VERSION_10020))
        {
            _addRandomAbility(sb);
        }
        if (_isSaveAppended(SAVE_DATA_VERSION_10022))
        {
            _addDailyMission(sb);
        }

        // The hero state line carries the combo, the buffs, the gauges and the kill details that
        // _loadHeroState reads back in the same order.
        _append(ELineOrder._hero_state_, sb, true);
        _addHeroState(sb);
        sb.AppendLine(string.Empty);

        _append(ELineOrder._satan_battle_, sb, true);
        _addSatanBattle(sb);
        sb.AppendLine(string.Empty);

        // Every floor object is written on this one line; the type id in front of each object
        // tells the loader how many tokens belong to it.
        _append(ELineOrder._floor_object_, sb, true);
        _addFloorObject(sb);
        sb.AppendLine(string.Empty);

        // The text is encrypted as a whole and stored in one call to
        // AcSaveData.SaveDungeonProgress.
        AcSaveData.SaveDungeonProgress(_encryptString(sb.ToString()));
    }

    /// <summary>
    /// Formats with the invariant culture, so floats use a dot and bools read True or False. A
    /// culture with a decimal comma would otherwise split one value into two tokens. A null object
    /// converts to an empty string, which gives an empty token.
    /// </summary>
    private static void _append(object aObj, StringBuilder aSb, bool aIsAddComma)
    {
        aSb.Append(System.Convert.ToString(aObj, CultureInfo.InvariantCulture));
        if (aIsAddComma)
        {
            _addComma(aSb);
        }
    }

    private static void _addComma(StringBuilder aSb)
    {
        aSb.Append(",");
    }

    /// <summary>
    /// The field order must mirror _loadUserData. Sex is stored as 1 for male and 2 for any other
    /// value.
    /// </summary>
    private static void _addUserData(StringBuilder aSb, AcUserData aDh)
    {
        _append(aDh.UserId, aSb, true);
        _append(aDh.AccId, aSb, true);
        // The auth ticket and the name are written, but _loadUserData steps over both with one
        // index += 2.
        _append(aDh.AuthTicket, aSb, true);
        _append(aDh.Name, aSb, true);
        _append(aDh.JobId, aSb, true);
        _append(aDh.Sex == Protocol.GenderType.GENDER_TYPE_MALE ? 1 : 2, aSb, true);
        _append(aDh.Gold, aSb, true);
        _append(aDh.Gem, aSb, true);
        _append(aDh.GoldArt, aSb, true);
        _append(aDh.GemArt, aSb, true);
        _append(aDh.Level, aSb, true);
        _append(aDh.Exp, aSb, true);
        _append(aDh.Life, aSb, true);
        _append(aDh.Bread, aSb, true);
        _append(aDh.BagLevel, aSb, true);
        _append(aDh.BagSize, aSb, true);
        _append(aDh.WarehouseSize, aSb, true);
        _append(aDh.AreaId, aSb, true);
        _append(aDh.FloorId, aSb, true);
        _append(aDh.Stamina, aSb, true);
        _append(aDh.StaminaMax, aSb, true);
        _append(aDh.RecoverStaminaSec, aSb, true);
        // A fixed zero slot. _loadUserData skips it with index++, so CurrentStageId is still read
        // from the following position.
        _append(0, aSb, true);
        _append(aDh.CurrentStageId, aSb, true);
    }

    /// <summary>
    /// Writes the count first, then six fields per coffin, matching the loader's loop that reads
    /// six tokens per coffin from index 2. A null or empty list writes only a count of 0.
    /// </summary>
    private static void _addCoffin(StringBuilder aSb, List<Protocol.CoffinData> aCoffinDataList)
    {
        if (LcUtility.IsNullOrEmptyList<Protocol.CoffinData>(aCoffinDataList))
        {
            _append(0, aSb, true);
            return;
        }
        _append(aCoffinDataList.Count, aSb, true);
        foreach (Protocol.CoffinData coffin in aCoffinDataList)
        {
            _append(coffin.coffin_id, aSb, true);
            _append(coffin.coffin_apper_no, aSb, true);
            _append(coffin.user_id, aSb, true);
            _append(coffin.name, aSb, true);
            _append(coffin.death_position_x, aSb, true);
            _append(coffin.death_position_y, aSb, true);
        }
    }

    /// <summary>
    /// ItemUniqueId comes before the count. _loadItemInventory reads it at index 1 and the count at
    /// index 2, then reads six fields per item from index 3 through _loadItemOwn.
    /// </summary>
    private static void _addItemInventory(StringBuilder aSb, AcItemInventory aItemInventory)
    {
        _append(aItemInventory.ItemUniqueId, aSb, true);
        if (LcUtility.IsNullOrEmptyList<AcItemOwn>(aItemInventory.ItemOwnList))
        {
            // The string "0" produces the same token as the integer 0 written elsewhere for empty
            // lists.
            _append("0", aSb, true);
        }
        else
        {
            _append(aItemInventory.ItemOwnList.Count, aSb, true);
            foreach (AcItemOwn itemOwn in aItemInventory.ItemOwnList)
            {
                _addItemOwn(aSb, itemOwn);
            }
        }
        aSb.AppendLine(string.Empty);
    }

    /// <summary>
    /// A null option writes only a 0, which the loader reads as no helper weapon. When the option
    /// exists, the weapon item id is 0 if the helper or its weapon is missing. The IsRec and IsMic
    /// flags follow and are read back only from version 10011.
    /// </summary>
    private static void _addDungeonOption(StringBuilder aSb, AcDungeonOption aDgOption)
    {
        if (aDgOption == null)
        {
            _append(0, aSb, true);
            aSb.AppendLine(string.Empty);
            return;
        }
        if (aDgOption.Helpmate != null && aDgOption.Helpmate.weapon_info != null)
        {
            _append(aDgOption.Helpmate.weapon_info.item_id, aSb, true);
        }
        else
        {
            _append(0, aSb, true);
        }
        _append(aDgOption.IsRec, aSb, true);
        _append(aDgOption.IsMic, aSb, true);
        aSb.AppendLine(string.Empty);
    }

    /// <summary>
    /// Six fields per item, in the order _loadItemOwn reads them.
    /// </summary>
    private static void _addItemOwn(StringBuilder aSb, AcItemOwn aItemOwn)
    {
        _append(aItemOwn.UniqueId, aSb, true);
        _append(aItemOwn.ItemId, aSb, true);
        _append(aItemOwn.NowAttackPow, aSb, true);
        _append(aItemOwn.IsEquipped, aSb, true);
        _append(aItemOwn.ServerUniqueItemId, aSb, true);
        _append(aItemOwn.Level, aSb, true);
    }

    /// <summary>
    /// Writes the recorder's lists and counters as separate lines. The three item-info lists share
    /// a five-field layout, the floor lists are bare item ids, and _record_etc_ holds the scalar
    /// counters, whose version-gated order must match _loadProgress.
    /// </summary>
    private static void _addRecorderData(StringBuilder aSb)
    {
        AcDgRecorder recorder = Singleton<AcDgRecorder>.Instance;

        _append(ELineOrder._record_useitem_, aSb, true);
        List<AcDgRecorderItemInfo> useItems = AcDgRecorder.GetUseItemList();
        if (LcUtility.IsNullOrEmptyList<AcDgRecorderItemInfo>(useItems))
        {
            _append(0, aSb, true);
        }
        else
        {
            _append(useItems.Count, aSb, true);
            // Each entry is ServerUniqueItemId, ClientUniqueItemId, item record id, Count and
            // Level. _loadRecorderItem resolves the record id back into a master record.
            foreach (AcDgRecorderItemInfo info in useItems)
            {
                _append(info.ServerUniqueItemId, aSb, true);
                _append(info.ClientUniqueItemId, aSb, true);
                _append(info.ItemRecordLink.Id, aSb, true);
                _append(info.Count, aSb, true);
                _append(info.Level, aSb, true);
            }
        }
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._record_getitem_, aSb, true);
        List<AcDgRecorderItemInfo> getItems = AcDgRecorder.GetGetItemIdList();
        if (LcUtility.IsNullOrEmptyList<AcDgRecorderItemInfo>(getItems))
        {
            _append(0, aSb, true);
        }
        else
        {
            _append(getItems.Count, aSb, true);
            foreach (AcDgRecorderItemInfo info in getItems)
            {
                _append(info.ServerUniqueItemId, aSb, true);
                _append(info.ClientUniqueItemId, aSb, true);
                _append(info.ItemRecordLink.Id, aSb, true);
                _append(info.Count, aSb, true);
                _append(info.Level, aSb, true);
            }
        }
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._record_trashitem_, aSb, true);
        List<AcDgRecorderItemInfo> trashItems = AcDgRecorder.GetTrashItemList();
        if (LcUtility.IsNullOrEmptyList<AcDgRecorderItemInfo>(trashItems))
        {
            _append(0, aSb, true);
        }
        else
        {
            _append(trashItems.Count, aSb, true);
            foreach (AcDgRecorderItemInfo info in trashItems)
            {
                _append(info.ServerUniqueItemId, aSb, true);
                _append(info.ClientUniqueItemId, aSb, true);
                _append(info.ItemRecordLink.Id, aSb, true);
                _append(info.Count, aSb, true);
                _append(info.Level, aSb, true);
            }
        }
        aSb.AppendLine(string.Empty);

        // The floor lists are a count followed by that many uint item ids, read back by
        // _loadRecorderItemFloor from version 10014.
        _append(ELineOrder._record_useitem_floor_, aSb, true);
        List<uint> useItemsFloor = AcDgRecorder.GetUseItemListFloor();
        if (LcUtility.IsNullOrEmptyList<uint>(useItemsFloor))
        {
            _append(0, aSb, true);
        }
        else
        {
            _append(useItemsFloor.Count, aSb, true);
            foreach (uint itemId in useItemsFloor)
            {
                _append(itemId, aSb, true);
            }
        }
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._record_getitem_floor_, aSb, true);
        List<uint> getItemsFloor = AcDgRecorder.GetGetItemIdListFloor();
        if (LcUtility.IsNullOrEmptyList<uint>(getItemsFloor))
        {
            _append(0, aSb, true);
        }
        else
        {
            _append(getItemsFloor.Count, aSb, true);
            foreach (uint itemId in getItemsFloor)
            {
                _append(itemId, aSb, true);
            }
        }
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._record_trashitem_floor_, aSb, true);
        List<uint> trashItemsFloor = AcDgRecorder.GetTrashItemListFloor();
        if (LcUtility.IsNullOrEmptyList<uint>(trashItemsFloor))
        {
            _append(0, aSb, true);
        }
        else
        {
            _append(trashItemsFloor.Count, aSb, true);
            foreach (uint itemId in trashItemsFloor)
            {
                _append(itemId, aSb, true);
            }
        }
        aSb.AppendLine(string.Empty);

        // Read back only from saves of version 10018 or later.
        _append(ELineOrder._record_apearitem_floor_, aSb, true);
        List<uint> apearItems = recorder.ApearItemIdList;
        if (LcUtility.IsNullOrEmptyList<uint>(apearItems))
        {
            _append(0, aSb, true);
        }
        else
        {
            _append(apearItems.Count, aSb, true);
            foreach (uint itemId in apearItems)
            {
                _append(itemId, aSb, true);
            }
        }
        aSb.AppendLine(string.Empty);

        // On load, this count is also added to the running total through
        // AcDgUtility.AddTotalFloor.
        _append(ELineOrder._record_progressfloorcount_, aSb, true);
        _append(AcDgRecorder.GetProgressFloorCount(), aSb, true);
        aSb.AppendLine(string.Empty);

        // Two fields per rescued coffin. Saves older than 10006 held ids only, and the loader
        // gives those entries appear number 1.
        _append(ELineOrder._record_coffin_, aSb, true);
        List<Protocol.CoffinGetData> rescueCoffins = AcDgRecorder.GetRescueCoffinDataList();
        if (LcUtility.IsNullOrEmptyList<Protocol.CoffinGetData>(rescueCoffins))
        {
            _append(0, aSb, true);
        }
        else
        {
            _append(rescueCoffins.Count, aSb, true);
            foreach (Protocol.CoffinGetData coffin in rescueCoffins)
            {
                _append(coffin.coffin_id, aSb, true);
                _append(coffin.coffin_apper_no, aSb, true);
            }
        }
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._record_startgold_, aSb, true);
        _append(AcDgRecorder.GetStartGold(), aSb, true);
        aSb.AppendLine(string.Empty);

        // _loadProgress reads these tokens strictly by position, so each gated append below has a
        // gated read at the same point in the loader.
        _append(ELineOrder._record_etc_, aSb, true);
        _append(recorder.ContinueCount, aSb, true);
        _append(recorder.ContinueCountTotal, aSb, true);
        _append(recorder.DeathCount, aSb, true);
        _append(recorder.TurnEndCount, aSb, true);
        _append(recorder.AttackCancelCount, aSb, true);
        _append(recorder.HungryCount, aSb, true);
        _append(recorder.HungryDamageCount, aSb, true);
        _append(recorder.LowHpCount, aSb, true);
        _append(recorder.LowHpTurnCount, aSb, true);
        _append(recorder.SkillGaugeMaxCount, aSb, true);
        _append(recorder.SkillGaugeMaxTurnCount, aSb, true);
        _append(recorder.FloorObjectInfoWindowOpenCount, aSb, true);
        // A float, written with the invariant culture and read back through _parseFloat.
        _append(recorder.AttackOverChainBlockCountAverage, aSb, true);
        _append(recorder.EnemyAllKillCount, aSb, true);
        _append(recorder.TotalSkillUseCount, aSb, true);
        _append(recorder.ItemUseCountRecover, aSb, true);
        _append(recorder.ItemUseCountBread, aSb, true);
        _append(recorder.GemSkill1UseCount, aSb, true);
        _append(recorder.GemSkill2UseCount, aSb, true);
        _append(recorder.GemSkill3UseCount, aSb, true);
        _append(recorder.BestAttackPow, aSb, true);
        _append(recorder.BestHp, aSb, true);
        _append(recorder.EndTurnCount, aSb, true);
        _append(recorder.RescueCoffinCountFloor, aSb, true);
        _append(recorder.MaxLevelFloor, aSb, true);
        _append(recorder.MaxAtkFloor, aSb, true);
        _append(recorder.MaxHpFloor, aSb, true);
        _append(recorder.GainGoldFloor, aSb, true);
        // MaxAgilityFloor sits between GainGoldFloor and GainGoldDg, matching the loader's 10019
        // check at the same spot.
        if (_isSaveAppended(SAVE_DATA_VERSION_10019))
        {
            _append(recorder.MaxAgilityFloor, aSb, true);
        }
        _append(recorder.GainGoldDg, aSb, true);
        _append(recorder.GainGoldMonsterDg, aSb, true);
        _append(recorder.GainGoldGimmickDg, aSb, true);
        _append(recorder.GainGoldFloorBonusDg, aSb, true);
        // With 10016 not newer than current, _isSaveRemoved returns true and this zero is not
        // written. The loader likewise skips a token here only for saves older than 10016.
        if (!_isSaveRemoved(SAVE_DATA_VERSION_10016))
        {
            _append(0, aSb, true);
        }
        _append(recorder.TotalExpDg, aSb, true);
        // The casts truncate both play times to whole seconds; the loader restores them as ints
        // from version 10016.
        _append((int)Singleton<AcDgTimeCounter>.Instance.DungeonPlayTimeSec, aSb, true);
        _append((int)Singleton<AcDgTimeCounter>.Instance.FloorPlayTimeSec, aSb, true);
        if (_isSaveAppended(SAVE_DATA_VERSION_10019))
        {
            // These sums are read back as raw text from version 10019, without any parsing.
            _append(recorder.GainGoldMonsterDgSum, aSb, true);
            _append(recorder.GainGoldGimmickDgSum, aSb, true);
            _append(recorder.GainGoldFloorBonusDgSum, aSb, true);
            _append(recorder.TotalExpDgSum, aSb, true);
            _append(recorder.MonsterKillCountSum, aSb, true);
        }
        if (_isSaveAppended(SAVE_DATA_VERSION_10020))
        {
            _append(recorder.GainGoldAbilityDg, aSb, true);
            _append(recorder.GainGoldAbilityDgSum, aSb, true);
        }
        if (_isSaveAppended(SAVE_DATA_VERSION_10021))
        {
            _append(recorder.TurnEndCountFloor, aSb, true);
        }
        if (_isSaveAppended(SAVE_DATA_VERSION_10022))
        {
            // The exit reason is stored as its integer value and cast back to
            // Protocol.ResultDungeon on load.
            _append((int)recorder.DungeonExitReason, aSb, true);
        }
        aSb.AppendLine(string.Empty);
    }

    /// <summary>
    /// One line of four floor results, read back only from version 10017 through _loadFloorResult.
    /// </summary>
    private static void _addFloorResult(StringBuilder aSb)
    {
        _append(ELineOrder._record_floor_result_, aSb, true);
        _append(AcDgFloorResultRecorder.ReceiveDamage, aSb, true);
        _append(AcDgFloorResultRecorder.StartMonsterCount, aSb, true);
        _append(AcDgFloorResultRecorder.StartGoldCount, aSb, true);
        _append(AcDgFloorResultRecorder.MaxComboCount, aSb, true);
        aSb.AppendLine(string.Empty);
    }

    /// <summary>
    /// Writes the count, then a monster id and its defeat count for each entry. A null dictionary
    /// writes a count of 0, and the loader then builds an empty dictionary.
    /// </summary>
    private static void _addDefeatMonsterList(StringBuilder aSb)
    {
        _append(ELineOrder._record_defeat_monster_, aSb, true);
        Dictionary<uint, int> defeatMonsters = Singleton<AcDgRecorder>.Instance.DefeatMonsterList;
        if (defeatMonsters == null)
        {
            _append(0, aSb, true);
            aSb.AppendLine(string.Empty);
            return;
        }
        _append(defeatMonsters.Count, aSb, true);
        foreach (uint monsterId in defeatMonsters.Keys)
        {
            _append(monsterId, aSb, true);
            _append(defeatMonsters[monsterId], aSb, true);
        }
        aSb.AppendLine(string.Empty);
    }

    /// <summary>
    /// Writes every id the job list returns, with no count in front. The loader fills at most three
    /// slots and sets missing or unparsable ones to 0.
    /// </summary>
    private static void _addRandomAbility(StringBuilder aSb)
    {
        _append(ELineOrder._record_random_ability_, aSb, true);
        uint[] jobIds = AcDgJob.GetRandomJobIdList();
        for (int i = 0; i < jobIds.Length; i++)
        {
            _append(jobIds[i], aSb, true);
        }
        aSb.AppendLine(string.Empty);
    }

    /// <summary>
    /// Each recorder string is appended as one value but must carry its own commas. The loader
    /// needs 11 values on each weapon-category line and AcDgDefine.MAX_COLOR values on the block
    /// line, split from these strings.
    /// </summary>
    private static void _addDailyMission(StringBuilder aSb)
    {
        _append(ELineOrder._daily_count_, aSb, true);
        // When loaded, _daily_count_ needs at least three parsable integers after the key.
        _append(AcDgDailyMissionRecorder.GetEmitAbilityCountString(), aSb, true);
        _append(AcDgDailyMissionRecorder.GetOpenTresureCountString(), aSb, true);
        _append(AcDgDailyMissionRecorder.GetReviveCountString(), aSb, true);
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._daily_defeat_monster_count_, aSb, true);
        string defeatMonsterCounts = AcDgDailyMissionRecorder.GetDefeatMonsterCountListPerWeaponCategoryCombinedCamma();
        // An empty string leaves only the key and one empty token on the line, and the loader's
        // 12-token length check rejects that.
        if (!string.IsNullOrEmpty(defeatMonsterCounts))
        {
            _append(defeatMonsterCounts, aSb, true);
        }
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._daily_defeat_satan_count_, aSb, true);
        string defeatSatanCounts = AcDgDailyMissionRecorder.GetDefeatSatanCountListPerWeaponCategoryCombinedCamma();
        if (!string.IsNullOrEmpty(defeatSatanCounts))
        {
            _append(defeatSatanCounts, aSb, true);
        }
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._daily_use_skill_count_, aSb, true);
        string useSkillCounts = AcDgDailyMissionRecorder.GetUseSkillCountListPerWeaponCategoryCombinedCamma();
        if (!string.IsNullOrEmpty(useSkillCounts))
        {
            _append(useSkillCounts, aSb, true);
        }
        aSb.AppendLine(string.Empty);

        _append(ELineOrder._daily_break_block_count_, aSb, true);
        string breakBlockCounts = AcDgDailyMissionRecorder.GetBreakBlockCountListPerColorCombinedCamma();
        if (!string.IsNullOrEmpty(breakBlockCounts))
        {
            _append(breakBlockCounts, aSb, true);
        }
        aSb.AppendLine(string.Empty);
    }

    /// <summary>
    /// Writes each non-null floor object as type id, X, Y and type-specific params, with no count.
    /// The loader walks the tokens and uses the type id to know how many follow. A null or empty
    /// array leaves the line with only its key.
    /// </summary>
    private static void _addFloorObject(StringBuilder aSb)
    {
        AcDgFloorObject[] floorObjects = AcDgGridManager.GetFloorObjectAll();
        if (LcUtility.IsNullOrEmptyArray<AcDgFloorObject>(floorObjects))
        {
            return;
        }
        foreach (AcDgFloorObject floorObject in floorObjects)
        {
            if (floorObject == null)
            {
                continue;
            }
            // The type id comes from _getFloorObjectId. An unmatched type gives an empty id, and
            // _addFloorObjectParam writes no params for it.
            _append(_getFloorObjectId(floorObject.FloorObjectType), aSb, true);
            _append(floorObject.GridX, aSb, true);
            _append(floorObject.GridY, aSb, true);
            _addFloorObjectParam(aSb, floorObject);
        }
    }

    /// <summary>
    /// Each case writes exactly the params that the matching case in _loadFloorObject reads after X
    /// and Y; the hero writes none.
    /// </summary>
    private static void _addFloorObjectParam(StringBuilder aSb, AcDgFloorObject aFlrObj)
    {
        if (aFlrObj == null)
        {
            return;
        }
        switch (aFlrObj.FloorObjectType)
        {
        case EFloorObjectType.HERO:
            return;
        case EFloorObjectType.ENEMY:
        {
            // The cast uses as, so the object must really be an AcDgFloorEnemy. A mismatch yields
            // null, and the member access then throws.
            AcDgFloorEnemy enemy = aFlrObj as AcDgFloorEnemy;
            _append(enemy.RecordLink.Id, aSb, true);
            _append(enemy.Life, aSb, true);
            _append((int)enemy.GetBuffDebuff(), aSb, true);
            _append(enemy.IsExposeMimicry, aSb, true);
            _append(enemy.IsMidBoss(), aSb, true);
            _append(enemy.IsDuplicated, aSb, true);
            return;
        }
        // The object is tried as an item first and then as a coffin; either way only the disguised
        // monster id is written.
        case EFloorObjectType.ENEMY_MIMICRY:
        {
            AcDgFloorItem mimicItem = aFlrObj as AcDgFloorItem;
            if (mimicItem != null)
            {
                _append(mimicItem.MimiclyMonsterId, aSb, true);
            }
            else
            {
                AcDgFloorCoffin mimicCoffin = aFlrObj as AcDgFloorCoffin;
                _append(mimicCoffin.MimiclyMonsterId, aSb, true);
            }
            return;
        }
        // The loader reads the server id and the level for items only from version 10015.
        case EFloorObjectType.ITEM:
        {
            AcDgFloorItem item = aFlrObj as AcDgFloorItem;
            _append(item.RecordLink.Id, aSb, true);
            _append(item.TresureKeyId, aSb, true);
            _append(item.ServerUniqueId, aSb, true);
            _append(item.Level, aSb, true);
            return;
        }
        // The name is written as is, and the loader takes the single next token as the name, so it
        // has to contain no comma.
        case EFloorObjectType.COFFIN:
        {
            AcDgFloorCoffin coffin = aFlrObj as AcDgFloorCoffin;
            _append(coffin.CoffinDataLink.coffin_id, aSb, true);
            _append(coffin.CoffinDataLink.coffin_apper_no, aSb, true);
            _append(coffin.CoffinDataLink.name, aSb, true);
            return;
        }
        // The IsCheckPoint value is read back into the load result's IsStar.
        case EFloorObjectType.EXIT_DOOR:
        {
            AcDgFloorExitDoor exitDoor = aFlrObj as AcDgFloorExitDoor;
            _append(exitDoor.IsCheckPoint(), aSb, true);
            return;
        }
        case EFloorObjectType.BLOCK:
        {
            AcDgFloorBlock block = aFlrObj as AcDgFloorBlock;
            _append(block.ColorType, aSb, true);
            return;
        }
        // The define id is read back as Id and Arg as the text GmParam00; the generator source is
        // read only from version 10013.
        case EFloorObjectType.GM_GOLD:
        {
            AcDgFloorGimmick gimmick = aFlrObj as AcDgFloorGimmick;
            _append(gimmick.GimmickRecordLink.DefineId, aSb, true);
            _append(gimmick.Arg, aSb, true);
            _append((int)gimmick.FloorObjectGeneratedBy, aSb, true);
            return;
        }
        // Fix and warp gimmicks store no Arg and no wait count, only the define id and the
        // generator source.
        case EFloorObjectType.GM_FIX:
        case EFloorObjectType.GM_WARP:
        {
            AcDgFloorGimmick gimmick = aFlrObj as AcDgFloorGimmick;
            _append(gimmick.GimmickRecordLink.DefineId, aSb, true);
            _append((int)gimmick.FloorObjectGeneratedBy, aSb, true);
            return;
        }
        // Fire stores its direction as an int, which the loader casts back to EDgDir.
        case EFloorObjectType.GM_FIRE:
        {
            AcDgFloorGimmick gimmick = aFlrObj as AcDgFloorGimmick;
            _append(gimmick.GimmickRecordLink.DefineId, aSb, true);
            _append(gimmick.Arg, aSb, true);
            _append(gimmick.GetWaitTurnCount(), aSb, true);
            _append((int)gimmick.Dir, aSb, true);
            _append((int)gimmick.FloorObjectGeneratedBy, aSb, true);
            return;
        }
        // These types share the layout of define id, Arg, wait turn count and generator source,
        // with no direction.
        case EFloorObjectType.GM_PUSH:
        case EFloorObjectType.GM_TIME_BOMB:
        case EFloorObjectType.GM_FIX_DAMAGE:
        case EFloorObjectType.GM_MELT:
        case EFloorObjectType.GM_NAZO_FIRE:
        case EFloorObjectType.GM_NAZO_PUSH:
        case EFloorObjectType.GM_NAZO_TIME_BOMB:
        case EFloorObjectType.GM_NAZO_FIX_DAMAGE:
        case EFloorObjectType.GM_NAZO_MELT:
        {
            AcDgFloorGimmick gimmick = aFlrObj as AcDgFloorGimmick;
            _append(gimmick.GimmickRecordLink.DefineId, aSb, true);
            _append(gimmick.Arg, aSb, true);
            _append(gimmick.GetWaitTurnCount(), aSb, true);
            _append((int)gimmick.FloorObjectGeneratedBy, aSb, true);
            return;
        }
        // LiftDir is stored in the direction slot, and the loader reads it into GmDir.
        case EFloorObjectType.GM_LIFT:
        case EFloorObjectType.GM_NAZO_LIFT:
        {
            AcDgFloorGimmick gimmick = aFlrObj as AcDgFloorGimmick;
            _append(gimmick.GimmickRecordLink.DefineId, aSb, true);
            _append(gimmick.Arg, aSb, true);
            _append(gimmick.GetWaitTurnCount(), aSb, true);
            _append((int)gimmick.LiftDir, aSb, true);
            _append((int)gimmick.FloorObjectGeneratedBy, aSb, true);
            return;
        }
        default:
            return;
        }
    }

    /// <summary>
    /// These short ids are written in front of each object, and _loadFloorObject switches on the
    /// same strings. The u id and the ids starting with n are mapped back through
    /// _getFloorObjectType. Changing a letter would make existing saves unreadable.
    /// </summary>
    private static string _getFloorObjectId(EFloorObjectType aFlrObjType)
    {
        switch (aFlrObjType)
        {
        case EFloorObjectType.HERO: return "h";
        case EFloorObjectType.ENEMY: return "e";
        case EFloorObjectType.ENEMY_MIMICRY: return "m";
        case EFloorObjectType.ITEM: return "i";
        case EFloorObjectType.COFFIN: return "c";
        case EFloorObjectType.EXIT_DOOR: return "d";
        case EFloorObjectType.BLOCK: return "b";
        case EFloorObjectType.GM_GOLD: return "g";
        case EFloorObjectType.GM_FIX: return "x";
        case EFloorObjectType.GM_FIRE: return "f";
        case EFloorObjectType.GM_PUSH: return "p";
        case EFloorObjectType.GM_TIME_BOMB: return "t";
        case EFloorObjectType.GM_WARP: return "w";
        case EFloorObjectType.GM_LIFT: return "l";
        case EFloorObjectType.GM_FIX_DAMAGE: return "a";
        case EFloorObjectType.GM_MELT: return "u";
        case EFloorObjectType.GM_NAZO_FIRE: return "nf";
        case EFloorObjectType.GM_NAZO_PUSH: return "np";
        case EFloorObjectType.GM_NAZO_LIFT: return "nl";
        case EFloorObjectType.GM_NAZO_TIME_BOMB: return "nt";
        case EFloorObjectType.GM_NAZO_FIX_DAMAGE: return "na";
        case EFloorObjectType.GM_NAZO_MELT: return "nu";
        default: return string.Empty;
        }
    }

    /// <summary>
    /// Mirrors _loadHeroState: the combo, the buff flags, the three skill gauges (read back as
    /// floats), the killed flag, the damage source and the attacker record id. With no hero, only
    /// the key is written.
    /// </summary>
    private static void _addHeroState(StringBuilder aSb)
    {
        AcDgFloorHero hero = AcDgHero.FloorHero;
        if (hero == null)
        {
            return;
        }
        _append(hero.ComboCount, aSb, true);
        _append((int)hero.GetBuffDebuff(), aSb, true);
        _append(AcDgSkillManager.GetCurrentSkillGaugeValue(ESkillOwner.WEAPON), aSb, true);
        _append(AcDgSkillManager.GetCurrentSkillGaugeValue(ESkillOwner.SHIELD), aSb, true);
        _append(AcDgSkillManager.GetCurrentSkillGaugeValue(ESkillOwner.FRIEND), aSb, true);
        _append(hero.IsKilled, aSb, true);
        // The damage source is written as None unless the hero is killed, so KilledBy is kept only
        // for a killed hero.
        _append((int)(hero.IsKilled ? hero.KilledBy : EDamagedBy.None), aSb, true);
        // Writes 0 when the hero has no attacker record.
        _append(hero.AttackerMonsterRecord != null ? hero.AttackerMonsterRecord.Id : 0u, aSb, true);
    }

    /// <summary>
    /// Always writes the flag. The six battle fields follow only while a satan battle is active,
    /// matching the early return in _loadSatanBattleInfo.
    /// </summary>
    private static void _addSatanBattle(StringBuilder aSb)
    {
        bool isSatanBattle = AcDgInfoManager.IsSatanBattle();
        _append(isSatanBattle, aSb, true);
        if (!isSatanBattle)
        {
            return;
        }
        _append(AcDgSatanManagerNew.GetCurrentLife(), aSb, true);
        _append(AcDgTurnSatanNew.GetSequenceState(), aSb, true);
        _append(AcDgTurnSatanNew.GetBattleSequenceState(), aSb, true);
        _append(AcDgTurnSatanNew.GetIsLifeAreaChanged(), aSb, true);
        // Stored as the wait count plus one and not adjusted on load. A count of 2 is saved as 3
        // and returned as WaitTurnCount 3.
        _append(AcDgTurnSatanNew.GetWaitTurnCount() + 1, aSb, true);
        _append(AcDgTurnSatanNew.GetAttackGroupIndex(), aSb, true);
    }

    /// <summary>
    /// Decrypts the text, splits it into a key-to-tokens dictionary, then reads each section. The
    /// version is read first because later reads branch on it. Each failed lookup or check goes
    /// through _errorLoad, which deletes the stored progress; exceptions are left to LoadProgress.
    /// Values go to the data holder, to singletons guarded by IsValid checks, or to oSdReturn.
    /// </summary>
    private static bool _loadProgress(AcDgSaveDataReturn oSdReturn)
    {
        DataHolderNew dataHolder = SingletonDontDestroyGameObject<DataHolderNew>.Instance;
        AcUserData userData = dataHolder.UserData;
        string text = AcSaveData.LoadDungeonProgress();
        text = _decryptString(text);
        if (string.IsNullOrEmpty(text))
        {
            return _errorLoad();
        }

        // Dictionary.Add throws if two lines start with the same token, and LoadProgress catches
        // that. The empty line after the final newline becomes one entry keyed by the empty
        // string.
        string[] lineList = text.Replace("\r\n", "\n").Split(new char[] { '\n' });
        Dictionary<string, string[]> lineDict = new Dictionary<string, string[]>();
        for (int i = 0; i < lineList.Length; i++)
        {
            string[] tokenList = lineList[i].Split(new char[] { ',' });
            lineDict.Add(tokenList[0], tokenList);
        }

        string key = ELineOrder._version_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        string[] tokens = lineDict[key];
        long savedVersion = long.Parse(tokens[1]);
        // A different version only logs a warning. The gated reads below adapt to it, and the age
        // limit is checked separately by IsSaveDataTooOld.
        if (savedVersion != SAVE_DATA_VERSION_CURRENT)
        {
            LcLogger.Warning("[save data] not current version.", 1);
        }

        key = ELineOrder._randomseed_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        tokens = lineDict[key];
        if (oSdReturn != null)
        {
            oSdReturn.RandomSeed = int.Parse(tokens[1]);
        }

        // _dgstarted_ exists from version 10004; for older saves IsDgStarted is left untouched.
        if (SAVE_DATA_VERSION_10004 <= savedVersion)
        {
            key = ELineOrder._dgstarted_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            tokens = lineDict[key];
            if (oSdReturn != null)
            {
                oSdReturn.IsDgStarted = bool.Parse(tokens[1]);
            }
        }

        key = ELineOrder._dginfo_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        tokens = lineDict[key];
        // infoIndex steps through the EDgInfo positions, from DAUNGEON_ID at 1 to START_TIME at 7.
        int infoIndex = 1;
        dataHolder.MapData.DungeonId = int.Parse(tokens[infoIndex++]);
        // When the floor number manager is absent, the token is still skipped, so the positions
        // that follow stay aligned.
        if (Singleton<AcDgFloorNoManager>.IsValid)
        {
            AcDgFloorNoManager.SetCurrentFloorNo(int.Parse(tokens[infoIndex++]));
        }
        else
        {
            infoIndex++;
        }
        if (Singleton<AcDgFloorNoManager>.IsValid)
        {
            AcDgFloorNoManager.SetStartBestFloorNo(int.Parse(tokens[infoIndex++]));
        }
        else
        {
            infoIndex++;
        }
        dataHolder.MapData.EventId = int.Parse(tokens[infoIndex++]);
        // The floor form index and the ceiling Y exist from version 10010 and go into oSdReturn
        // rather than into their managers.
        if (SAVE_DATA_VERSION_10010 <= savedVersion)
        {
            oSdReturn.FloorFormRecordIndex = int.Parse(tokens[infoIndex++]);
            oSdReturn.FallCeilingCurrentY = int.Parse(tokens[infoIndex++]);
        }
        if (SAVE_DATA_VERSION_10019 <= savedVersion)
        {
            dataHolder.DungeonOption.StartTime = int.Parse(tokens[infoIndex++]);
        }

        key = ELineOrder._userdata_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        // _loadUserData rejects a save that belongs to another user id or account, and the
        // progress is then deleted through _errorLoad.
        if (!_loadUserData(lineDict[key], userData))
        {
            return _errorLoad();
        }

        key = ELineOrder._flrhero_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        tokens = lineDict[key];
        if (oSdReturn != null)
        {
            oSdReturn.FloorHeroLife = int.Parse(tokens[1]);
            oSdReturn.FloorHeroBread = int.Parse(tokens[2]);
        }

        key = ELineOrder._skill_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        tokens = lineDict[key];
        List<int> skillGaugeList = new List<int>();
        // Gauges are read up to the first empty token, which is the one after the last comma. For
        // example, _skill_,10,0,25, yields {10,0,25}.
        for (int i = 1; i < tokens.Length; i++)
        {
            if (string.IsNullOrEmpty(tokens[i]))
            {
                break;
            }
            skillGaugeList.Add(int.Parse(tokens[i]));
        }
        if (Singleton<AcDgGuiSkill>.IsValid)
        {
            AcDgGuiSkill.SetSkillGaugeList(skillGaugeList.ToArray());
        }

        // The coffin line is required only for saves of version 10006 or later.
        if (SAVE_DATA_VERSION_10006 <= savedVersion)
        {
            key = ELineOrder._coffin_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            List<Protocol.CoffinData> coffinList = new List<Protocol.CoffinData>();
            tokens = lineDict[key];
            // The count is at index 1, followed by six tokens per coffin from index 2, so n
            // coffins need at least 2 + 6n tokens.
            int coffinCount = int.Parse(tokens[1]);
            int coffinIndex = 2;
            for (int i = 0; i < coffinCount; i++)
            {
                Protocol.CoffinData coffin = new Protocol.CoffinData();
                coffin.coffin_id = long.Parse(tokens[coffinIndex++]);
                coffin.coffin_apper_no = int.Parse(tokens[coffinIndex++]);
                coffin.user_id = long.Parse(tokens[coffinIndex++]);
                coffin.name = tokens[coffinIndex++];
                coffin.death_position_x = int.Parse(tokens[coffinIndex++]);
                coffin.death_position_y = int.Parse(tokens[coffinIndex++]);
                coffinList.Add(coffin);
            }
            if (Singleton<AcDgCoffinManager>.IsValid)
            {
                AcDgCoffinManager.SetCoffinDataList(coffinList);
            }
        }

        key = ELineOrder._iteminventory_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        // _loadItemInventory clears the inventory's item list before filling it.
        if (!_loadItemInventory(lineDict[key], dataHolder.ItemInventory))
        {
            return _errorLoad();
        }

        key = ELineOrder._dgoption_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        if (!_loadDungeonOption(lineDict[key], dataHolder.DungeonOption, savedVersion))
        {
            return _errorLoad();
        }

        // Entries are added to the list the recorder returns, without clearing that list first.
        key = ELineOrder._record_useitem_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        if (!_loadRecorderItem(lineDict[key], ELineOrder._record_useitem_, AcDgRecorder.GetUseItemList(), savedVersion))
        {
            return _errorLoad();
        }

        key = ELineOrder._record_getitem_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        if (!_loadRecorderItem(lineDict[key], ELineOrder._record_getitem_, AcDgRecorder.GetGetItemIdList(), savedVersion))
        {
            return _errorLoad();
        }

        key = ELineOrder._record_trashitem_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        if (!_loadRecorderItem(lineDict[key], ELineOrder._record_trashitem_, AcDgRecorder.GetTrashItemList(), savedVersion))
        {
            return _errorLoad();
        }

        // The three floor item lines are required from version 10014.
        if (SAVE_DATA_VERSION_10014 <= savedVersion)
        {
            key = ELineOrder._record_useitem_floor_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            if (!_loadRecorderItemFloor(lineDict[key], ELineOrder._record_useitem_floor_, AcDgRecorder.GetUseItemListFloor(), savedVersion))
            {
                return _errorLoad();
            }

            key = ELineOrder._record_getitem_floor_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            if (!_loadRecorderItemFloor(lineDict[key], ELineOrder._record_getitem_floor_, AcDgRecorder.GetGetItemIdListFloor(), savedVersion))
            {
                return _errorLoad();
            }

            key = ELineOrder._record_trashitem_floor_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            if (!_loadRecorderItemFloor(lineDict[key], ELineOrder._record_trashitem_floor_, AcDgRecorder.GetTrashItemListFloor(), savedVersion))
            {
                return _errorLoad();
            }
        }

        // The appeared-items line is required from version 10018.
        if (SAVE_DATA_VERSION_10018 <= savedVersion)
        {
            key = ELineOrder._record_apearitem_floor_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            if (!_loadRecorderItemFloor(lineDict[key], ELineOrder._record_apearitem_floor_, Singleton<AcDgRecorder>.Instance.ApearItemIdList, savedVersion))
            {
                return _errorLoad();
            }
        }

        key = ELineOrder._record_progressfloorcount_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        tokens = lineDict[key];
        // The stored count is also added to the total floors through AcDgUtility.AddTotalFloor.
        Singleton<AcDgRecorder>.Instance.ProgressFloorCount = int.Parse(tokens[1]);
        AcDgUtility.AddTotalFloor(Singleton<AcDgRecorder>.Instance.ProgressFloorCount);

        key = ELineOrder._record_coffin_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        tokens = lineDict[key];
        int rescueCount = int.Parse(tokens[1]);
        List<Protocol.CoffinGetData> rescueList = new List<Protocol.CoffinGetData>();
        if (SAVE_DATA_VERSION_10006 <= savedVersion)
        {
            int rescueIndex = 2;
            for (int i = 0; i < rescueCount; i++)
            {
                Protocol.CoffinGetData rescue = new Protocol.CoffinGetData();
                rescue.coffin_id = long.Parse(tokens[rescueIndex++]);
                rescue.coffin_apper_no = int.Parse(tokens[rescueIndex++]);
                rescueList.Add(rescue);
            }
        }
        else
        {
            // Saves before version 10006 held one id per coffin, and each of those gets appear
            // number 1.
            for (int i = 0; i < rescueCount; i++)
            {
                Protocol.CoffinGetData rescue = new Protocol.CoffinGetData();
                rescue.coffin_id = long.Parse(tokens[i + 2]);
                rescue.coffin_apper_no = 1;
                rescueList.Add(rescue);
            }
        }
        AcDgRecorder.SetRescueCoffinDataList(rescueList);

        key = ELineOrder._record_startgold_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        tokens = lineDict[key];
        Singleton<AcDgRecorder>.Instance.StartGold = int.Parse(tokens[1]);

        key = ELineOrder._record_etc_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        tokens = lineDict[key];
        AcDgRecorder recorder = Singleton<AcDgRecorder>.Instance;
        // Worked trace for a 10015 save: after EndTurnCount, the 10003 block reads four fields,
        // then GainGoldFloor, skips MaxAgilityFloor and reads the four GainGold values. It then
        // skips one token because 10015 is below 10016 and reads TotalExpDg. Play times and later
        // fields are absent.
        int index = 1;
        recorder.ContinueCount = int.Parse(tokens[index++]);
        recorder.ContinueCountTotal = int.Parse(tokens[index++]);
        recorder.DeathCount = int.Parse(tokens[index++]);
        recorder.TurnEndCount = int.Parse(tokens[index++]);
        recorder.AttackCancelCount = int.Parse(tokens[index++]);
        recorder.HungryCount = int.Parse(tokens[index++]);
        recorder.HungryDamageCount = int.Parse(tokens[index++]);
        recorder.LowHpCount = int.Parse(tokens[index++]);
        recorder.LowHpTurnCount = int.Parse(tokens[index++]);
        recorder.SkillGaugeMaxCount = int.Parse(tokens[index++]);
        recorder.SkillGaugeMaxTurnCount = int.Parse(tokens[index++]);
        recorder.FloorObjectInfoWindowOpenCount = int.Parse(tokens[index++]);
        recorder.AttackOverChainBlockCountAverage = _parseFloat(tokens, ref index);
        recorder.EnemyAllKillCount = int.Parse(tokens[index++]);
        recorder.TotalSkillUseCount = int.Parse(tokens[index++]);
        recorder.ItemUseCountRecover = int.Parse(tokens[index++]);
        recorder.ItemUseCountBread = int.Parse(tokens[index++]);
        recorder.GemSkill1UseCount = int.Parse(tokens[index++]);
        recorder.GemSkill2UseCount = int.Parse(tokens[index++]);
        recorder.GemSkill3UseCount = int.Parse(tokens[index++]);
        recorder.BestAttackPow = int.Parse(tokens[index++]);
        recorder.BestHp = int.Parse(tokens[index++]);
        recorder.EndTurnCount = int.Parse(tokens[index++]);
        if (SAVE_DATA_VERSION_10003 <= savedVersion)
        {
            recorder.RescueCoffinCountFloor = int.Parse(tokens[index++]);
            recorder.MaxLevelFloor = int.Parse(tokens[index++]);
            recorder.MaxAtkFloor = int.Parse(tokens[index++]);
            recorder.MaxHpFloor = int.Parse(tokens[index++]);
            if (SAVE_DATA_VERSION_10014 <= savedVersion)
            {
                recorder.GainGoldFloor = int.Parse(tokens[index++]);
            }
            if (SAVE_DATA_VERSION_10019 <= savedVersion)
            {
                recorder.MaxAgilityFloor = _parseFloat(tokens, ref index);
            }
            recorder.GainGoldDg = int.Parse(tokens[index++]);
            recorder.GainGoldMonsterDg = int.Parse(tokens[index++]);
            recorder.GainGoldGimmickDg = int.Parse(tokens[index++]);
            recorder.GainGoldFloorBonusDg = int.Parse(tokens[index++]);
            // Consumes the retired slot that saves older than 10016 still hold.
            if (savedVersion < SAVE_DATA_VERSION_10016)
            {
                index++;
            }
        }
        if (SAVE_DATA_VERSION_10007 <= savedVersion)
        {
            recorder.TotalExpDg = int.Parse(tokens[index++]);
        }
        if (SAVE_DATA_VERSION_10016 <= savedVersion)
        {
            // The play seconds go to the recorder and, when the time counter singleton exists,
            // also to the time counter.
            int dungeonPlaySec = int.Parse(tokens[index++]);
            int floorPlaySec = int.Parse(tokens[index++]);
            recorder.PlaySecondDg = dungeonPlaySec;
            recorder.PlaySecondFloor = floorPlaySec;
            if (Singleton<AcDgTimeCounter>.IsValid)
            {
                Singleton<AcDgTimeCounter>.Instance.DungeonPlayTimeSec = dungeonPlaySec;
                Singleton<AcDgTimeCounter>.Instance.FloorPlayTimeSec = floorPlaySec;
            }
        }
        if (SAVE_DATA_VERSION_10019 <= savedVersion)
        {
            // These sums are kept as raw text, exactly as written.
            recorder.GainGoldMonsterDgSum = tokens[index++];
            recorder.GainGoldGimmickDgSum = tokens[index++];
            recorder.GainGoldFloorBonusDgSum = tokens[index++];
            recorder.TotalExpDgSum = tokens[index++];
            recorder.MonsterKillCountSum = tokens[index++];
        }
        if (SAVE_DATA_VERSION_10020 <= savedVersion)
        {
            recorder.GainGoldAbilityDg = int.Parse(tokens[index++]);
            recorder.GainGoldAbilityDgSum = tokens[index++];
        }
        if (SAVE_DATA_VERSION_10021 <= savedVersion)
        {
            recorder.TurnEndCountFloor = int.Parse(tokens[index++]);
        }
        if (SAVE_DATA_VERSION_10022 <= savedVersion)
        {
            recorder.DungeonExitReason = (Protocol.ResultDungeon)int.Parse(tokens[index++]);
        }

        if (SAVE_DATA_VERSION_10017 <= savedVersion)
        {
            key = ELineOrder._record_floor_result_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            if (!_loadFloorResult(lineDict[key], savedVersion))
            {
                return _errorLoad();
            }
        }

        if (SAVE_DATA_VERSION_10019 <= savedVersion)
        {
            key = ELineOrder._record_defeat_monster_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            tokens = lineDict[key];
            if (tokens[0] != key)
            {
                return _errorLoad();
            }
            int defeatCount = int.Parse(tokens[1]);
            // A negative count leaves the recorder's list as it was. A repeated monster id makes
            // Add throw, which LoadProgress catches.
            if (0 <= defeatCount)
            {
                index = 2;
                Dictionary<uint, int> defeatMonsters = new Dictionary<uint, int>();
                for (int i = 0; i < defeatCount; i++)
                {
                    uint monsterId = uint.Parse(tokens[index++]);
                    int count = int.Parse(tokens[index++]);
                    defeatMonsters.Add(monsterId, count);
                }
                if (Singleton<AcDgRecorder>.Instance != null)
                {
                    Singleton<AcDgRecorder>.Instance.DefeatMonsterList = defeatMonsters;
                }
            }
        }

        if (SAVE_DATA_VERSION_10020 <= savedVersion)
        {
            key = ELineOrder._record_random_ability_.ToString();
            if (!lineDict.ContainsKey(key))
            {
                return _errorLoad();
            }
            tokens = lineDict[key];
            if (tokens[0] != key)
            {
                return _errorLoad();
            }
            // _record_random_ability_,5,7,9, splits into the key, 5, 7, 9 and an empty token. Loop
            // steps i = 1 to 3 fill slots 0 to 2, and i = 4 stops at the length check, giving
            // {5,7,9}. With only two ids, the empty token fails to parse and slot 2 becomes 0.
            uint[] randomJobIds = new uint[3];
            for (int i = 1; i < tokens.Length; i++)
            {
                if (randomJobIds.Length < i)
                {
                    break;
                }
                uint jobId = 0u;
                if (!uint.TryParse(tokens[i], out jobId))
                {
                    jobId = 0u;
                }
                randomJobIds[i - 1] = jobId;
            }
            oSdReturn.RandomJobIdList = randomJobIds;
        }

        // The five daily-mission lines are required from version 10022; each helper returns false
        // on a missing line or bad value.
        if (SAVE_DATA_VERSION_10022 <= savedVersion)
        {
            if (!_loadDailyMissionAbilityEmitCount(lineDict, savedVersion, oSdReturn))
            {
                return _errorLoad();
            }
            if (!_loadDailyMissionDefeatMonsterCount(lineDict, savedVersion, oSdReturn))
            {
                return _errorLoad();
            }
            if (!_loadDailyMissionDefeatSatanCount(lineDict, savedVersion, oSdReturn))
            {
                return _errorLoad();
            }
            if (!_loadDailyMissionUseSkillCount(lineDict, savedVersion, oSdReturn))
            {
                return _errorLoad();
            }
            if (!_loadDailyMissionBreakBlockCount(lineDict, savedVersion, oSdReturn))
            {
                return _errorLoad();
            }
        }

        // The last three lines are looked up for every version, although their helpers return
        // early for saves older than 10001.
        key = ELineOrder._hero_state_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        if (!_loadHeroState(lineDict[key], savedVersion, oSdReturn))
        {
            return _errorLoad();
        }

        key = ELineOrder._satan_battle_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        if (!_loadSatanBattleInfo(lineDict[key], savedVersion, oSdReturn))
        {
            return _errorLoad();
        }

        key = ELineOrder._floor_object_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        if (!_loadFloorObject(lineDict[key], savedVersion, oSdReturn))
        {
            return _errorLoad();
        }
        return true;
    }

    /// <summary>
    /// Deletes the stored progress and returns false, so callers can write return _errorLoad().
    /// </summary>
    private static bool _errorLoad()
    {
        AcSaveData.DeleteSaveData(ESaveData.DG_PROGRESS);
        return false;
    }

    /// <summary>
    /// Returns false, changing nothing, if the stored user id or account id differs from the
    /// current user. Otherwise it overwrites the user's fields from the tokens, in the order
    /// _addUserData wrote them.
    /// </summary>
    private static bool _loadUserData(string[] aTokenList, AcUserData aUserData)
    {
        if (aTokenList[0] != ELineOrder._userdata_.ToString())
        {
            return false;
        }
        int index = 1;
        long userId = long.Parse(aTokenList[index++]);
        if (userId != aUserData.UserId)
        {
            return false;
        }
        string accId = aTokenList[index++];
        if (accId != aUserData.AccId)
        {
            return false;
        }
        // auth ticket and name are not restored
        index += 2;
        aUserData.JobId = uint.Parse(aTokenList[index++]);
        // 1 maps to male, and any other value maps to female.
        aUserData.Sex = int.Parse(aTokenList[index++]) == 1 ? Protocol.GenderType.GENDER_TYPE_MALE : Protocol.GenderType.GENDER_TYPE_FEMALE;
        aUserData.Gold = int.Parse(aTokenList[index++]);
        aUserData.Gem = int.Parse(aTokenList[index++]);
        aUserData.GoldArt = int.Parse(aTokenList[index++]);
        aUserData.GemArt = int.Parse(aTokenList[index++]);
        aUserData.Level = int.Parse(aTokenList[index++]);
        aUserData.Exp = int.Parse(aTokenList[index++]);
        aUserData.Life = int.Parse(aTokenList[index++]);
        aUserData.Bread = int.Parse(aTokenList[index++]);
        aUserData.BagLevel = int.Parse(aTokenList[index++]);
        aUserData.BagSize = int.Parse(aTokenList[index++]);
        aUserData.WarehouseSize = int.Parse(aTokenList[index++]);
        aUserData.AreaId = int.Parse(aTokenList[index++]);
        aUserData.FloorId = int.Parse(aTokenList[index++]);
        aUserData.Stamina = int.Parse(aTokenList[index++]);
        aUserData.StaminaMax = int.Parse(aTokenList[index++]);
        aUserData.RecoverStaminaSec = int.Parse(aTokenList[index++]);
        // Skips the fixed zero that _addUserData writes before CurrentStageId.
        index++;
        aUserData.CurrentStageId = int.Parse(aTokenList[index++]);
        return true;
    }

    /// <summary>
    /// Returns false only when the key does not match. Bad numbers or too few tokens throw instead.
    /// </summary>
    private static bool _loadItemInventory(string[] aTokenList, AcItemInventory aItemInventory)
    {
        if (aTokenList[0] != ELineOrder._iteminventory_.ToString())
        {
            return false;
        }
        aItemInventory.ClearItemOwnList();
        aItemInventory.ItemUniqueId = int.Parse(aTokenList[1]);
        int itemCount = int.Parse(aTokenList[2]);
        _loadItemOwn(aTokenList, 3, itemCount, aItemInventory);
        return true;
    }

    /// <summary>
    /// Six tokens per item, starting at aStartIndex. A count larger than the available tokens
    /// throws IndexOutOfRangeException.
    /// </summary>
    private static void _loadItemOwn(string[] aTokenList, int aStartIndex, int aItemCount, AcItemInventory aItemInventory)
    {
        int index = aStartIndex;
        for (int i = 0; i < aItemCount; i++)
        {
            AcItemOwn itemOwn = new AcItemOwn();
            itemOwn.UniqueId = uint.Parse(aTokenList[index++]);
            itemOwn.ItemId = uint.Parse(aTokenList[index++]);
            itemOwn.NowAttackPow = int.Parse(aTokenList[index++]);
            itemOwn.IsEquipped = bool.Parse(aTokenList[index++]);
            itemOwn.ServerUniqueItemId = long.Parse(aTokenList[index++]);
            itemOwn.Level = int.Parse(aTokenList[index++]);
            aItemInventory.ItemOwnList.Add(itemOwn);
        }
    }

    /// <summary>
    /// A weapon id of 0 leaves Helpmate as it is. Any other id builds a new helper whose only
    /// filled value is the weapon's item id. IsRec and IsMic are read only from version 10011.
    /// </summary>
    private static bool _loadDungeonOption(string[] aTokenList, AcDungeonOption aDgOption, long aSavedVersion)
    {
        if (aTokenList[0] != ELineOrder._dgoption_.ToString())
        {
            return false;
        }
        int weaponItemId = int.Parse(aTokenList[1]);
        if (weaponItemId != 0)
        {
            aDgOption.Helpmate = new Protocol.UserSimpleInfo();
            Protocol.ItemInfo weaponInfo = new Protocol.ItemInfo();
            weaponInfo.item_id = weaponItemId;
            aDgOption.Helpmate.weapon_info = weaponInfo;
        }
        if (SAVE_DATA_VERSION_10011 <= aSavedVersion)
        {
            aDgOption.IsRec = bool.Parse(aTokenList[2]);
            aDgOption.IsMic = bool.Parse(aTokenList[3]);
        }
        return true;
    }

    /// <summary>
    /// Returns true without reading when the count is 0 or negative. Each item id is resolved to a
    /// master record through AcMasterDataItem.GetRecord. Level exists only from version 10009, so
    /// older entries take four tokens instead of five.
    /// </summary>
    private static bool _loadRecorderItem(string[] aTokenList, ELineOrder aLineOrder, List<AcDgRecorderItemInfo> aItemList, long aSavedVersion)
    {
        if (aTokenList[0] != aLineOrder.ToString())
        {
            return false;
        }
        int itemCount = int.Parse(aTokenList[1]);
        if (itemCount <= 0)
        {
            return true;
        }
        int index = 2;
        for (int i = 0; i < itemCount; i++)
        {
            AcDgRecorderItemInfo info = new AcDgRecorderItemInfo();
            info.ServerUniqueItemId = long.Parse(aTokenList[index++]);
            info.ClientUniqueItemId = uint.Parse(aTokenList[index++]);
            uint itemId = uint.Parse(aTokenList[index++]);
            info.ItemRecordLink = AcMasterDataItem.GetRecord(itemId);
            info.Count = int.Parse(aTokenList[index++]);
            if (SAVE_DATA_VERSION_10009 <= aSavedVersion)
            {
                info.Level = int.Parse(aTokenList[index++]);
            }
            aItemList.Add(info);
        }
        return true;
    }

    /// <summary>
    /// Reads a count, then that many uint ids appended to aItemList; a count of 0 or less adds
    /// nothing.
    /// </summary>
    private static bool _loadRecorderItemFloor(string[] aTokenList, ELineOrder aLineOrder, List<uint> aItemList, long aSavedVersion)
    {
        if (aTokenList[0] != aLineOrder.ToString())
        {
            return false;
        }
        int itemCount = int.Parse(aTokenList[1]);
        if (itemCount <= 0)
        {
            return true;
        }
        int index = 2;
        for (int i = 0; i < itemCount; i++)
        {
            aItemList.Add(uint.Parse(aTokenList[index++]));
        }
        return true;
    }

    /// <summary>
    /// Reads the four values into static fields of AcDgFloorResultRecorder, in the order
    /// _addFloorResult wrote them.
    /// </summary>
    private static bool _loadFloorResult(string[] aTokenList, long aSavedVersion)
    {
        if (aTokenList[0] != ELineOrder._record_floor_result_.ToString())
        {
            return false;
        }
        int index = 1;
        AcDgFloorResultRecorder.ReceiveDamage = int.Parse(aTokenList[index++]);
        AcDgFloorResultRecorder.StartMonsterCount = int.Parse(aTokenList[index++]);
        AcDgFloorResultRecorder.StartGoldCount = int.Parse(aTokenList[index++]);
        AcDgFloorResultRecorder.MaxComboCount = int.Parse(aTokenList[index++]);
        return true;
    }

    /// <summary>
    /// Saves older than 10001 have no hero state, so HeroState is set to null and the load goes on.
    /// </summary>
    private static bool _loadHeroState(string[] aTokenList, long aSavedVersion, AcDgSaveDataReturn oSd)
    {
        if (aSavedVersion < SAVE_DATA_VERSION_10001)
        {
            oSd.HeroState = null;
            return true;
        }
        if (LcUtility.IsNullOrEmptyArray<string>(aTokenList))
        {
            return false;
        }
        if (aTokenList[0] != ELineOrder._hero_state_.ToString())
        {
            return false;
        }
        int index = 1;
        AcDgSaveDataReturnHeroState heroState = new AcDgSaveDataReturnHeroState();
        heroState.ComboCount = _parseInt(aTokenList, ref index);
        heroState.BuffDebuffFlag = (EDgBuffDebuffFlag)_parseInt(aTokenList, ref index);
        heroState.SkillGaugeWeapon = _parseFloat(aTokenList, ref index);
        heroState.SkillGaugeShield = _parseFloat(aTokenList, ref index);
        heroState.SkillGaugeFriend = _parseFloat(aTokenList, ref index);
        // The killed flag, damage source and attacker id exist from version 10012; older saves
        // leave those fields at their defaults.
        if (SAVE_DATA_VERSION_10012 <= aSavedVersion)
        {
            heroState.IsKilled = _parseBool(aTokenList, ref index);
            heroState.DamagedBy = (EDamagedBy)_parseInt(aTokenList, ref index);
            heroState.AttackerMonsterRecordId = _parseUInt32(aTokenList, ref index);
        }
        oSd.HeroState = heroState;
        return true;
    }

    /// <summary>
    /// When the flag is false, the new object is dropped and oSd.SatanBattleInfo keeps whatever
    /// value it had.
    /// </summary>
    private static bool _loadSatanBattleInfo(string[] aTokenList, long aSavedVersion, AcDgSaveDataReturn oSd)
    {
        if (aSavedVersion < SAVE_DATA_VERSION_10001)
        {
            oSd.SatanBattleInfo = null;
            return true;
        }
        if (LcUtility.IsNullOrEmptyArray<string>(aTokenList))
        {
            return false;
        }
        if (aTokenList[0] != ELineOrder._satan_battle_.ToString())
        {
            return false;
        }
        int index = 1;
        AcDgSaveDataReturnSatanBattle satanBattle = new AcDgSaveDataReturnSatanBattle();
        satanBattle.IsSatanBattle = _parseBool(aTokenList, ref index);
        if (!satanBattle.IsSatanBattle)
        {
            return true;
        }
        satanBattle.Life = _parseInt(aTokenList, ref index);
        satanBattle.SequenceState = _parseInt(aTokenList, ref index);
        satanBattle.BattleSequenceState = _parseInt(aTokenList, ref index);
        satanBattle.IsLifeAreaChanged = _parseBool(aTokenList, ref index);
        satanBattle.WaitTurnCount = _parseInt(aTokenList, ref index);
        satanBattle.AttackGroupIndex = _parseInt(aTokenList, ref index);
        oSd.SatanBattleInfo = satanBattle;
        return true;
    }

    /// <summary>
    /// Walks the tokens one object at a time. Each case reads X and Y through
    /// _loadFloorObjectGridXY, then the params that _addFloorObjectParam wrote for that type. The
    /// hero's position is copied into oSd as well as being listed.
    /// </summary>
    private static bool _loadFloorObject(string[] aTokenList, long aSavedVersion, AcDgSaveDataReturn oSd)
    {
        if (aSavedVersion < SAVE_DATA_VERSION_10001)
        {
            oSd.FloorObjectList = null;
            return true;
        }
        if (LcUtility.IsNullOrEmptyArray<string>(aTokenList))
        {
            return false;
        }
        if (aTokenList[0] != ELineOrder._floor_object_.ToString())
        {
            return false;
        }
        oSd.FloorObjectList = new List<AcDgSaveDataReturnFloorObject>();
        int index = 1;
        // Example: the tokens key, h, 3, 4, b, 5, 4, 2 and an empty token yield a hero at (3,4)
        // and a block at (5,4) with colour 2. The final empty token hits default and ends the
        // loop.
        while (index < aTokenList.Length)
        {
            AcDgSaveDataReturnFloorObject floorObject = new AcDgSaveDataReturnFloorObject();
            string typeId = aTokenList[index++];
            switch (typeId)
            {
            case "h":
                floorObject.FloorObjectType = EFloorObjectType.HERO;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                oSd.FloorHeroGridX = floorObject.GridX;
                oSd.FloorHeroGridY = floorObject.GridY;
                break;
            case "e":
                floorObject.FloorObjectType = EFloorObjectType.ENEMY;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.Life = _parseInt(aTokenList, ref index);
                floorObject.BuffDebuffFlag = (EDgBuffDebuffFlag)_parseInt(aTokenList, ref index);
                floorObject.IsExposeMimicly = _parseBool(aTokenList, ref index);
                floorObject.IsMidBoss = _parseBool(aTokenList, ref index);
                // The duplicate flag is read only for versions after 10005.
                if (SAVE_DATA_VERSION_10005 < aSavedVersion)
                {
                    floorObject.IsDuplicated = _parseBool(aTokenList, ref index);
                }
                break;
            case "m":
                floorObject.FloorObjectType = EFloorObjectType.ENEMY_MIMICRY;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                break;
            case "i":
                floorObject.FloorObjectType = EFloorObjectType.ITEM;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.TresureKey = _parseUInt32(aTokenList, ref index);
                // The server id and the item level are read from version 10015.
                if (SAVE_DATA_VERSION_10015 <= aSavedVersion)
                {
                    floorObject.ServerUniqueId = _parseLong(aTokenList, ref index);
                    floorObject.ItemLevel = _parseInt(aTokenList, ref index);
                }
                break;
            case "c":
                floorObject.FloorObjectType = EFloorObjectType.COFFIN;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.CoffinId = _parseLong(aTokenList, ref index);
                floorObject.CoffinAppearNo = _parseInt(aTokenList, ref index);
                floorObject.CoffinName = aTokenList[index++];
                break;
            case "d":
                floorObject.FloorObjectType = EFloorObjectType.EXIT_DOOR;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.IsStar = _parseBool(aTokenList, ref index);
                break;
            case "b":
                floorObject.FloorObjectType = EFloorObjectType.BLOCK;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.ColorType = _parseInt(aTokenList, ref index);
                break;
            case "g":
                floorObject.FloorObjectType = EFloorObjectType.GM_GOLD;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.GmParam00 = aTokenList[index++];
                // The generator source is read for gimmicks only from version 10013.
                if (SAVE_DATA_VERSION_10013 <= aSavedVersion)
                {
                    floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                }
                break;
            case "x":
                floorObject.FloorObjectType = EFloorObjectType.GM_FIX;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                if (SAVE_DATA_VERSION_10013 <= aSavedVersion)
                {
                    floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                }
                break;
            case "f":
                floorObject.FloorObjectType = EFloorObjectType.GM_FIRE;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.GmParam00 = aTokenList[index++];
                floorObject.GmTurnCount = _parseInt(aTokenList, ref index);
                floorObject.GmDir = (EDgDir)_parseInt(aTokenList, ref index);
                if (SAVE_DATA_VERSION_10013 <= aSavedVersion)
                {
                    floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                }
                break;
            case "p":
                floorObject.FloorObjectType = EFloorObjectType.GM_PUSH;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.GmParam00 = aTokenList[index++];
                floorObject.GmTurnCount = _parseInt(aTokenList, ref index);
                if (SAVE_DATA_VERSION_10013 <= aSavedVersion)
                {
                    floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                }
                break;
            case "t":
                floorObject.FloorObjectType = EFloorObjectType.GM_TIME_BOMB;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.GmParam00 = aTokenList[index++];
                floorObject.GmTurnCount = _parseInt(aTokenList, ref index);
                if (SAVE_DATA_VERSION_10013 <= aSavedVersion)
                {
                    floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                }
                break;
            case "w":
                floorObject.FloorObjectType = EFloorObjectType.GM_WARP;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                if (SAVE_DATA_VERSION_10013 <= aSavedVersion)
                {
                    floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                }
                break;
            case "l":
                floorObject.FloorObjectType = EFloorObjectType.GM_LIFT;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.GmParam00 = aTokenList[index++];
                floorObject.GmTurnCount = _parseInt(aTokenList, ref index);
                floorObject.GmDir = (EDgDir)_parseInt(aTokenList, ref index);
                if (SAVE_DATA_VERSION_10013 <= aSavedVersion)
                {
                    floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                }
                break;
            case "a":
                floorObject.FloorObjectType = EFloorObjectType.GM_FIX_DAMAGE;
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.GmParam00 = aTokenList[index++];
                floorObject.GmTurnCount = _parseInt(aTokenList, ref index);
                if (SAVE_DATA_VERSION_10013 <= aSavedVersion)
                {
                    floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                }
                break;
            // These types are read with the generator source without any version check; the type
            // comes from _getFloorObjectType.
            case "u":
            case "nf":
            case "np":
            case "nt":
            case "na":
            case "nu":
                floorObject.FloorObjectType = _getFloorObjectType(typeId);
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.GmParam00 = aTokenList[index++];
                floorObject.GmTurnCount = _parseInt(aTokenList, ref index);
                floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                break;
            case "nl":
                floorObject.FloorObjectType = _getFloorObjectType(typeId);
                _loadFloorObjectGridXY(aTokenList, ref index, floorObject);
                floorObject.Id = _parseUInt32(aTokenList, ref index);
                floorObject.GmParam00 = aTokenList[index++];
                floorObject.GmTurnCount = _parseInt(aTokenList, ref index);
                floorObject.GmDir = (EDgDir)_parseInt(aTokenList, ref index);
                floorObject.GmFloorObjectGeneratedBy = (EDgFloorObjectGeneratedBy)_parseInt(aTokenList, ref index);
                break;
            // An unknown id consumes only its own token and is not added, so the next token is
            // then tried as a type id.
            default:
                continue;
            }
            oSd.FloorObjectList.Add(floorObject);
        }
        return true;
    }

    /// <summary>
    /// Maps only the ids handled by the shared cases in _loadFloorObject; any other or empty text
    /// gives BLANK.
    /// </summary>
    private static EFloorObjectType _getFloorObjectType(string aText)
    {
        if (string.IsNullOrEmpty(aText))
        {
            return EFloorObjectType.BLANK;
        }
        switch (aText)
        {
        case "u": return EFloorObjectType.GM_MELT;
        case "nf": return EFloorObjectType.GM_NAZO_FIRE;
        case "np": return EFloorObjectType.GM_NAZO_PUSH;
        case "nl": return EFloorObjectType.GM_NAZO_LIFT;
        case "nt": return EFloorObjectType.GM_NAZO_TIME_BOMB;
        case "na": return EFloorObjectType.GM_NAZO_FIX_DAMAGE;
        case "nu": return EFloorObjectType.GM_NAZO_MELT;
        default: return EFloorObjectType.BLANK;
        }
    }

    /// <summary>
    /// Needs the key plus three integers. A failure here returns false, and the caller then deletes
    /// the progress through _errorLoad.
    /// </summary>
    private static bool _loadDailyMissionAbilityEmitCount(Dictionary<string, string[]> aLineDict, long aSavedVersion, AcDgSaveDataReturn oSd)
    {
        string key = ELineOrder._daily_count_.ToString();
        if (!aLineDict.ContainsKey(key))
        {
            return false;
        }
        string[] tokens = aLineDict[key];
        if (tokens.Length < 4)
        {
            return false;
        }
        if (tokens[0] != key)
        {
            return false;
        }
        int abilityEmitCount = 0;
        if (!int.TryParse(tokens[1], out abilityEmitCount))
        {
            return false;
        }
        oSd.DayliMission.AbilityEmitCount = abilityEmitCount;
        int openTresureCount = 0;
        if (!int.TryParse(tokens[2], out openTresureCount))
        {
            return false;
        }
        oSd.DayliMission.OpenTresureCount = openTresureCount;
        int reviveCount = 0;
        if (!int.TryParse(tokens[3], out reviveCount))
        {
            return false;
        }
        oSd.DayliMission.ReviveCount = reviveCount;
        return true;
    }

    /// <summary>
    /// Needs the key and eleven integers; _parseIntArray reads tokens 1 to 11.
    /// </summary>
    private static bool _loadDailyMissionDefeatMonsterCount(Dictionary<string, string[]> aLineDict, long aSavedVersion, AcDgSaveDataReturn oSd)
    {
        string key = ELineOrder._daily_defeat_monster_count_.ToString();
        if (!aLineDict.ContainsKey(key))
        {
            return false;
        }
        string[] tokens = aLineDict[key];
        if (tokens.Length < 12)
        {
            return false;
        }
        if (tokens[0] != key)
        {
            return false;
        }
        int[] counts = _parseIntArray(tokens, 1, 11);
        if (counts == null)
        {
            return false;
        }
        oSd.DayliMission.DefeatMonsterCountList = counts;
        return true;
    }

    /// <summary>
    /// Same layout and checks as the defeat-monster line: the key followed by eleven integers.
    /// </summary>
    private static bool _loadDailyMissionDefeatSatanCount(Dictionary<string, string[]> aLineDict, long aSavedVersion, AcDgSaveDataReturn oSd)
    {
        string key = ELineOrder._daily_defeat_satan_count_.ToString();
        if (!aLineDict.ContainsKey(key))
        {
            return false;
        }
        string[] tokens = aLineDict[key];
        if (tokens.Length < 12)
        {
            return false;
        }
        if (tokens[0] != key)
        {
            return false;
        }
        int[] counts = _parseIntArray(tokens, 1, 11);
        if (counts == null)
        {
            return false;
        }
        oSd.DayliMission.DefeatSatanCountList = counts;
        return true;
    }

    /// <summary>
    /// Same layout and checks as the defeat-monster line: the key followed by eleven integers.
    /// </summary>
    private static bool _loadDailyMissionUseSkillCount(Dictionary<string, string[]> aLineDict, long aSavedVersion, AcDgSaveDataReturn oSd)
    {
        string key = ELineOrder._daily_use_skill_count_.ToString();
        if (!aLineDict.ContainsKey(key))
        {
            return false;
        }
        string[] tokens = aLineDict[key];
        if (tokens.Length < 12)
        {
            return false;
        }
        if (tokens[0] != key)
        {
            return false;
        }
        int[] counts = _parseIntArray(tokens, 1, 11);
        if (counts == null)
        {
            return false;
        }
        oSd.DayliMission.UseSkillCountList = counts;
        return true;
    }

    /// <summary>
    /// The length check and the parse count follow AcDgDefine.MAX_COLOR rather than a fixed eleven.
    /// </summary>
    private static bool _loadDailyMissionBreakBlockCount(Dictionary<string, string[]> aLineDict, long aSavedVersion, AcDgSaveDataReturn oSd)
    {
        string key = ELineOrder._daily_break_block_count_.ToString();
        if (!aLineDict.ContainsKey(key))
        {
            return false;
        }
        string[] tokens = aLineDict[key];
        if (tokens.Length < AcDgDefine.MAX_COLOR + 1)
        {
            return false;
        }
        if (tokens[0] != key)
        {
            return false;
        }
        int[] counts = _parseIntArray(tokens, 1, AcDgDefine.MAX_COLOR);
        if (counts == null)
        {
            return false;
        }
        oSd.DayliMission.BreakBlockCountList = counts;
        return true;
    }

    /// <summary>
    /// Returns null for a null or empty token list, for any non-integer token, or when no values
    /// were read. It stops early if the tokens run out, returning the shorter array.
    /// </summary>
    private static int[] _parseIntArray(string[] aTokenList, int aStartIndex, int aParseCount)
    {
        if (LcUtility.IsNullOrEmptyArray<string>(aTokenList))
        {
            return null;
        }
        List<int> values = new List<int>();
        for (int i = 0; i < aParseCount; i++)
        {
            int tokenIndex = aStartIndex + i;
            if (aTokenList.Length <= tokenIndex)
            {
                break;
            }
            int value = 0;
            if (!int.TryParse(aTokenList[tokenIndex], out value))
            {
                return null;
            }
            values.Add(value);
        }
        return values.Count <= 0 ? null : values.ToArray();
    }

    /// <summary>
    /// Example: saved 10020 gives |10023 - 10020| = 3 &lt; 4, which is supported. Saved 10019 gives
    /// 4, which is not.
    /// </summary>
    private static bool _checkVersion(long aSavedVersion)
    {
        return System.Math.Abs(SAVE_DATA_VERSION_CURRENT - aSavedVersion) < SUPPORT_VERSION_DIFF_LIMIT;
    }

    /// <summary>
    /// X is read before Y, matching the write order in _addFloorObject.
    /// </summary>
    private static void _loadFloorObjectGridXY(string[] aTokenList, ref int oIndex, AcDgSaveDataReturnFloorObject aLoadFloorObject)
    {
        aLoadFloorObject.GridX = _parseInt(aTokenList, ref oIndex);
        aLoadFloorObject.GridY = _parseInt(aTokenList, ref oIndex);
    }

    /// <summary>
    /// Each parse helper reads the token at oIndex and then advances it, so consecutive calls walk
    /// a line. A missing token throws IndexOutOfRangeException, and a bad value throws
    /// FormatException.
    /// </summary>
    private static uint _parseUInt32(string[] aTokenList, ref int oIndex)
    {
        return uint.Parse(aTokenList[oIndex++]);
    }

    private static int _parseInt(string[] aTokenList, ref int oIndex)
    {
        return int.Parse(aTokenList[oIndex++]);
    }

    private static long _parseLong(string[] aTokenList, ref int oIndex)
    {
        return long.Parse(aTokenList[oIndex++]);
    }

    private static bool _parseBool(string[] aTokenList, ref int oIndex)
    {
        return bool.Parse(aTokenList[oIndex++]);
    }

    /// <summary>
    /// Parses with the invariant culture so the dot written by _append is accepted in any locale.
    /// </summary>
    private static float _parseFloat(string[] aTokenList, ref int oIndex)
    {
        return float.Parse(aTokenList[oIndex++], CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Builds a BlowFish instance from key characters 8 to 15 and encrypts the text; _decryptString
    /// must use the same slice to read it back.
    /// </summary>
    private static string _encryptString(string aText)
    {
        BlowFish blowFish = new BlowFish(CYPHER_KEY.Substring(8, 8));
        return blowFish.Encrypt_ECB_Unicode(aText);
    }

    private static string _decryptString(string aText)
    {
        BlowFish blowFish = new BlowFish(CYPHER_KEY.Substring(8, 8));
        return blowFish.Decrypt_ECB_Unicode(aText);
    }

    /// <summary>
    /// Returns false when no readable data exists. Returns true when the stored version differs
    /// from current by 4 or more. A missing version line goes through _errorLoad, deleting the
    /// progress and returning false. Parsing runs outside any try, so exceptions reach the caller.
    /// </summary>
    private static bool _isSaveDataTooOld()
    {
        string text = AcSaveData.LoadDungeonProgress();
        text = _decryptString(text);
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        string[] lineList = text.Replace("\r\n", "\n").Split(new char[] { '\n' });
        Dictionary<string, string[]> lineDict = new Dictionary<string, string[]>();
        for (int i = 0; i < lineList.Length; i++)
        {
            string[] tokenList = lineList[i].Split(new char[] { ',' });
            lineDict.Add(tokenList[0], tokenList);
        }
        string key = ELineOrder._version_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return _errorLoad();
        }
        long savedVersion = long.Parse(lineDict[key][1]);
        if (savedVersion != SAVE_DATA_VERSION_CURRENT)
        {
            LcLogger.Warning("[save data] not current version.", 1);
        }
        return !_checkVersion(savedVersion);
    }

    /// <summary>
    /// Checks only the user id and the account id on the _userdata_ line, without loading any other
    /// data.
    /// </summary>
    private static bool _isValidUser(AcUserData aUserData)
    {
        string text = AcSaveData.LoadDungeonProgress();
        text = _decryptString(text);
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        string[] lineList = text.Replace("\r\n", "\n").Split(new char[] { '\n' });
        Dictionary<string, string[]> lineDict = new Dictionary<string, string[]>();
        for (int i = 0; i < lineList.Length; i++)
        {
            string[] tokenList = lineList[i].Split(new char[] { ',' });
            lineDict.Add(tokenList[0], tokenList);
        }
        string key = ELineOrder._userdata_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return false;
        }
        string[] tokens = lineDict[key];
        if (tokens[0] != key)
        {
            return false;
        }
        int index = 1;
        long userId = long.Parse(tokens[index++]);
        if (userId != aUserData.UserId)
        {
            return false;
        }
        string accId = tokens[index++];
        return accId == aUserData.AccId;
    }

    /// <summary>
    /// Compares the argument with token EDgInfo.START_TIME, index 7, of _dginfo_; an unparsable
    /// token gives false.
    /// </summary>
    private static bool _isValidStartTime(int aStartTime)
    {
        Dictionary<string, string[]> lineDict = _loadAndSplitProgressData();
        if (lineDict == null)
        {
            return false;
        }
        string key = ELineOrder._dginfo_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return false;
        }
        string[] tokens = lineDict[key];
        if (tokens[0] != key)
        {
            return false;
        }
        int startTime = 0;
        if (!int.TryParse(tokens[(int)EDgInfo.START_TIME], out startTime))
        {
            return false;
        }
        return aStartTime == startTime;
    }

    /// <summary>
    /// Returns a fresh InterruptStageData in every case. For a save older than 10019, which has no
    /// start time, the ref flag is set and nothing is filled. Otherwise floor_start_date starts at
    /// -1. stage_id, once set from the dungeon id, is reset to 0 if the floor or the start time
    /// fails to parse.
    /// </summary>
    private static Protocol.InterruptStageData _getDungeonInterruptStageData(ref bool aIsSaveDataOlder10019)
    {
        Protocol.InterruptStageData stageData = new Protocol.InterruptStageData();
        Dictionary<string, string[]> lineDict = _loadAndSplitProgressData();
        if (lineDict == null)
        {
            return stageData;
        }
        string key = ELineOrder._version_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return stageData;
        }
        string[] tokens = lineDict[key];
        long savedVersion = long.Parse(tokens[1]);
        if (savedVersion < SAVE_DATA_VERSION_10019)
        {
            aIsSaveDataOlder10019 = true;
            return stageData;
        }
        stageData.floor_start_date = -1;
        key = ELineOrder._dginfo_.ToString();
        if (!lineDict.ContainsKey(key))
        {
            return stageData;
        }
        tokens = lineDict[key];
        if (tokens[0] != key)
        {
            return stageData;
        }
        int stageId = 0;
        if (!int.TryParse(tokens[(int)EDgInfo.DAUNGEON_ID], out stageId))
        {
            return stageData;
        }
        stageData.stage_id = stageId;
        int floorId = 0;
        if (!int.TryParse(tokens[(int)EDgInfo.CURRENT_FLOOR_NO], out floorId))
        {
            stageData.stage_id = 0;
            return stageData;
        }
        stageData.floor_id = floorId;
        int startDate = 0;
        if (!int.TryParse(tokens[(int)EDgInfo.START_TIME], out startDate))
        {
            stageData.stage_id = 0;
            return stageData;
        }
        stageData.floor_start_date = startDate;
        return stageData;
    }

    /// <summary>
    /// Unlike the other readers, this returns null for empty raw text before decrypting. It also
    /// catches every exception, deleting the progress and returning null.
    /// </summary>
    private static Dictionary<string, string[]> _loadAndSplitProgressData()
    {
        try
        {
            string text = AcSaveData.LoadDungeonProgress();
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            text = _decryptString(text);
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            string[] lineList = text.Replace("\r\n", "\n").Split(new char[] { '\n' });
            if (lineList == null || lineList.Length <= 0)
            {
                return null;
            }
            Dictionary<string, string[]> lineDict = new Dictionary<string, string[]>();
            for (int i = 0; i < lineList.Length; i++)
            {
                string[] tokenList = lineList[i].Split(new char[] { ',' });
                lineDict.Add(tokenList[0], tokenList);
            }
            return lineDict;
        }
        catch
        {
            DeleteProgress();
            return null;
        }
    }

    /// <summary>
    /// Token positions inside the _dginfo_ line, with 0 being the key. They follow the write order
    /// in _saveProgress, and START_TIME exists only from version 10019.
    /// </summary>
    private enum EDgInfo : int
    {
        SAVE_KEY = 0,
        DAUNGEON_ID = 1,
        CURRENT_FLOOR_NO = 2,
        START_BEST_FLOOR_NO = 3,
        EVENT_ID = 4,
        FLOOR_FORM_INDEX = 5,
        CURRENT_GRID_Y = 6,
        START_TIME = 7,
    }

    /// <summary>
    /// Member names, through ToString, are the line keys in the file, and their numeric values are
    /// never written. Because loading looks lines up by name, renaming a member makes existing
    /// saves unreadable, while reordering members does not.
    /// </summary>
    private enum ELineOrder : int
    {
        _version_ = 0,
        _randomseed_ = 1,
        _dgstarted_ = 2,
        _dginfo_ = 3,
        _userdata_ = 4,
        _flrhero_ = 5,
        _skill_ = 6,
        _coffin_ = 7,
        _iteminventory_ = 8,
        _dgoption_ = 9,
        _record_useitem_ = 10,
        _record_getitem_ = 11,
        _record_trashitem_ = 12,
        _record_useitem_floor_ = 13,
        _record_getitem_floor_ = 14,
        _record_trashitem_floor_ = 15,
        _record_apearitem_floor_ = 16,
        _record_progressfloorcount_ = 17,
        _record_coffin_ = 18,
        _record_startgold_ = 19,
        _record_etc_ = 20,
        _record_defeat_monster_ = 21,
        _record_floor_result_ = 22,
        _record_random_ability_ = 23,
        _daily_count_ = 24,
        _daily_defeat_monster_count_ = 25,
        _daily_defeat_satan_count_ = 26,
        _daily_use_skill_count_ = 27,
        _daily_break_block_count_ = 28,
        _hero_state_ = 29,
        _satan_battle_ = 30,
        _floor_object_ = 31,
        SIZE_OF = 32,
    }
    }
