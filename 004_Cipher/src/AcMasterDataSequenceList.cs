/*
 * Maps each map Id to the names of its sequence script and text master.
 * AcMasterDataSequenceListRecord holds one row and checks that both names are present.
 * AcMasterDataSequenceList loads the three-column table asynchronously, keeps the valid rows and
 * answers lookups by map Id or by position.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// マップごとのシーケンススクリプトとテキストマスターの名前
/// </summary>
public class AcMasterDataSequenceListRecord : AiDataRecord
{
	/// <summary>
	/// Zero is accepted; only the two names are validated.
	/// </summary>
	public uint MapId;
	public string SequenceMasterName = string.Empty;
	public string TextMasterName = string.Empty;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{ MapId.ToString(), SequenceMasterName, TextMasterName }, " : ");
	}

	public bool IsValidate()
	{
		if (string.IsNullOrEmpty(SequenceMasterName))
		{
			Debug.LogError("SequenceMasterName");
			return false;
		}
		if (string.IsNullOrEmpty(TextMasterName))
		{
			Debug.LogError("TextMasterName");
			return false;
		}
		return true;
	}
}

/// <summary>
/// シーケンス一覧
/// </summary>
public class AcMasterDataSequenceList : AcMasterDataBase<AcMasterDataSequenceList>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataSequenceListRecord> m_recordList = new List<AcMasterDataSequenceListRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public AcMasterDataSequenceListRecord this[int aIndex]
	{
		// Positional access with no readiness check. An index outside the current list throws
		// ArgumentOutOfRangeException, and before the first load every index does.
		get { return m_recordList[aIndex]; }
	}

	public AcMasterDataSequenceListRecord GetRecordFromMapId(uint aMapId)
	{
		if (!IsReady())
		{
			return null;
		}
		// Null when the table is not ready or no row has this map; with duplicate map Ids the
		// earliest row wins.
		return m_recordList.FirstOrDefault(x => x.MapId == aMapId);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_TEXT_SEQUENCE_LIST.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : MapId, SequenceMasterName, TextMasterName
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataSequenceListRecord> recordList = new List<AcMasterDataSequenceListRecord>();
		foreach (string[] t in aLineTokenList)
		{
			// One short row fails the whole parse and keeps the previous list.
			if (t.Length < 3)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataSequenceListRecord record = new AcMasterDataSequenceListRecord();
			// The map Id must parse as an unsigned integer; a blank or bad cell throws.
			record.MapId = uint.Parse(t[0]);
			record.SequenceMasterName = t[1];
			record.TextMasterName = t[2];
			if (record.IsValidate())
			{
				recordList.Add(record);
			}
			else
			{
				Debug.Log(record.Plot());
			}
		}
		m_recordList = recordList;
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
