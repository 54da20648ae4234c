/*
 * Holds one NPC row as public fields. IsValidate accepts it only with a non-zero NpcId, a
 * non-empty NameKey and a non-zero Type, logging the name of the first field that fails.
 * PrefabName and MessageSound are not checked, so empty or 0 values pass, and Plot joins the five
 * fields with " : " for logging.
 */
using System;
using UnityEngine;

public class AcMasterDataNpcRecord : AiDataRecord
{
    public uint NpcId;
    public string NameKey;
    public string PrefabName;
    public uint MessageSound;
    public uint Type;

    public AcMasterDataNpcRecord()
    {
        this.NpcId = 0;
        this.NameKey = string.Empty;
        this.PrefabName = string.Empty;
        this.MessageSound = 0u;
        this.Type = 0u;
    }

    public void Clear()
    {
    }

    public string Plot()
    {
        return LcUtility.AppendStringList(new string[] {
                this.NpcId.ToString(),
		        this.NameKey,
		        this.PrefabName,
		        this.MessageSound.ToString(),
		        this.Type.ToString(),
		    }, " : ");
    }

    public bool IsValidate()
    {
        if (false == IsValidateNpcId(this.NpcId))
        {
            Debug.LogError("NpcId");
            return false;
        }

        if (false == IsValidateNameKey(this.NameKey))
        {
            Debug.LogError("NameKey");
            return false;
        }

        if (false == IsValidateType(this.Type))
        {
            Debug.LogError("Type");
            return false;
        }

        return true;
    }

    public static bool IsValidateNpcId(uint aNpcId)
    {
        return (0 != aNpcId);
    }

    public static bool IsValidateNameKey(string aNameKey)
    {
        return false == string.IsNullOrEmpty(aNameKey);
    }

    public static bool IsValidateType(uint aType)
    {
        return (0 != aType);
    }
}
