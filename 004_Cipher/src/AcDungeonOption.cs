using Protocol;

/// <summary>
/// ダンジョン開始時の指定
/// </summary>
public class AcDungeonOption
{
	// 連れて行く仲間 (無ければ null)
	public UserSimpleInfo Helpmate;
	public bool IsAutoPlay;
	public bool IsSatietyBoost;
	public bool IsRec;
	public bool IsMic;
	public uint StartFloorId;
	public uint StartHeroLevel = 1;
	// サーバーから貰ったフロア開始日時 (0 は未受信)
	public int StartTime;
	// 中断したダンジョンの状態と階
	public int StartStatus;
	public int ResumeFloorId;
}
