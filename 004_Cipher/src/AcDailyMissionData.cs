using System;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// デイリーミッション (日ごと) と、今週の協力ミッション (フレンドの達成数)
/// </summary>
public class AcDailyMissionData
{
	public List<DailyMissionInfo> DailyList = new List<DailyMissionInfo>();

	// 今週の協力ミッション (受け取るまで null)
	public S2C_GetCoopMissionList WeeklyData = null;

	// 集計期間 (月曜から) に達成したミッションの数
	public int WeeklyCleardMissionCount = 0;

	private DateTime m_date = DateTime.MinValue;

	/// <summary>
	/// ミッション一覧を受け取る (aDate: サーバー時刻の今)
	/// </summary>
	public void ApplyServerData(S2C_GetDailyMissionList aData, DateTime aDate)
	{
		DailyList = (aData != null && aData.daily_mission_info != null) ? aData.daily_mission_info : new List<DailyMissionInfo>();
		m_date = aDate;
		_countWeeklyCleared();
	}

	public void ApplyServerData(S2C_GetCoopMissionList aData)
	{
		WeeklyData = aData;
	}

	/// <summary>
	/// 進んだミッション一つを差し替える (同じ日・同じ番号のもの. 無ければ足す)
	/// </summary>
	public void UpdateMission(DailyMissionInfo aInfo)
	{
		int index = DailyList.FindIndex(elm => elm.mission_date == aInfo.mission_date && elm.mission_daily_index == aInfo.mission_daily_index);
		if (index >= 0)
		{
			DailyList[index] = aInfo;
		}
		else
		{
			DailyList.Add(aInfo);
		}
		_countWeeklyCleared();
	}

	private void _countWeeklyCleared()
	{
		DateTime today = m_date.Date;
		// 集計期間は月曜から
		DateTime firstDayOfWeek = today.AddDays(0 - (6 + (int)m_date.DayOfWeek) % 7);
		int count = 0;
		foreach (DailyMissionInfo info in DailyList)
		{
			DateTime date = AcGameUtility.ConvertServerTime(info.mission_date).Date;
			if (firstDayOfWeek <= date && date <= today && info.after_value >= info.clear_value)
			{
				count++;
			}
		}
		WeeklyCleardMissionCount = count;
	}
}
