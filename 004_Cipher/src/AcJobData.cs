/*
 * Holds the player's jobs and ability state as received from the server. ApplyServerData replaces
 * either the job list or the ability fields, and UseAbility clears the equipped ability after a
 * dungeon.
 */
using System.Collections.Generic;
using Protocol;

/// <summary>
/// 所持職業の一覧とアビリティ
/// </summary>
public class AcJobData
{
	public List<AcJobInfo> JobList = new List<AcJobInfo>();
	public List<AcAbilityInfo> AbilityList = new List<AcAbilityInfo>();

	// 付けているアビリティ (無ければ null)
	public AbilityData Ability;
	// ガチャで引いてまだ決めていないアビリティ (無ければ null)
	public AbilityData TempAbility;
	// アビリティガチャの残り回数
	public int AbilityRemainCount;

	public AcJobInfo FindJobInfo(uint aJobId)
	{
		return JobList.Find(elm => elm.JobId == aJobId);
	}

	public void ApplyServerData(S2C_GetUserJobList aData)
	{
		// Clears first, so a null response or list leaves an empty job list rather than stale
		// entries.
		JobList.Clear();
		if (aData == null || aData.job_info_list == null)
		{
			return;
		}
		foreach (JobInfo info in aData.job_info_list)
		{
			AcJobInfo jobInfo = new AcJobInfo();
			// Server job ids arrive as signed values and are cast to uint here.
			jobInfo.JobId = (uint)info.job_id;
			jobInfo.Level = info.level;
			jobInfo.Exp = info.exp;
			JobList.Add(jobInfo);
		}
	}

	public void ApplyServerData(UserAbilityInfo aInfo)
	{
		// Missing ability info resets all three ability fields.
		if (aInfo == null)
		{
			Ability = null;
			TempAbility = null;
			AbilityRemainCount = 0;
			return;
		}
		// A job id of 0 in either pair yields null for that slot.
		Ability = _createAbility(aInfo.job_id, aInfo.ability_level);
		TempAbility = _createAbility(aInfo.tmp_job_id, aInfo.tmp_ability_level);
		AbilityRemainCount = aInfo.remaining;
	}

	/// <summary>
	/// ダンジョンの結果を送った後に呼ばれる: 付けていたアビリティは使い切り
	/// </summary>
	public void UseAbility()
	{
		Ability = null;
	}

	private static AbilityData _createAbility(int aJobId, int aLevel)
	{
		// 職業IDが 0 なら付いていない
		if (aJobId == 0)
		{
			return null;
		}
		AbilityData data = new AbilityData();
		data.JobId = (uint)aJobId;
		data.Level = aLevel;
		return data;
	}
}
