/*
 * Holds the version master data. _parse turns tokenized rows into AcMasterDataVersionRecord
 * entries with numeric Type and Version columns and keeps only the records that pass IsValidate.
 * GetRecord returns the entry whose Type is the MasterData value. IsReady reports completion
 * through the inherited load state, and _getMasterDataName supplies the resource name, looked up
 * as text, for the load. The record list exists only after a successful parse, so GetRecord
 * belongs after IsReady turns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;


public class AcMasterDataVersion : AcMasterDataBase<AcMasterDataVersion>, LiMasterDataCommon, LiIsReady
{
    //=========================================================================
    enum EVersionType
    {
        MasterData = 1,
    }

    //=========================================================================
    List<AcMasterDataVersionRecord> m_recordList;
    public AcMasterDataVersion()
    {
    }

    //-------------------------------------------------------------------------
    public bool IsReady()
    {
        return (m_masterDataLoadState == EMasterDataLoadState.COMPLETE);
    }

    //-------------------------------------------------------------------------
    public AcMasterDataVersionRecord GetRecord()
    {
        // Reads the list of the Singleton instance rather than this object; First throws
        // InvalidOperationException when no record has Type 1, and the list is null until _parse
        // has run.
        return Singleton<AcMasterDataVersion>.Instance.m_recordList.First(x => x.Type == (long)EVersionType.MasterData);
    }

    //-------------------------------------------------------------------------
    protected override string _getMasterDataName()
    {
        return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_VERSION.ToString());
    }

    //-------------------------------------------------------------------------
    protected override void _clear()
    {
        base._clear();
    }

    //-------------------------------------------------------------------------
    protected override void _onStart()
    {
    }

    //-------------------------------------------------------------------------
    protected override bool _parse(List<string[]> aLineTokenList)
    {
        // Empty input returns false before the list is replaced, so a list from an earlier parse
        // stays in place.
        if (LcUtility.IsNullOrEmptyList(aLineTokenList) == true)
        {
            UnityEngine.Debug.Log("invalid args.");
            return false;
        }

        m_recordList = new List<AcMasterDataVersionRecord>();

        foreach (var tokenList in aLineTokenList)
        {
            int num = 0;
            var record = new AcMasterDataVersionRecord();

            // Each row needs at least two columns; a missing or empty Type or Version aborts the
            // whole parse with false, and a non-numeric value makes int.Parse throw.
            if (string.IsNullOrEmpty(tokenList[num]) == false)
            {
                record.Type = (int.Parse(tokenList[num]));
            }
            else
            {
                UnityEngine.Debug.LogError("null column : Type");
                return false;
            }

            ++num;
            if (string.IsNullOrEmpty(tokenList[num]) == false)
            {
                record.Version = (int.Parse(tokenList[num]));
            }
            else
            {
                UnityEngine.Debug.LogError("null column : Version");
                return false;
            }

            ++num;
            // Records that fail IsValidate are logged and dropped while parsing goes on, so the
            // result can be true with an empty list.
            if (record.IsValidate())
            {
                m_recordList.Add(record);
            }
            else
            {
                UnityEngine.Debug.Log(record.Plot());
            }
        }

        return true;
    }

    //-------------------------------------------------------------------------
	void LiMasterDataCommon.RestartReloadAsync()
    {
        RestartReloadAsync();
    }
}
