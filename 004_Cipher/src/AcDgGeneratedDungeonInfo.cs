/*
 * Holds the state of one dungeon run and of its current floor. The dungeon id is fixed at
 * construction, while master-data links and flags are filled in by other code. ClearFloorInfo
 * resets only the per-floor part between floors, and the three record lists are created once and
 * then only emptied. The query methods derive floor type, boss and event rules from the stored
 * links. Disposal drops the object links before the base disposal runs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class AcDgGeneratedDungeonInfo : LcDisposable
{
	/// <summary>
	/// Within this type the lists are created only here and are never replaced, only cleared.
	/// </summary>
	public AcDgGeneratedDungeonInfo( uint aDungeonId )
	{
		DungeonId = aDungeonId;
		MonsterRecordList = new List<AcMasterDataDungeonRecordMonster>();
		ItemRecordList = new List<AcMasterDataDungeonRecordItem>();
		GimmickRecordList = new List<AcMasterDataDungeonRecordGimmick>();
	}

	public uint DungeonId { get; private set; }
	public uint FloorNo { get; set; }
	public AcMasterDataDungeonOriginalRecord OriginalRecordLink { get; set; }
	public AcMasterDataDungeonOriginalRecordFloor OriginalRecordFloorLink { get; set; }
	public AcMasterDataDungeonBaseRecord BaseRecordLink { get; set; }
	public AcMasterDataDungeonBaseRecordForm BaseRecordFormLink { get; set; }
	public int BaseRecordFormIndex { get; set; }
	/// <summary>
	/// Set only through SetSatanRecord. IsSatanBattle reads its null state.
	/// </summary>
	public AcMasterDataSatanRecord SatanRecordLink { get; private set; }

	public List<AcMasterDataDungeonRecordMonster> MonsterRecordList { get; private set; }
	public List<AcMasterDataDungeonRecordItem> ItemRecordList { get; private set; }
	public List<AcMasterDataDungeonRecordGimmick> GimmickRecordList { get; private set; }
	public string BlockFileName { get; set; }
	public List<float> BlockColorRatioList { get; set; }
	public List<int> BlockColorRatioIndexList { get; set; }
	public int ExitGridX { get; set; }
	
	public AcDgFloorExitDoor FloorExitDoorLink{ get; set; }
	
	public AcMasterDataDungeonMidBossRecord MidBossRecord { get; private set; }
	public AcDgFloorEnemy MidBossFloorEnemyLink { get; set; }
	public bool IsMidBossFloor { get; set; }
	public bool IsMidBossDefeated { get; set; }
	
	public bool IsDefinedDungeon { get; set; }
	public bool HasDefinedDungeonHeroStartGridPoint { get; set; }
	public Point DefinedDungeonHeroStartGridPoint { get; set; }
	
	public AcMasterDataDungeonOriginalTimeTableRecord EventDungeonRecordLink { get; set; }
	public AcMasterDataStageRecord StageRecordLink { get; set; }
	
	public bool IsTutorialDungeon()
	{
		return AcGameUtility.IsTutorialDungeon( DungeonId );
	}
	
	public bool IsSatanBattle()
	{
		return (SatanRecordLink != null);
	}

	/// <summary>
	/// Keeps DungeonId, FloorNo, OriginalRecordLink, BaseRecordFormIndex, EventDungeonRecordLink
	/// and StageRecordLink. Everything else goes back to its empty state.
	/// </summary>
	public void ClearFloorInfo()
	{
		OriginalRecordFloorLink = null;
		BaseRecordLink = null;
		BaseRecordFormLink = null;
		SatanRecordLink = null;
		if( false == LcUtility.IsNullOrEmptyList<AcMasterDataDungeonRecordMonster>(MonsterRecordList) ){
			MonsterRecordList.Clear();
		}
		if( false == LcUtility.IsNullOrEmptyList<AcMasterDataDungeonRecordItem>(ItemRecordList) ){
			ItemRecordList.Clear();
		}
		if( false == LcUtility.IsNullOrEmptyList<AcMasterDataDungeonRecordGimmick>(GimmickRecordList) ){
			GimmickRecordList.Clear();
		}
		BlockFileName = string.Empty;
		// The colour lists get new empty lists instead of null, so callers can iterate them
		// straight away.
		BlockColorRatioList = new List<float>();
		BlockColorRatioIndexList = new List<int>();
		ExitGridX = 0;
		FloorExitDoorLink = null;
		MidBossRecord = null;
		MidBossFloorEnemyLink = null;
		IsMidBossFloor = false;
		IsMidBossDefeated = false;
		IsDefinedDungeon = false;
		HasDefinedDungeonHeroStartGridPoint = false;
		DefinedDungeonHeroStartGridPoint = null;
	}
	
	/// <summary>
	/// Requires BaseRecordFormLink. After ClearFloorInfo it is null, so these getters throw until a
	/// new form is assigned.
	/// </summary>
	public int GetFloorWidth()
	{
		return (int)BaseRecordFormLink.Width;
	}
	
	public int GetFloorHeight()
	{
		return (int)BaseRecordFormLink.Height;
	}

	/// <summary>
	/// Compares the form Type against a fixed code. The item and ceiling checks below do the same
	/// with their own codes.
	/// </summary>
	public bool IsMonsterFloor()
	{
		return( BaseRecordFormLink.Type == 300u );
	}

	public bool IsItemFloor()
	{
		return( BaseRecordFormLink.Type == 400u );
	}

	public bool IsCeilingFloor()
	{
		return( BaseRecordFormLink.Type == 600u );
	}
	
	/// <summary>
	/// IsMidBossFloor follows the record: it is true only for a non-null record.
	/// </summary>
	public void SetMidBossRecord( AcMasterDataDungeonMidBossRecord aMidBossRecord )
	{
		MidBossRecord = aMidBossRecord;
		if( aMidBossRecord != null ) { IsMidBossFloor = true; }
		else { IsMidBossFloor = false; }
	}
	
	/// <summary>
	/// Registering a boss enemy always resets the defeated flag.
	/// </summary>
	public void SetMidBoss( AcDgFloorEnemy aFlrEnemy )
	{
		IsMidBossDefeated = false;
		MidBossFloorEnemyLink = aFlrEnemy;
	}
	
	public void SetSatanRecord( AcMasterDataSatanRecord aSatanRecord )
	{
		SatanRecordLink = aSatanRecord;
	}
	
	/// <summary>
	/// Returns null, not an empty list, when there are no items. Otherwise it returns a new list of
	/// the items whose TresureKeyId is nonzero, so ids 0, 5, 0 yield one item.
	/// </summary>
	public List<AcMasterDataDungeonRecordItem> GetTresureItemRecordList()
	{
		if( LcUtility.IsNullOrEmptyList<AcMasterDataDungeonRecordItem>(ItemRecordList) ){
			return null;
		}
		return ( from elm in ItemRecordList where elm.TresureKeyId != 0u select elm ).ToList<AcMasterDataDungeonRecordItem>();
	}

	public bool IsEventDungeon()
	{
		return ( EventDungeonRecordLink != null );
	}

	/// <summary>
	/// Only event dungeons consult the time-table record. Every other dungeon reports false.
	/// </summary>
	public bool IsItemLostDungeon()
	{
		if( false == IsEventDungeon() ){
			return false;
		}
		return AcGameUtility.IsItemLostDungeon( EventDungeonRecordLink );
	}

	public bool IsNoBringingItemDungeon()
	{
		if( false == IsEventDungeon() ){
			return false;
		}
		return AcGameUtility.IsNoBringingItemDungeon( EventDungeonRecordLink );
	}
	
	/// <summary>
	/// Drops the links and the defined-dungeon flag before base disposal runs.
	/// </summary>
	protected override void _onDisposeManaged()
	{
		BaseRecordFormLink = null;
		OriginalRecordFloorLink = null;
		BaseRecordLink = null;
		BaseRecordFormLink = null;
		SatanRecordLink = null;
		FloorExitDoorLink = null;
		MidBossFloorEnemyLink = null;
		IsDefinedDungeon = false;
		
		base._onDisposeManaged();
	}
}
