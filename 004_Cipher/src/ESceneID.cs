/// <summary>
/// Six scene identifiers numbered 0 to 5, so SID_LOGIN is the default 0.
/// </summary>
public enum ESceneID
{
	SID_LOGIN,
	SID_CHARAMAKE,
	SID_TITLE,
	SID_MAP,
	SID_TOWN,
	SID_DUNGEON
}
