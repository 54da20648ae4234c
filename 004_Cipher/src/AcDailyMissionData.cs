/*
 * Holds the daily missions and the weekly co-op data received from the server, and keeps
 * WeeklyCleardMissionCount in step: both the daily ApplyServerData and UpdateMission recount it
 * from the stored server date. The weekly target and reward lists are rebuilt on every read from
 * the daily list, not from WeeklyData.
 */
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

	// 一週間に出るミッションの数 (一日の数 x 7)
	public int WeeklyMissionMaxCount
	{
		get
		{
			int dailyCount = 0;
			foreach (DailyMissionInfo info in DailyList)
			{
				// Largest number of missions sharing one mission_date. Dates holding 3, 3 and 2
				// missions give 3, so the weekly maximum is 21; an empty list gives 0.
				dailyCount = Math.Max(dailyCount, DailyList.FindAll(elm => elm.mission_date == info.mission_date).Count);
			}
			return dailyCount * 7;
		}
	}

	// 今週の達成数の目標 (協力ミッションの一覧は目標を持たないので、週の全ミッションを一つの目標にする)
	public List<int> WeeklyTargetValueList
	{
		get { return new List<int>() { WeeklyMissionMaxCount }; }
	}

	// 目標ごとの報酬 (目標の数 + 1. 一覧は報酬を持たないので中身は無し)
	public List<MissionReward> WeeklyRewardList
	{
		get { return new List<MissionReward>() { new MissionReward(), new MissionReward() }; }
	}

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
		// A mission is matched by its date and daily index together.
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
			// Counts missions dated from that Monday through today whose after_value has reached
			// clear_value.
			if (firstDayOfWeek <= date && date <= today && info.after_value >= info.clear_value)
			{
				count++;
			}
		}
		WeeklyCleardMissionCount = count;
	}
}
