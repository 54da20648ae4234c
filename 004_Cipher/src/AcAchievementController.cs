/// <summary>
/// ゲームの出来事を実績に変えて送る
/// </summary>
public class AcAchievementController
{
	public static void FriendCount(int aCount)
	{
		AcAchievementManager.ReportProgress("FRIEND_COUNT", aCount);
	}

	public static void JobCount(int aCount)
	{
		AcAchievementManager.ReportProgress("JOB_COUNT", aCount);
	}

	/// <summary>
	/// The quest id is appended to form the achievement key, so quest 12 reports QUEST_CLEAR_12
	/// with progress 1; every report is dropped unless signed in.
	/// </summary>
	public static void QuestClear(uint aQuestId)
	{
		AcAchievementManager.ReportProgress("QUEST_CLEAR_" + aQuestId, 1);
	}

	public static void TotalFloor(int aFloor)
	{
		AcAchievementManager.ReportProgress("TOTAL_FLOOR", aFloor);
	}
}
