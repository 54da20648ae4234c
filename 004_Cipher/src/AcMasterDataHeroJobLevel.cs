/*
 * Loads the job level master table asynchronously and answers level lookups from it once loading
 * is complete. _onStart starts the load, _parse turns each tokenized row into a record and keeps
 * those that pass the record's own validation, and IsReady reports whether the load state has
 * reached COMPLETE. The static GetLevel and GetRecord both go through the shared Instance and
 * return 0 or null until then, so callers must accept those values during startup. GetLevel
 * expects the rows to be stored in ascending LevelUpExp order, because it stops at the first
 * threshold the experience does not reach.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 職業(ジョブ)レベルエクセル.
/// </summary>
public class AcMasterDataHeroJobLevel : AcMasterDataBase<AcMasterDataHeroJobLevel> , LiMasterDataCommon , LiIsReady
{
    //============================================================
    // 変数.
    //============================================================
    /// <summary>
    /// レコードリスト.
    /// </summary>
    private List<AcMasterDataHeroJobLevelRecord> m_recordList;

    //============================================================
    // インスタンス メソッド.
    //============================================================
    /// <summary>
    /// データ取得完了.
    /// </summary>
    public bool IsReady()
    {
        // Only the COMPLETE state counts, so every static getter here returns its empty value
        // while loading is still in progress.
        return (m_masterDataLoadState == EMasterDataLoadState.COMPLETE);
    }

    //============================================================
    // public staticメソッド.
    //============================================================
    /// <summary>
    /// レベル取得.
    /// </summary>
    public static int GetLevel(int aExp)
    {
        // IsValid is checked first so that Instance is read only when the base reports it valid; a
        // result of 0 here and below means no level could be computed, since a real level starts
        // at 1.
        if (AcMasterDataHeroJobLevel.IsValid == false)
        {
            return 0;
        }

        if (AcMasterDataHeroJobLevel.Instance.IsReady() == false)
        {
            return 0;
        }

        // Zero experience is answered as level 1 before the table is read, so this result holds
        // even when the record list is empty.
        if (aExp == 0)
        {
            return 1;
        }

        // データを取得.
        List<AcMasterDataHeroJobLevelRecord> dataList = AcMasterDataHeroJobLevel.Instance.m_recordList;
        // When LcUtility reports the list as null or empty, 0 is returned instead of a level.
        if (LcUtility.IsNullOrEmptyList<AcMasterDataHeroJobLevelRecord>(dataList))
        {
            return 0;
        }

        // The level counts up from 1, adding one for each threshold reached. With thresholds 10,
        // 30, 60 in that order and aExp 35, thresholds 10 and 30 are reached, giving 2 and then 3,
        // and 60 breaks the loop, so the result is 3. Experience at or above every threshold
        // yields the record count plus one.
        int level = 1;

        // レベルを求める.
        foreach (AcMasterDataHeroJobLevelRecord data in dataList)
        {
            // LevelUpExp is uint and aExp is int, so both are widened to long for this comparison,
            // and a negative aExp passes only thresholds of 0.
            if (data.LevelUpExp <= aExp)
            {
                level++;
            }
            else
            {
                // Breaking at the first unreached threshold is why row order matters: a smaller
                // threshold later in the list is not looked at.
                break;
            }
        }

        return level;
    }

    /// <summary>
    /// レコード取得.
    /// </summary>
    public static AcMasterDataHeroJobLevelRecord GetRecord(uint aLevel)
    {
        // Like GetLevel, this returns null instead of throwing while the data is invalid or still
        // loading.
        if (AcMasterDataHeroJobLevel.IsValid == false)
        {
            return null;
        }

        // Once ready, the first record whose Level equals aLevel is returned, or null if none
        // matches; when levels repeat, the earlier row wins.
        if (AcMasterDataHeroJobLevel.Instance.IsReady() == false)
        {
            return null;
        }

        // データを取得.
        return AcMasterDataHeroJobLevel.Instance.m_recordList.
            FirstOrDefault((x) => x.Level == aLevel);
    }

    //============================================================
    // protectedメソッド.
    //============================================================
    /// <summary>
    /// マスターデータ名を取得.
    /// </summary>
    protected override string _getMasterDataName()
    {
        // The enum key's name is used as a lookup key into AcMasterDataText, and the looked-up
        // string is returned as the master data name.
        return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_HERO_JOB_LEVEL.ToString());
    }

    /// <summary>
    /// クリア.
    /// </summary>
    protected override void _clear()
    {
        base._clear();
    }

    /// <summary>
    /// 開始.
    /// </summary>
    protected override void _onStart()
    {
        // 読み込み開始.
        this.StartLoadAsync();
    }

    /// <summary>
    /// 解析.
    /// </summary>
    protected override bool _parse(List<string[]> aLineTokenList)
    {
        // Empty input fails the whole parse and leaves m_recordList as it was, because the new
        // list is created only after this check.
        if (LcUtility.IsNullOrEmptyList(aLineTokenList))
        {
            Debug.Log("invalid args.");
            return false;
        }

        // A fresh list replaces any earlier records before rows are read, so a reload does not mix
        // old and new rows; if a later row fails, the list keeps only the rows before it.
        m_recordList = new List<AcMasterDataHeroJobLevelRecord>();
        foreach (string[] tokens in aLineTokenList)
        {
            // Columns are read strictly in file order by advancing index, so the table layout must
            // match this sequence; a row with too few tokens makes the array indexer throw instead
            // of returning false.
            int index = 0;

            // レコードを初期化.
            AcMasterDataHeroJobLevelRecord data = new AcMasterDataHeroJobLevelRecord();

            // Every column of this table is required: an empty token logs the column name and
            // fails the parse, and a non-numeric or negative token makes uint.Parse throw.
            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Level = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Level");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.LevelUpExp = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : LevelUpExp");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type1HpBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type1HpBonus");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type1BreadBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type1BreadBonus");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type1AbilityLevel = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type1AbilityLevel");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type1LevelLimitBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type1LevelLimitBonus");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type2HpBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type2HpBonus");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type2BreadBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type2BreadBonus");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type2AbilityLevel = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type2AbilityLevel");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type2LevelLimitBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type2LevelLimitBonus");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type3HpBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type3HpBonus");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type3BreadBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type3BreadBonus");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type3AbilityLevel = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type3AbilityLevel");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Type3LevelLimitBonus = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Type3LevelLimitBonus");
                return false;
            }
            index++;

            // A record that fails its own validation is logged with Plot and skipped, but the
            // parse still succeeds, so the list can end up shorter than the input.
            if (data.IsValidate())
            {
                m_recordList.Add(data);
            }
            else
            {
                Debug.Log(data.Plot());
            }
        }

        // true is returned even when validation rejected every row.
        return true;
    }

    #region .

    /// <summary>
    /// As an explicit interface implementation, this is reached only through an LiMasterDataCommon
    /// reference. this.RestartReloadAsync cannot bind back to it, so the call goes to the class's
    /// other RestartReloadAsync member.
    /// </summary>
    void LiMasterDataCommon.RestartReloadAsync()
    {
        this.RestartReloadAsync();
    }

    #endregion
}
