/*
 * Plain holder for where the player is on the map and what a dungeon run carried in or updated; it
 * contains no logic.
 */
using System.Collections.Generic;
using Protocol;

/// <summary>
/// マップ上の現在位置 (マップ・ステージ・ダンジョン・表示階層) とダンジョンから持ち帰ったもの
/// </summary>
public class AcMapData
{
	public enum ELevel
	{
		TITLE = 0,
		OPENING,
		MAP,
		HOME_TO_MAP,
		CHAPTER,
		STAGE,
	}

	public int MapId;
	public int StageId;
	public int StepId;
	public int DungeonId;
	public int EventId;
	public int BestFloor;
	/// <summary>
	/// Starts at TITLE, the first ELevel value.
	/// </summary>
	public ELevel Level = ELevel.TITLE;

	// ダンジョンの終わり方
	public bool IsDungeonExitDeath;
	public bool IsResumeDungeonExit;

	// ダンジョンに持ち込んだアイテム (結果送信まで持つ)
	public List<ItemInfo> PassItemList = new List<ItemInfo>();

	// ダンジョン結果で更新されたデイリーミッション
	public List<DailyMissionInfo> UpdateDungeonDailyMission = new List<DailyMissionInfo>();
}
