/*
 * Keeps the generated info for the current dungeon and floor and exposes its fields as static
 * accessors. InitializeDungeonInfo must run first; it disposes any previous info and builds a new
 * one. InitializeFloorInfo then builds each floor onto that info. Queries with a null check return
 * false or 0 when there is no info; the rest read it directly and need it to exist.
 */
using UnityEngine;

/// <summary>
/// 挑戦中のダンジョンと現在の階の情報 (AcDgGeneratedDungeonInfo) を持つ.
/// InitializeDungeonInfo でダンジョン, InitializeFloorInfo で階を組み立てる.
/// </summary>
public class AcDgInfoManager : LcSingleton<AcDgInfoManager>
{
	private AcDgGeneratedDungeonInfo	m_dungeonInfo;

	/// <summary>
	/// Every accessor goes through this, so they all see whatever InitializeDungeonInfo last
	/// stored.
	/// </summary>
	private static AcDgGeneratedDungeonInfo _info { get { return Instance.m_dungeonInfo; } }

	/// <summary>
	/// ダンジョンの情報を作り直す. aEventId が 0 でなければイベントダンジョン.
	/// </summary>
	public static void InitializeDungeonInfo( uint aDungeonId, int aEventId )
	{
		if( Instance.m_dungeonInfo != null ) {
			// The old info is disposed before replacement so its resources are released.
			Instance.m_dungeonInfo.Dispose();
		}
		Instance.m_dungeonInfo = AcDgDungeonInfoFactory.GenerateDungeonInfo( aDungeonId );
		// The event record is attached only when generation succeeded and an event id was given.
		if( Instance.m_dungeonInfo != null && aEventId != 0 ) {
			Instance.m_dungeonInfo.EventDungeonRecordLink = AcMasterDataDungeonOriginalTimeTable.GetRecord( (uint)aEventId );
		}
	}

	/// <summary>
	/// 階の情報を作る. aFormIndex が負なら形は抽選.
	/// </summary>
	public static void InitializeFloorInfo( uint aFloorNo, int aFormIndex )
	{
		// The current dungeon info is passed in, so this needs InitializeDungeonInfo to have run.
		AcDgDungeonInfoFactory.GenerateFloorInfo( _info, aFloorNo, aFormIndex );
	}

	public static AcDgGeneratedDungeonInfo GetCurrentDungeonFloorInfo()	{ return _info; }

	public static string GetDungeonName()
	{
		return AcMasterDataText.GetText( _info.OriginalRecordLink.NameKey );
	}

	/// <summary>
	/// Returns 0 when there is no info or no floor record.
	/// </summary>
	public static uint GetCurrentFloorType()							{ return _info != null && _info.OriginalRecordFloorLink != null ? _info.OriginalRecordFloorLink.FloorType : 0u; }
	public static uint GetFloorBgmId()									{ return _info.OriginalRecordFloorLink != null ? _info.OriginalRecordFloorLink.BgmId : 0u; }
	public static int GetFloorFormIndex()								{ return _info.BaseRecordFormIndex; }
	public static uint GetFloorWidth()									{ return (uint)_info.GetFloorWidth(); }
	public static uint GetFloorHeight()									{ return (uint)_info.GetFloorHeight(); }
	/// <summary>
	/// The longer side; width 7 and height 10 give 10.
	/// </summary>
	public static uint GetFloorMaxLength()								{ return (uint)Mathf.Max( _info.GetFloorWidth(), _info.GetFloorHeight() ); }
	public static AcMasterDataDungeonOriginalTimeTableRecord GetEventDungeonRecord()	{ return _info.EventDungeonRecordLink; }

	/// <summary>
	/// These checks return false when no dungeon info exists.
	/// </summary>
	public static bool IsTutorialDungeon()				{ return _info != null && _info.IsTutorialDungeon(); }
	public static bool IsSatanBattle()					{ return _info != null && _info.IsSatanBattle(); }
	public static bool IsEventDungeon()					{ return _info != null && _info.IsEventDungeon(); }
	public static bool IsItemLostDungeon()				{ return _info != null && _info.IsItemLostDungeon(); }
	public static bool IsNoBringingItemDungeon()		{ return _info != null && _info.IsNoBringingItemDungeon(); }
	public static bool IsMonsterFloor()					{ return _info.IsMonsterFloor(); }
	public static bool IsFloorCeiling()					{ return _info.IsCeilingFloor(); }
	/// <summary>
	/// The mid-boss flags are read from the info, so they reset whenever the dungeon info is
	/// rebuilt.
	/// </summary>
	public static bool IsMidBossFloor()					{ return _info != null && _info.IsMidBossFloor; }
	public static bool IsDefeatMidBoss()				{ return _info != null && _info.IsMidBossDefeated; }
	/// <summary>
	/// The setters below write straight into the current info and need it to exist.
	/// </summary>
	public static void SetIsDefeatMidBoss( bool aIsDefeat )				{ _info.IsMidBossDefeated = aIsDefeat; }
	public static void SetMidBossFloorObject( AcDgFloorEnemy aFlrEnemy )	{ _info.SetMidBoss( aFlrEnemy ); }

	public static bool IsDefinedDungeon()				{ return _info != null && _info.IsDefinedDungeon; }
	public static void SetIsDefinedDungeon( bool aIsDefined )			{ _info.IsDefinedDungeon = aIsDefined; }
	public static bool HasDefinedDungeonHeroStartGridPoint()			{ return _info.HasDefinedDungeonHeroStartGridPoint; }
	public static void SetHasDefinedDungeonHeroStartGridPoint( bool aHas )	{ _info.HasDefinedDungeonHeroStartGridPoint = aHas; }
	public static Point GetDefinedDungeonHeroStartGridPoint()			{ return _info.DefinedDungeonHeroStartGridPoint; }
	public static void SetDefinedDungeonHeroStartGridPoint( Point aPoint )	{ _info.DefinedDungeonHeroStartGridPoint = aPoint; }

	/// <summary>
	/// The exit door is stored on the info so other classes can reach it through this manager.
	/// </summary>
	public static AcDgFloorExitDoor GetExitDoorLink()					{ return _info.FloorExitDoorLink; }
	public static void SetExitDoorLink( AcDgFloorExitDoor aExitDoor )	{ _info.FloorExitDoorLink = aExitDoor; }
}
