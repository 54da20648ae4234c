/*
 * Loads skill records and offers a static lookup by Id on the singleton. _onStart starts the
 * asynchronous load. _parse maps twelve columns per row onto a record, keeps the valid ones, logs
 * the rest and swaps in the new list when done.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// スキル
/// </summary>
public class AcMasterDataSkill : AcMasterDataBase<AcMasterDataSkill>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataSkillRecord> m_recordList = new List<AcMasterDataSkillRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public static AcMasterDataSkillRecord GetRecord(uint aId)
	{
		// Null until loading has completed.
		if (!Singleton<AcMasterDataSkill>.Instance.IsReady())
		{
			return null;
		}
		// The earliest row with this Id, or null.
		return Singleton<AcMasterDataSkill>.Instance.m_recordList.FirstOrDefault(x => x.Id == aId);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_SKILL.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Id, NameKey, InfoKey, IconNameId, TargetColorNo, RangeId, EffectId, EmitEffectId, AdaptEffectId, SeId, UseTextKey, Param00
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataSkillRecord> recordList = new List<AcMasterDataSkillRecord>();
		foreach (string[] t in aLineTokenList)
		{
			// A short row fails the parse and keeps the current list.
			if (t.Length < 12)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataSkillRecord record = new AcMasterDataSkillRecord();
			int j = 0;
			// The eight numeric columns go through uint.Parse and must not be blank; the four text
			// columns may be empty.
			record.Id = uint.Parse(t[j++]);
			record.NameKey = t[j++];
			record.InfoKey = t[j++];
			record.IconNameId = uint.Parse(t[j++]);
			record.TargetColorNo = uint.Parse(t[j++]);
			record.RangeId = uint.Parse(t[j++]);
			record.EffectId = uint.Parse(t[j++]);
			record.EmitEffectId = uint.Parse(t[j++]);
			record.AdaptEffectId = uint.Parse(t[j++]);
			record.SeId = uint.Parse(t[j++]);
			record.UseTextKey = t[j++];
			record.Param00 = t[j++];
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
