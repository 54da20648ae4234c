/*
 * Loads random messages grouped by GroupId and picks one at random from a group on request.
 * _onStart starts the load, and _parse builds records from three-column rows and keeps those that
 * pass IsValidate. GetRandomRecord filters the current list by group on every call.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ランダムメッセージ
/// </summary>
public class AcMasterDataRandomMsg : AcMasterDataBase<AcMasterDataRandomMsg>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataRandomMsgRecord> m_recordList = new List<AcMasterDataRandomMsgRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	/// <summary>
	/// グループの中から1つを選ぶ。グループが無ければ null
	/// </summary>
	public AcMasterDataRandomMsgRecord GetRandomRecord(uint aGroupId)
	{
		if (!IsReady())
		{
			return null;
		}
		// The group is rebuilt by a linear scan on each call; nothing is cached.
		List<AcMasterDataRandomMsgRecord> group = m_recordList.FindAll(x => x.GroupId == aGroupId);
		if (group.Count == 0)
		{
			return null;
		}
		// Random.Range with int bounds excludes the upper bound, so for a group of 3 the index is
		// 0, 1 or 2, each equally likely.
		return group[Random.Range(0, group.Count)];
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_RANDOM_MSG.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Id, GroupId, TextKey
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataRandomMsgRecord> recordList = new List<AcMasterDataRandomMsgRecord>();
		foreach (string[] t in aLineTokenList)
		{
			// A row with fewer than three cells aborts the parse and keeps the previous list.
			if (t.Length < 3)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataRandomMsgRecord record = new AcMasterDataRandomMsgRecord();
			// Both ids must parse as unsigned integers; a blank or bad cell throws.
			record.Id = uint.Parse(t[0]);
			record.GroupId = uint.Parse(t[1]);
			record.TextKey = t[2];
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
