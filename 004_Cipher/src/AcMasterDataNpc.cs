/*
 * Loads the NPC master table into a list of AcMasterDataNpcRecord and exposes it by position, by
 * NpcId, or as a copy. _onStart begins the base asynchronous load, _parse builds the list from the
 * token rows, and IsReady reports whether the inherited load state reached COMPLETE. The instance
 * accessors read m_recordList directly, so they need a completed parse first.
 */
using System.Collections.Generic;
using UnityEngine;

public class AcMasterDataNpc : AcMasterDataBase<AcMasterDataNpc>, LiMasterDataCommon, LiIsReady
{
    List<AcMasterDataNpcRecord> m_recordList;

    public bool IsReady()
    {
        return (m_masterDataLoadState == EMasterDataLoadState.COMPLETE);
    }

    /// <summary>
    /// Count, the indexer, GetRecord and GetAllRecord all use m_recordList, which is null before
    /// the first parse. Called that early, they throw NullReferenceException, or
    /// ArgumentNullException in the case of the copy.
    /// </summary>
    public int Count
    {
        get
        {
            return m_recordList.Count;
        }
    }

    public AcMasterDataNpcRecord this[int index]
    {
        get
        {
            return m_recordList[index];
        }
    }

    /// <summary>
    /// Linear scan: the first record with a matching NpcId wins, and null means no match.
    /// </summary>
    public AcMasterDataNpcRecord GetRecord(uint aId)
    {
        foreach (var item in m_recordList)
        {
            if (item.NpcId == aId) { return item; }
        }
        return null;
    }

    /// <summary>
    /// Shallow copy: callers may add or remove entries freely, but the records inside are the same
    /// objects the master list holds.
    /// </summary>
    public List<AcMasterDataNpcRecord> GetAllRecord()
    {
        return new List<AcMasterDataNpcRecord>(m_recordList);
    }

    protected override string _getMasterDataName()
    {
        return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_NPC.ToString());
    }

    protected override void _clear()
    {
        base._clear();
    }

    protected override void _onStart()
    {
        this.StartLoadAsync();
    }

    /// <summary>
    /// Same rules as the monster parser: NpcId, MessageSound and Type are required and abort the
    /// parse when empty, while NameKey and PrefabName are optional here. An empty NameKey still
    /// drops the row, because IsValidate requires it.
    /// </summary>
    protected override bool _parse(List<string[]> aLineTokenList)
    {
        if (LcUtility.IsNullOrEmptyList(aLineTokenList))
        {
            Debug.Log("invalid args.");
            return false;
        }

        m_recordList = new List<AcMasterDataNpcRecord>();

        foreach (string[] token in aLineTokenList)
        {
            int index = 0;

            AcMasterDataNpcRecord record = new AcMasterDataNpcRecord();

            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.NpcId = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : NpcId");
                return false;
            }
            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.NameKey = token[index];
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.PrefabName = token[index];
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.MessageSound = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : MessageSound");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.Type = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : Type");
                return false;
            }
			
            if (record.IsValidate())
            {
                m_recordList.Add(record);
            }
            else
            {
                Debug.Log(record.Plot());
            }
        }
        return true;
    }

    void LiMasterDataCommon.RestartReloadAsync()
    {
        this.RestartReloadAsync();
    }
}
