/*
 * Plain container for data read back from the suspend save. Values the loader leaves unset keep
 * their defaults: FloorFormRecordIndex is -1, reference fields are null, and DayliMission is an
 * empty object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 中断データの読み込み結果 (AcDgSaveData.LoadProgress が埋める).
/// </summary>
public class AcDgSaveDataReturn
{
	/// <summary>
	/// デイリーミッションの途中経過.
	/// </summary>
	public class DailyMission
	{
		public int		AbilityEmitCount;
		public int		OpenTresureCount;
		public int		ReviveCount;
		public int[]	DefeatMonsterCountList;
		public int[]	DefeatSatanCountList;
		public int[]	UseSkillCountList;
		public int[]	BreakBlockCountList;

		/// <summary>
		/// Turns the stored counts into a protocol record through AcDgUtility, passing the arrays
		/// as they are, including any that are null.
		/// </summary>
		public Protocol.DungeonDailyMissionRecord GetDungeonDailyMissionRecord()
		{
			return AcDgUtility.GetDungeonDailyMissionRecord( AbilityEmitCount, OpenTresureCount, ReviveCount, DefeatMonsterCountList, DefeatSatanCountList, UseSkillCountList, BreakBlockCountList );
		}
	}

	public int									RandomSeed;
	public bool									IsDgStarted;
	public int									FloorFormRecordIndex	= -1;
	public int									FallCeilingCurrentY;
	public int									FloorHeroLife;
	public int									FloorHeroBread;
	public int									FloorHeroGridX;
	public int									FloorHeroGridY;
	public uint[]								RandomJobIdList;
	public AcDgSaveDataReturnHeroState			HeroState;
	public AcDgSaveDataReturnSatanBattle		SatanBattleInfo;
	public List<AcDgSaveDataReturnFloorObject>	FloorObjectList;
	/// <summary>
	/// Created here, so this field is not null unless the loader replaces it with null.
	/// </summary>
	public DailyMission							DayliMission			= new DailyMission();
}
