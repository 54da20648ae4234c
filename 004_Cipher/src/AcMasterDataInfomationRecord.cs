/*
 * Holds one parsed notice row and can render it as text or check it. The parser fills the public
 * fields column by column, then calls IsValidate and logs the output of Plot when it returns
 * false. IsValidate runs the static per-field checks in a fixed order and logs the name of the
 * first field that fails.
 */
using System;

/// <summary>
/// レコード.
/// </summary>
public class AcMasterDataInfomationRecord : AiDataRecord
{
    //============================================================
    // 変数.
    //============================================================
    public int Id;
    /// <summary>
    /// The constructor does not set StartDate or EndDate, so a row with empty date columns keeps
    /// default(DateTime).
    /// </summary>
    public DateTime StartDate;
    public DateTime EndDate;
    public uint RepeatDay;
    public uint IsLimit;
    public uint FacilityId;
    public uint FacilityLevel;
    public string BannerUrl;
    public string text;
    public uint MovePosition;
    public uint ListOrder;
    public uint BannerRotationOrder;

    //============================================================
    // コンストラクタ.
    //============================================================
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public AcMasterDataInfomationRecord() : base()
    {
        this.Id                  = 0;
        // RepeatDay starts at 1 while the other numbers start at 0; the parser overwrites it
        // anyway because that column is required.
        this.RepeatDay           = 1;
        this.IsLimit             = 0;
        this.FacilityId          = 0;
        this.FacilityLevel       = 0;
        // Strings start as string.Empty, so Plot gets no null fields even for a record that was
        // never filled.
        this.BannerUrl           = string.Empty;
        this.text                = string.Empty;
        this.MovePosition        = 0;
        this.ListOrder           = 0;
        this.BannerRotationOrder = 0;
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
    /// 出力.
    /// </summary>
    public string Plot()
    {
        // Lists every field in column order and passes them to LcUtility.AppendStringList with " :
        // " as the separator. The dates go through DateTime.ToString, which follows the current
        // culture.
        return LcUtility.AppendStringList(new string[] {
            this.Id.ToString() ,
            this.StartDate.ToString() ,
            this.EndDate.ToString() ,
            this.RepeatDay.ToString() ,
            this.IsLimit.ToString() ,
            this.FacilityId.ToString() ,
            this.FacilityLevel.ToString() ,
            this.BannerUrl ,
            this.text ,
            this.MovePosition.ToString() ,
            this.ListOrder.ToString() ,
            this.BannerRotationOrder.ToString() } , " : ");
    }

    /// <summary>
    /// バリデート.
    /// </summary>
    public bool IsValidate()
    {
        // Checks stop at the first failure, which is logged by field name with LogError, and later
        // fields are not examined. Id, the dates, BannerUrl and text are not checked here.
        if (IsValidateRepeatDay(this.RepeatDay) == false)
        {
            UnityEngine.Debug.LogError("RepeatDay");
            return false;
        }

        if (IsValidateFacilityId(this.FacilityId) == false)
        {
            UnityEngine.Debug.LogError("FacilityId");
            return false;
        }

        if (IsValidateFacilityLevel(this.FacilityLevel) == false)
        {
            UnityEngine.Debug.LogError("FacilityLevel");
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

        if (IsValidateBannerRotationOrder(this.BannerRotationOrder) == false)
        {
            UnityEngine.Debug.LogError("BannerRotationOrder");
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
        return (0 <= aRepeatDay);
    }

    /// <summary>
    /// バリデート FacilityId.
    /// </summary>
    public static bool IsValidateFacilityId(uint aFacilityId)
    {
        return (0 <= aFacilityId);
    }

    /// <summary>
    /// バリデート FacilityLevel.
    /// </summary>
    public static bool IsValidateFacilityLevel(uint aFacilityLevel)
    {
        return (0 <= aFacilityLevel);
    }

    /// <summary>
    /// バリデート MovePosition.
    /// </summary>
    public static bool IsValidateMovePosition(uint aMovePosition)
    {
        return (0 <= aMovePosition);
    }

    /// <summary>
    /// バリデート ListOrder.
    /// </summary>
    public static bool IsValidateListOrder(uint aListOrder)
    {
        return (0 <= aListOrder);
    }

    /// <summary>
    /// バリデート BannerRotationOrder.
    /// </summary>
    public static bool IsValidateBannerRotationOrder(uint aBannerRotationOrder)
    {
        return (0 <= aBannerRotationOrder);
    }

    #endregion
}
