/*
 * Loads the hero job table and serves it by Id, by index, as a count, or as a copy into a caller's
 * list. _onStart starts the load. _parse maps 24 columns in fixed order onto each record and keeps
 * only the records that pass IsValidate. The static accessors read the singleton's list only after
 * IsReady is true, and index order follows file order with rejected rows removed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// ヒーローのジョブ
/// </summary>
public class AcMasterDataHeroJob : AcMasterDataBase<AcMasterDataHeroJob>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataHeroJobRecord> m_recordList = new List<AcMasterDataHeroJobRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public static int Count
	{
		get
		{
			// Reporting 0 before loading also makes GetRecordByIndex return null for every index
			// during that time.
			if (!Singleton<AcMasterDataHeroJob>.Instance.IsReady())
			{
				return 0;
			}
			return Singleton<AcMasterDataHeroJob>.Instance.m_recordList.Count;
		}
	}

	public static AcMasterDataHeroJobRecord GetRecord(uint aId)
	{
		if (!Singleton<AcMasterDataHeroJob>.Instance.IsReady())
		{
			return null;
		}
		// Returns the first match in file order when Ids repeat.
		return Singleton<AcMasterDataHeroJob>.Instance.m_recordList.FirstOrDefault(x => x.Id == aId);
	}

	public static AcMasterDataHeroJobRecord GetRecordByIndex(int aIndex)
	{
		// Range check through Count, which already covers the not-ready case.
		if (aIndex < 0 || aIndex >= Count)
		{
			return null;
		}
		return Singleton<AcMasterDataHeroJob>.Instance.m_recordList[aIndex];
	}

	/// <summary>
	/// 全レコードを aList に写す (aList の中身は置き換わる)
	/// </summary>
	public static void CopyTo(List<AcMasterDataHeroJobRecord> aList)
	{
		// Cleared first, so a call made before loading leaves aList empty rather than holding old
		// entries. A null aList throws here.
		aList.Clear();
		if (!Singleton<AcMasterDataHeroJob>.Instance.IsReady())
		{
			return;
		}
		// Copies references, so the record objects themselves are shared with the master.
		aList.AddRange(Singleton<AcMasterDataHeroJob>.Instance.m_recordList);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_HERO_JOB.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Id, RareLevel, MalePrefabKey, FemalePrefabKey, MaleIconKey, FemaleIconKey, NameKey, InfoKey,
	/// Life, Bread, ExpRatio, JobLevelBonusType, AbilityParam, AbilityType,
	/// Knife, Sword, Hammer, Axe, Pike, Claw, Wand, Etc, Shield, Accessary の各装備レベル
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataHeroJobRecord> recordList = new List<AcMasterDataHeroJobRecord>();
		foreach (string[] t in aLineTokenList)
		{
			// All 24 columns are required. A short row aborts the whole parse, and the previously
			// loaded list stays.
			if (t.Length < 24)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataHeroJobRecord record = new AcMasterDataHeroJobRecord();
			// j walks the columns in the order listed in the summary above. Inserting a column
			// means shifting every later read.
			int j = 0;
			record.Id = uint.Parse(t[j++]);
			record.RareLevel = uint.Parse(t[j++]);
			record.MalePrefabKey = uint.Parse(t[j++]);
			record.FemalePrefabKey = uint.Parse(t[j++]);
			record.MaleIconKey = uint.Parse(t[j++]);
			record.FemaleIconKey = uint.Parse(t[j++]);
			record.NameKey = t[j++];
			record.InfoKey = t[j++];
			record.Life = int.Parse(t[j++]);
			record.Bread = int.Parse(t[j++]);
			// Invariant culture so the experience ratio parses the same on every locale.
			record.ExpRatio = float.Parse(t[j++], System.Globalization.CultureInfo.InvariantCulture);
			record.JobLevelBonusType = uint.Parse(t[j++]);
			record.AbilityParam = uint.Parse(t[j++]);
			record.AbilityType = uint.Parse(t[j++]);
			record.KnifeLevel = uint.Parse(t[j++]);
			record.SwordLevel = uint.Parse(t[j++]);
			record.HammerLevel = uint.Parse(t[j++]);
			record.AxeLevel = uint.Parse(t[j++]);
			record.PikeLevel = uint.Parse(t[j++]);
			record.ClawLevel = uint.Parse(t[j++]);
			record.WandLevel = uint.Parse(t[j++]);
			record.EtcLevel = uint.Parse(t[j++]);
			record.ShieldLevel = uint.Parse(t[j++]);
			record.AccessaryLevel = uint.Parse(t[j++]);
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

	/// <summary>
	/// Forwards the interface call to the class's own RestartReloadAsync.
	/// </summary>
	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
