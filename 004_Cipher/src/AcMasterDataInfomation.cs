/*
 * Loads the notice table from a fixed resource path and exposes its rows by id, by index and by
 * count. Loading starts in _onStart, and _parse builds one record per row and keeps those that
 * pass the record's validation. _onCompleteParse then sorts the list by BannerRotationOrder, so
 * the indexes used by GetRecordByIndex follow that order rather than file order. Each static
 * accessor goes through Instance and returns 0 or null until the load state reaches COMPLETE.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Linq;

/// <summary>
/// お知らせテーブル.
/// </summary>
public class AcMasterDataInfomation : AcMasterDataBase<AcMasterDataInfomation> , LiMasterDataCommon , LiIsReady
{
    //============================================================
    // const変数.
    //============================================================
    private const string FILE_PATH = "MasterData/8bit_Param_Infomation";

    //============================================================
    // 変数.
    //============================================================
    /// <summary>
    /// レコードリスト.
    /// </summary>
    private List<AcMasterDataInfomationRecord> m_recordList;

    //============================================================
    // property.
    //============================================================
    public static int Count
    {
        // Reports 0 until loading completes, so the loop in GetRecord runs zero times before then.
        get
        {
            if (Instance.IsReady() == false)
            {
                return 0;
            }

            return Instance.m_recordList.Count;
        }
    }


    //============================================================
    // public staticメソッド.
    //============================================================
    /// <summary>
    /// レコード取得.
    /// </summary>
    public static AcMasterDataInfomationRecord GetRecord(uint aId)
    {
        if (Instance.IsReady() == false)
        {
            return null;
        }

        // A linear scan that uses Count as its bound. Id is int and aId is uint, so both widen to
        // long and a negative stored Id does not match. The first match in the sorted list is
        // returned, or null when nothing matches.
        for (int i = AcMasterDataInfomation.Count, j = 0; j < i; j++)
        {
            if (Instance.m_recordList[j].Id == aId)
            {
                return Instance.m_recordList[j];
            }
        }

        return null;
    }

    /// <summary>
    /// レコード取得.
    /// </summary>
    public static AcMasterDataInfomationRecord GetRecordByIndex(int aIndex)
    {
        if (Instance.IsReady() == false)
        {
            return null;
        }

        // aIndex is not range-checked here: any value outside 0 to Count - 1 makes the List
        // indexer throw ArgumentOutOfRangeException. After sorting, index 0 holds the smallest
        // BannerRotationOrder.
        return Instance.m_recordList[aIndex];
    }


    /// <summary>
    /// データ取得完了.
    /// </summary>
    public bool IsReady()
    {
        return (m_masterDataLoadState == EMasterDataLoadState.COMPLETE);
    }

    /// <summary>
    /// 解析後.
    /// </summary>
    protected override void _onCompleteParse(bool aIsSuccess)
    {
        // After a failed parse the list is left unsorted; m_recordList may be null or hold only
        // part of the rows in that case.
        if (!aIsSuccess) return;
        // Sorts ascending by BannerRotationOrder. The uint difference wraps, and the cast to int
        // restores its sign as long as the two orders differ by less than 2^31; for example, 3 - 5
        // wraps to 4294967294 and casts to -2, which puts 3 first. List.Sort is not stable, so
        // rows with equal orders may change their relative position.
        m_recordList.Sort( (a, b) => (int)(a.BannerRotationOrder - b.BannerRotationOrder) );
    }


    //============================================================
    // protectedメソッド.
    //============================================================
    /// <summary>
    /// マスターデータ名を取得.
    /// </summary>
    protected override string _getMasterDataName()
    {
        return FILE_PATH;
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
        // Empty input fails without touching the previous records.
        if (LcUtility.IsNullOrEmptyList(aLineTokenList))
        {
            Debug.Log("invalid args.");
            return false;
        }

        // Each parse gets a new list, and a row that fails partway through returns false with only
        // the earlier rows stored.
        m_recordList = new List<AcMasterDataInfomationRecord>();
        foreach (string[] tokens in aLineTokenList)
        {
            int index = 0;

            // レコードを初期化.
            AcMasterDataInfomationRecord data = new AcMasterDataInfomationRecord();

            // Id, RepeatDay, IsLimit, FacilityId, FacilityLevel, BannerUrl, text, MovePosition,
            // ListOrder and BannerRotationOrder are required. An empty token logs the column name
            // and fails the whole parse, and a malformed number makes Parse throw.
            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.Id = int.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : Id");
                return false;
            }
            index++;

            // StartDate and EndDate are optional. An empty token leaves the field at
            // default(DateTime), and a non-empty one is parsed by DateTime.Parse under the current
            // culture.
            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.StartDate = DateTime.Parse(tokens[index]);
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.EndDate = DateTime.Parse(tokens[index]);
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.RepeatDay = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : RepeatDay");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.IsLimit = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : IsLimit");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.FacilityId = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : FacilityId");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.FacilityLevel = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : FacilityLevel");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.BannerUrl = tokens[index];
            }
            else
            {
                Debug.LogError("null column : BannerUrl");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.text = tokens[index];
            }
            else
            {
                Debug.LogError("null column : text");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.MovePosition = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : MovePosition");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.ListOrder = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : ListOrder");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.BannerRotationOrder = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : BannerRotationOrder");
                return false;
            }
            index++;

            // Rows that fail validation are logged through Plot and dropped, but the parse itself
            // still succeeds.
            if (data.IsValidate())
            {
                m_recordList.Add(data);
            }
            else
            {
                Debug.Log(data.Plot());
            }
        }
        return true;
    }

    #region .

    /// <summary>
    /// As an explicit interface implementation, this is reached only through an LiMasterDataCommon
    /// reference, so this.RestartReloadAsync binds to the class's other RestartReloadAsync member
    /// rather than to itself.
    /// </summary>
    void LiMasterDataCommon.RestartReloadAsync()
    {
        this.RestartReloadAsync();
    }

    #endregion
}
