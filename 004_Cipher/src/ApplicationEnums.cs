/// <summary>
/// Sequentially numbered integer enums for skill owners, start scenes, task result codes and
/// phases, timer and wait progress, and widget visibility stages.
/// </summary>
public enum ESkillOwner
{
	NONE = 0,
	WEAPON = 1,
	SHIELD = 2,
	FRIEND = 3,
}

public enum EStartSceneID
{
	SSID_DEFAULT = 0,
	SSID_TOWN = 1,
	SSID_DUNGEON = 2,
	SSID_MAP = 3,
}

public enum ETaskResultCode
{
	NONE = 0,
	CONTINUE = 1,
	NEXT = 2,
	FINISH = 3,
	EXIT = 4,
	ERROR_RETRY_START = 5,
}

public enum ETaskType
{
	Start = 0,
	Update = 1,
	End = 2,
}

public enum ETimerTaskState
{
	Wait = 0,
	Running = 1,
	Complete = 2,
}

public enum EWaitSequenceState
{
	None = 0,
	Running = 1,
	Complete = 2,
}

public enum EWaitState
{
	None = 0,
	Waiting = 1,
	Complete = 2,
}

public enum EWidgetState
{
	/// <summary>
	/// Hide is zero, so an unset EWidgetState reads as Hide.
	/// </summary>
	Hide = 0,
	Opening = 1,
	Show = 2,
	Closing = 3,
}
