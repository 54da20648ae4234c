/*
 * Describes one item row and derives display values from it. Public fields hold the raw columns.
 * ItemName and Info turn the text keys into display text through AcMasterDataText and
 * AcGameUtility. PrefabName and AvatarFileName resolve file ids through AcMasterDataFileId on
 * first use and cache the result in private fields. IsValidate applies the static per-field rules
 * in a fixed order, and Plot renders every column as one line of text.
 */
using System;
using UnityEngine;

/// <summary>
/// レコード.
/// </summary>
public class AcMasterDataItemRecord : AiDataRecord
{
    //============================================================
    // 変数.
    //============================================================
    private string m_prefabName;
    /// <summary>
    /// These cache the results for PrefabName and AvatarFileName and stay empty until first read.
    /// </summary>
    private string m_avatarFileName;

    public uint   Id              ;
    public uint   PrefabNameId    ;
    public uint   IconNameId      ;
    public string NameKey         ;
    public string InfoKey         ;
    public string UseKey          ; // ＜アイテム使用＞ボタンに出すテキスト
    public uint   Type            ;
    public string Arg0            ;
    public string Arg1            ;
    public string Arg2            ;
    public uint EnhanceRaceId     ;
    public uint   PassiveEffect   ;
    public string PassiveEffectParam0;
    public string PassiveEffectParam1;
    public uint SkillId           ;
    public uint   AvatarFileId    ;
    public uint Category          ;
    public uint   Rarity          ;
    public uint   SellPrice       ;
    public uint   BuyPrice        ;
    public uint FacilityLevel     ;

    //============================================================
    // コンストラクタ.
    //============================================================
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public AcMasterDataItemRecord() : base()
    {
        // Every field starts at 0 or string.Empty, so a fresh record fails IsValidate on Id until
        // real values are assigned.
        this.Id              = 0;
        this.PrefabNameId    = 0;
        this.IconNameId      = 0;
        this.NameKey         = string.Empty;
        this.InfoKey         = string.Empty;
        this.UseKey          = string.Empty;
        this.Type            = 0;
        this.Arg0            = string.Empty;
        this.Arg1            = string.Empty;
        this.Arg2            = string.Empty;
        this.EnhanceRaceId   = 0;
        this.PassiveEffect   = 0;
        this.PassiveEffectParam0 = string.Empty;
        this.PassiveEffectParam1 = string.Empty;
        this.SkillId         = 0;
        this.AvatarFileId    = 0;
        this.Category        = 0;
        this.Rarity          = 0;
        this.SellPrice       = 0;
        this.BuyPrice        = 0;
        this.FacilityLevel   = 0;
    }

    //============================================================
    // property.
    //============================================================
    public string ItemName
    {
        // Looked up again on every read, with NameKey used directly as the text key.
        get { return AcMasterDataText.GetText(this.NameKey); }
    }

    public string Info
    {
        // Chooses the text formatting by Type and Arg0, then turns each literal backslash-n pair
        // in the result into a real newline.
        get
        {
            // 基礎+HPアイテムだけは特別対応
            if (this.Type == 2000)
            {
                // Type 2000 fills two placeholders: "value" from Arg1 as an integer, and "avoid"
                // from Arg0 read as a float with the invariant culture and multiplied by 100, so
                // Arg0 "0.25" gives 25. A non-numeric Arg0 or Arg1 makes Parse throw.
                return AcGameUtility.ConvertText(this.InfoKey, "value",int.Parse(this.Arg1), "avoid", float.Parse(this.Arg0, System.Globalization.CultureInfo.InvariantCulture) * 100.0f).Replace("\\n", "\n");
            }
            else if (!string.IsNullOrEmpty(this.Arg0))
            {
                // For any other type, a non-empty Arg0 must be an integer string that fills
                // "value"; a decimal such as "0.5" makes int.Parse throw.
                return AcGameUtility.ConvertText(this.InfoKey, "value", int.Parse(this.Arg0)).Replace("\\n", "\n");
            }
            // Without Arg0, the key is converted with no substitutions.
            return AcGameUtility.ConvertText(this.InfoKey).Replace("\\n", "\n");
        }
    }

    public string PrefabName
    {
        get
        {
            // The name is resolved once and cached; if the lookup returns null or empty, it is
            // tried again on the next read.
            if (string.IsNullOrEmpty(m_prefabName))
            {
                m_prefabName = AcMasterDataFileId.GetFileName(this.PrefabNameId);
            }

            return m_prefabName;
        }
    }

    public string AvatarFileName
    {
        get
        {
            if (string.IsNullOrEmpty(m_avatarFileName))
            {
                // Uses the same lazy caching as PrefabName, keyed by AvatarFileId.
                m_avatarFileName = AcMasterDataFileId.GetFileName(this.AvatarFileId);
            }

            return m_avatarFileName;
        }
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
        // Lists every column in declaration order with " : " as the separator; the cached file
        // names are not included.
        return LcUtility.AppendStringList(new string[] {
            this.Id.ToString() ,
            this.PrefabNameId.ToString() ,
            this.IconNameId.ToString() ,
            this.NameKey ,
            this.InfoKey ,
            this.UseKey  ,
            this.Type.ToString() ,
            this.Arg0 ,
            this.Arg1 ,
            this.Arg2 ,
            this.EnhanceRaceId.ToString() ,
            this.PassiveEffect.ToString() ,
            this.PassiveEffectParam0 ,
            this.PassiveEffectParam1 ,
            this.SkillId.ToString() ,
            this.AvatarFileId.ToString() ,
            this.Category.ToString() ,
            this.Rarity.ToString() ,
            this.SellPrice.ToString() ,
            this.BuyPrice.ToString() ,
            this.FacilityLevel.ToString()
            } , " : ");
    }

    /// <summary>
    /// バリデート.
    /// </summary>
    public bool IsValidate()
    {

        // Runs the checks in this order and stops at the first failure, logging the field name.
        // Arg0 to Arg2, EnhanceRaceId, PassiveEffect and its parameters, SkillId, AvatarFileId,
        // Category and Rarity are not checked.
        if (IsValidateId(this.Id) == false)
        {
            UnityEngine.Debug.LogError("Id");
            return false;
        }


        if (IsValidatePrefabNameId(this.PrefabNameId) == false)
        {
            UnityEngine.Debug.LogError("PrefabNameId");
            return false;
        }


        if (IsValidateIconNameId(this.IconNameId) == false)
        {
            UnityEngine.Debug.LogError("IconNameId");
            return false;
        }


        if (IsValidateNameKey(this.NameKey) == false)
        {
            UnityEngine.Debug.LogError("NameKey");
            return false;
        }


        if (IsValidateInfoKey(this.InfoKey) == false)
        {
            UnityEngine.Debug.LogError("InfoKey");
            return false;
        }


        if (IsValidateUseKey(this.UseKey) == false)
        {
            UnityEngine.Debug.LogError("UseKey");
            return false;
        }


        if (IsValidateType(this.Type) == false)
        {
            UnityEngine.Debug.LogError("Type");
            return false;
        }

        if (IsValidateSellPrice(this.SellPrice) == false)
        {
            UnityEngine.Debug.LogError("SellPrice");
            return false;
        }

        if (IsValidateBuyPrice(this.BuyPrice) == false)
        {
            UnityEngine.Debug.LogError("BuyPrice");
            return false;
        }

        if (IsValidateFacilityLevel(this.FacilityLevel) == false)
        {
            UnityEngine.Debug.LogError("FacilityLevel");
            return false;
        }

        return true;
    }


    #region バリデート.

    /// <summary>
    /// バリデート Id.
    /// </summary>
    public static bool IsValidateId(uint aId)
    {
        // 0 is rejected for Id, and the same zero rule applies to PrefabNameId, IconNameId and
        // Type.
        if (0 == aId)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート PrefabNameId.
    /// </summary>
    public static bool IsValidatePrefabNameId(uint aPrefabNameId)
    {
        if (0 == aPrefabNameId)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート IconNameId.
    /// </summary>
    public static bool IsValidateIconNameId(uint aIconNameId)
    {
        if (0 == aIconNameId)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート NameKey.
    /// </summary>
    public static bool IsValidateNameKey(string aNameKey)
    {
        // A null or empty key fails; NameKey, InfoKey and UseKey each use this rule.
        if (string.IsNullOrEmpty(aNameKey))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート InfoKey.
    /// </summary>
    public static bool IsValidateInfoKey(string aInfoKey)
    {
        if (string.IsNullOrEmpty(aInfoKey))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート UseKey.
    /// </summary>
    public static bool IsValidateUseKey(string aUseKey)
    {
        if (string.IsNullOrEmpty(aUseKey))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート Type.
    /// </summary>
    public static bool IsValidateType(uint aType)
    {
        if (0 == aType)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート SellPrice.
    /// </summary>
    public static bool IsValidateSellPrice(uint aSellPrice)
    {
        // 最小最大値
        if (0 > aSellPrice || aSellPrice > 999999999)
        {
            // Any price above 999999999 lands here: 1000000000 fails while 999999999 passes, and
            // BuyPrice uses the same bound.
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート BuyPrice.
    /// </summary>
    public static bool IsValidateBuyPrice(uint aBuyPrice)
    {
        // 最小最大値
        if (0 > aBuyPrice || aBuyPrice > 999999999)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// バリデート FacilityLevel.
    /// </summary>
    public static bool IsValidateFacilityLevel(uint aFacilityLevel)
    {
        // 最小最大値
        if (0 > aFacilityLevel || aFacilityLevel > 99)
        {
            // FacilityLevel may be 0 to 99; 100 and above land here.
            return false;
        }
        return true;
    }

    #endregion
}
