/// <summary>
/// マップ上の現在位置 (マップ・ステージ・ダンジョン・表示階層)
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
}
