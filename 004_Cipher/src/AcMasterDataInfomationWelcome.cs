/*
 * Loads the welcome notice table and serves its rows by id, by index, by count, and filtered by
 * date. _onStart begins the asynchronous load, and _parse converts each row into a record and
 * keeps the rows that pass validation. Nothing sorts the list, so it keeps file order. All static
 * accessors read through Instance and return 0 or null until IsReady sees the COMPLETE state.
 * GetRecordListByDate walks every index through GetRecordByIndex and leaves the date rule to
 * AcGameUtility.IsAvailableInformation.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Linq;

/// <summary>
/// お知らせ(ようこそテーブル）.
/// </summary>
public class AcMasterDataInfomationWelcome : AcMasterDataBase<AcMasterDataInfomationWelcome> , LiMasterDataCommon , LiIsReady
{
    //============================================================
    // 変数.
    //============================================================
    /// <summary>
    /// レコードリスト.
    /// </summary>
    private List<AcMasterDataInfomationWelcomeRecord> m_recordList;

    //============================================================
    // インスタンス メソッド.
    //============================================================
    /// <summary>
    /// データ取得完了.
    /// </summary>
    public bool IsReady()
    {
        // Only COMPLETE counts; any other state makes the getters below return their empty value.
        return (m_masterDataLoadState == EMasterDataLoadState.COMPLETE);
    }

    //============================================================
    // property.
    //============================================================
    public static int Count
    {
        get
        {
            if (AcMasterDataInfomationWelcome.Instance.IsReady() == false)
            {
                return 0;
            }

            // This is the number of rows kept after validation, not the number of input lines.
            return AcMasterDataInfomationWelcome.Instance.m_recordList.Count;
        }
    }

    //============================================================
    // public staticメソッド.
    //============================================================
    /// <summary>
    /// レコード取得.
    /// </summary>
    public static AcMasterDataInfomationWelcomeRecord GetRecord(int aId)
    {
        // Returns null while not ready. Once ready, it returns the first record with a matching Id
        // in file order, so rows with a repeated Id are reachable only by index.
        if (AcMasterDataInfomationWelcome.Instance.IsReady() == false)
        {
            return null;
        }

        // データを取得.
        return AcMasterDataInfomationWelcome.Instance.m_recordList.
            FirstOrDefault( (x) => x.Id == aId );
    }


    /// <summary>
    /// レコード取得.
    /// </summary>
    public static AcMasterDataInfomationWelcomeRecord GetRecordByIndex(int aIndex)
    {
        if (AcMasterDataInfomationWelcome.Instance.IsReady() == false)
        {
            return null;
        }

        // There is no range check: an index outside 0 to Count - 1 makes the List indexer throw
        // ArgumentOutOfRangeException.
        return AcMasterDataInfomationWelcome.Instance.m_recordList[aIndex];
    }

    /// <summary>
    /// 指定した日時のレコードリストを取得
    /// </summary>
    public static List<AcMasterDataInfomationWelcomeRecord> GetRecordListByDate(DateTime aDate)
    {
        // Returning null while not ready sets this apart from an empty list, which means the data
        // is loaded but nothing is available for aDate.
        if( !AcMasterDataInfomationWelcome.Instance.IsReady() )
        {
            return null;
        }
        
        // A new list is built on each call, so callers can change it without affecting
        // m_recordList, although the records inside it are shared.
        List<AcMasterDataInfomationWelcomeRecord> records = 
            new List<AcMasterDataInfomationWelcomeRecord>();
        
        // The loop bound is a local that hides the Count property. It is taken once from the list
        // size, so each index stays in range for GetRecordByIndex.
        for( int Count = Instance.m_recordList.Count,i = 0; i < Count; i++ )
        {
            AcMasterDataInfomationWelcomeRecord record = GetRecordByIndex(i);
            // Records that the utility rejects for aDate are skipped, and the kept ones stay in
            // file order.
            if( !AcGameUtility.IsAvailableInformation( record, aDate ) )
            {
                continue;
            }

            records.Add( record );
        }

        return records;
    }
    
    //============================================================
    // protectedメソッド.
    //============================================================
    /// <summary>
    /// マスターデータ名を取得.
    /// </summary>
    protected override string _getMasterDataName()
    {
        // The master data name is looked up in AcMasterDataText, using the enum key's name as the
        // key.
        return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_INFO_WELCOME.ToString());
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
        // Empty input reports failure through _onCompleteParse before returning false, and the
        // previous records are left untouched.
        if (LcUtility.IsNullOrEmptyList(aLineTokenList))
        {
            Debug.Log("invalid args.");
            _onCompleteParse(false);
            return false;
        }

        m_recordList = new List<AcMasterDataInfomationWelcomeRecord>();
        foreach (string[] tokens in aLineTokenList)
        {
            int index = 0;

            // レコードを初期化.
            AcMasterDataInfomationWelcomeRecord data = new AcMasterDataInfomationWelcomeRecord();

            // Id, RepeatDay, LimitDispType, CategoryTextKey, MovePosition and ListOrder are
            // required. An empty token logs the column name and fails the parse, and a malformed
            // number makes Parse throw.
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

            // StartDate and EndDate are optional and stay default(DateTime) when empty; non-empty
            // values go through DateTime.Parse with the current culture.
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
                data.LimitDispType = uint.Parse(tokens[index]);
            }
            else
            {
                Debug.LogError("null column : LimitDispType");
                return false;
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.CategoryTextKey = tokens[index];
            }
            else
            {
                Debug.LogError("null column : CategoryTextKey");
                return false;
            }
            index++;

            // InfoTextKey, BannerUrlKey and UrlKey are optional and keep the constructor's
            // string.Empty when their token is empty.
            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.InfoTextKey = tokens[index];
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.BannerUrlKey = tokens[index];
            }
            index++;

            if (string.IsNullOrEmpty(tokens[index]) == false)
            {
                data.UrlKey = tokens[index];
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

            // Invalid rows are logged through Plot and dropped without failing the parse.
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
