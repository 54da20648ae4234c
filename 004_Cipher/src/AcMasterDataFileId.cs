/*
 * Loads the file-id master data, where each row holds a key string and a numeric Id, and maps Ids
 * back to their keys. _parse reads each row's Key and then its Id, aborts the whole load on an
 * empty cell, and keeps only records that pass IsValidate. GetFileName then searches that list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AcMasterDataFileId : AcMasterDataBase<AcMasterDataFileId>, LiMasterDataCommon, LiIsReady
{
	/// <summary>
	/// constructor
	/// </summary>
	public AcMasterDataFileId()
		: base()
	{
	}

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	// data.

	private List<AcMasterDataFileIdRecord> m_recordList;

	/// <summary>
	/// Returns the Key of the first record with this Id, so duplicate Ids resolve in file order.
	/// Returns an empty string when nothing matches.
	/// </summary>
	public static string GetFileName(uint aId)
	{
		AcMasterDataFileIdRecord l_record = Instance.m_recordList.FirstOrDefault(x => x.Id == aId);
		if(null == l_record)
		{
			return string.Empty;
		}
		return l_record.Key;
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_DEFINE_FILE.ToString());
	}

	protected override void _clear()
	{
		base._clear();
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if(LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		m_recordList = new List<AcMasterDataFileIdRecord>();

		foreach(string[] lineToken in aLineTokenList)
		{
			int index = 0;

			AcMasterDataFileIdRecord l_record = new AcMasterDataFileIdRecord();

			// Key comes before Id in each row, so a row needs at least two columns. A non-numeric
			// Id throws from uint.Parse.
			if (false == string.IsNullOrEmpty(lineToken[index]))
			{
				l_record.Key = lineToken[index];
			}
			else
			{
				Debug.LogError("null column : Key");
				return false;
			}
			index++;
			if (false == string.IsNullOrEmpty(lineToken[index]))
			{
				l_record.Id = uint.Parse(lineToken[index]);
			}
			else
			{
				Debug.LogError("null column : Id");
				return false;
			}
			index++;

			if(l_record.IsValidate())
			{
				m_recordList.Add(l_record);
			}
			else
			{
				Debug.Log(l_record.Plot());
			}
		}

		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
