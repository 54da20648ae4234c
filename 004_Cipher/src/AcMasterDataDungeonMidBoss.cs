/*
 * Loads the mid-boss table and answers which boss belongs to a given dungeon floor. _onStart
 * starts the load. _parse turns rows of five tokens into records, drops rows that fail IsValidate
 * with a log line, and swaps the new list in only after every row has been read. GetRecord then
 * searches that list once IsReady is true.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// 中ボスのレコード。BossType 100 : モンスター, 200 : 魔王 (AcMasterDataSatan)
/// </summary>
public class AcMasterDataDungeonMidBossRecord : AiDataRecord
{
	public uint DungeonId;
	public uint FloorNo;
	public uint BossType;
	public uint MonsterId;
	/// <summary>モンスターの Hp に掛けるライフの倍率</summary>
	public float LifeRatio;

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			DungeonId.ToString(), FloorNo.ToString(), BossType.ToString(), MonsterId.ToString(), LifeRatio.ToString()
		}, " : ");
	}

	/// <summary>
	/// A zero in DungeonId, FloorNo or MonsterId rejects the row, and so does any BossType other
	/// than 100 or 200.
	/// </summary>
	public bool IsValidate()
	{
		if (DungeonId == 0 || FloorNo == 0)
		{
			Debug.LogError("DungeonId / FloorNo");
			return false;
		}
		if (BossType != 100 && BossType != 200)
		{
			Debug.LogError("BossType");
			return false;
		}
		if (MonsterId == 0)
		{
			Debug.LogError("MonsterId");
			return false;
		}
		return true;
	}
}

/// <summary>
/// 中ボス : ダンジョンとフロアごとのボス
/// </summary>
public class AcMasterDataDungeonMidBoss : AcMasterDataBase<AcMasterDataDungeonMidBoss>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataDungeonMidBossRecord> m_recordList = new List<AcMasterDataDungeonMidBossRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	/// <summary>
	/// ボスのいないフロアは null
	/// </summary>
	public static AcMasterDataDungeonMidBossRecord GetRecord(uint aDungeonId, uint aFloorNo)
	{
		// Returns null both when the data is unavailable and when no row matches, so callers
		// cannot tell these two cases apart.
		if (!Singleton<AcMasterDataDungeonMidBoss>.IsValid || !Singleton<AcMasterDataDungeonMidBoss>.Instance.IsReady())
		{
			return null;
		}
		// When several rows share the same DungeonId and FloorNo, the first one in file order
		// wins.
		return Singleton<AcMasterDataDungeonMidBoss>.Instance.m_recordList.FirstOrDefault(x => x.DungeonId == aDungeonId && x.FloorNo == aFloorNo);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_DG_MID_BOSS.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : DungeonId, FloorNo, BossType, MonsterId, LifeRatio
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataDungeonMidBossRecord> recordList = new List<AcMasterDataDungeonMidBossRecord>();
		foreach (string[] t in aLineTokenList)
		{
			if (t.Length < 5)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataDungeonMidBossRecord record = new AcMasterDataDungeonMidBossRecord();
			record.DungeonId = uint.Parse(t[0]);
			record.FloorNo = uint.Parse(t[1]);
			record.BossType = uint.Parse(t[2]);
			record.MonsterId = uint.Parse(t[3]);
			// Invariant culture keeps "1.5" meaning one and a half on any device locale.
			record.LifeRatio = float.Parse(t[4], CultureInfo.InvariantCulture);
			if (record.IsValidate())
			{
				recordList.Add(record);
			}
			else
			{
				Debug.Log(record.Plot());
			}
		}
		// Reached only when every row had at least five tokens. A short row returns false earlier,
		// and the old list stays in place.
		m_recordList = recordList;
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
