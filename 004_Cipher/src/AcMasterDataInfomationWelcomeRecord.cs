/*
 * Holds one parsed welcome notice row, with text rendering for logs, a field check, and a test on
 * LimitDispType. The parser writes the public fields, calls IsValidate, and logs the output of
 * Plot for a rejected row.
 */
using System;

/// <summary>
/// レコード.
/// </summary>
public class AcMasterDataInfomationWelcomeRecord : AiDataRecord
{
    //============================================================
    // 変数.
    //============================================================
    public int Id;
    /// <summary>
    /// The constructor does not set these, so they stay default(DateTime) when the column was
    /// empty.
    /// </summary>
    public DateTime StartDate;
    public DateTime EndDate;
    public uint RepeatDay;
    public uint LimitDispType;
    public string CategoryTextKey;
    public string InfoTextKey;
    public string BannerUrlKey;
    public string UrlKey;
    public uint MovePosition;
    public uint ListOrder;

    //============================================================
    // コンストラクタ.
    //============================================================
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public AcMasterDataInfomationWelcomeRecord() : base()
    {
        this.Id              = 0;
        // RepeatDay starts at 1; the parser overwrites it because the column is required.
        this.RepeatDay       = 1;
        this.LimitDispType   = 0;
        // String keys start as string.Empty, so optional key columns left empty read as empty
        // rather than null after parsing.
        this.CategoryTextKey = string.Empty;
        this.InfoTextKey     = string.Empty;
        this.BannerUrlKey    = string.Empty;
        this.UrlKey          = string.Empty;
        this.MovePosition    = 0;
        this.ListOrder       = 0;
    }

    //============================================================
    // public メソッド.
    //============================================================
    /// <summary>
    /// クリア.
    /// </summary>
    public void Clear()
    {
    }

    /// <summary>
    /// シリアル有効.
    /// </summary>
    public bool IsSerialLimit()
    {
        // True only for the four LimitDispType values 100, 101, 102 and 103; the default 0 and
        // every other value give false.
        return (this.LimitDispType == 100
            || this.LimitDispType == 101
            || this.LimitDispType == 102
            || this.LimitDispType == 103);
    }

    /// <summary>
    /// 出力.
    /// </summary>
    public string Plot()
    {
        // Joins every field in column order with " : " through LcUtility.AppendStringList, for the
        // parser's rejection log.
        return LcUtility.AppendStringList(new string[] {
            this.Id.ToString() ,
            this.StartDate.ToString() ,
            this.EndDate.ToString() ,
            this.RepeatDay.ToString() ,
            this.LimitDispType.ToString() ,
            this.CategoryTextKey ,
            this.InfoTextKey ,
            this.BannerUrlKey ,
            this.UrlKey ,
            this.MovePosition.ToString() ,
            this.ListOrder.ToString() } , " : ");
    }

    /// <summary>
    /// バリデート.
    /// </summary>
    public bool IsValidate()
    {

        // Checks run in this order and stop at the first failure, whose field name is logged with
        // LogError.
        if (IsValidateRepeatDay(this.RepeatDay) == false)
        {
            UnityEngine.Debug.LogError("RepeatDay");
            return false;
        }


        if (IsValidateLimitDispType(this.LimitDispType) == false)
        {
            UnityEngine.Debug.LogError("LimitDispType");
            return false;
        }


        if (IsValidateCategoryTextKey(this.CategoryTextKey) == false)
        {
            UnityEngine.Debug.LogError("CategoryTextKey");
            return false;
        }


        if (IsValidateMovePosition(this.MovePosition) == false)
        {
            UnityEngine.Debug.LogError("MovePosition");
            return false;
        }


        if (IsValidateListOrder(this.ListOrder) == false)
        {
            UnityEngine.Debug.LogError("ListOrder");
            return false;
        }


        return true;


    }


    #region バリデート.

    /// <summary>
    /// バリデート RepeatDay.
    /// </summary>
    public static bool IsValidateRepeatDay(uint aRepeatDay)
    {
        if (0 > aRepeatDay)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート LimitDispType.
    /// </summary>
    public static bool IsValidateLimitDispType(uint aLimitDispType)
    {
        if (0 > aLimitDispType)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート CategoryTextKey.
    /// </summary>
    public static bool IsValidateCategoryTextKey(string aCategoryTextKey)
    {
        // This is the one string check: a null or empty CategoryTextKey fails validation.
        if (string.IsNullOrEmpty(aCategoryTextKey))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート MovePosition.
    /// </summary>
    public static bool IsValidateMovePosition(uint aMovePosition)
    {
        if (0 > aMovePosition)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート ListOrder.
    /// </summary>
    public static bool IsValidateListOrder(uint aListOrder)
    {
        if (0 > aListOrder)
        {
            return false;
        }
        return true;
    }

    #endregion
}
