/*
 * Holds town state filled from three kinds of server data: user info sets the vase count, facility
 * info sets each facility level by ID, and the pot-count response sets the count along with the
 * time it was received and the seconds until the next daily reset. New jobs are kept in device
 * save data rather than in a field.
 */
using System;
using System.Collections.Generic;
using Protocol;
using MasterDataTown;

/// <summary>
/// 街の状態: 施設レベル (施設IDごと), 壺, 新しく得た職業 (NEWアイコン)
/// </summary>
public class AcTownData
{
	public Dictionary<int, int> FacilityLevel = new Dictionary<int, int>();

	// 今日割った壺の数, 受け取った日時, 数え直しまでの残り秒
	public int DestroyVaseCount;
	public DateTime ReciveDestroyPotCountDate = DateTime.MinValue;
	public int RestUpdateVaseCountTime;

	public void ApplyServerData(UserInfo aInfo)
	{
		if (aInfo == null)
		{
			return;
		}
		DestroyVaseCount = aInfo.destroy_pot_count;
	}

	public void ApplyServerData(UserFacilities aInfo)
	{
		if (aInfo == null)
		{
			return;
		}
		FacilityLevel[(int)EFacilityType.GeneralShop] = aInfo.shop_level;
		FacilityLevel[(int)EFacilityType.Church] = aInfo.church_level;
		FacilityLevel[(int)EFacilityType.Blacksmith] = aInfo.black_smith_level;
		FacilityLevel[(int)EFacilityType.Gacha] = aInfo.gacha_level;
		FacilityLevel[(int)EFacilityType.Pub] = aInfo.pub_level;
		FacilityLevel[(int)EFacilityType.Park] = aInfo.park_level;
		FacilityLevel[(int)EFacilityType.EventD] = aInfo.event_d_level;
		FacilityLevel[(int)EFacilityType.Pot] = aInfo.pot_level;
		// 街 (ホーム) はマップのレベルで決まる
		FacilityLevel[(int)EFacilityType.Map] = aInfo.map_level;
		FacilityLevel[(int)EFacilityType.Town] = aInfo.map_level;
	}

	public void ApplyServerData(S2C_GetDestroyPotCount aData)
	{
		if (aData == null)
		{
			return;
		}
		DestroyVaseCount = aData.today_destroy_count;
		ReciveDestroyPotCountDate = Singleton<AcServerTimer>.Instance.GetDate();
		// 次の日替わり (TW_POD_RESET_TIME 時) まで数は変わらないので, それまで聞かない
		DateTime reset = ReciveDestroyPotCountDate.Date.AddHours(Singleton<AcMasterDataAll>.Instance.GetValue(EMasterDataAllKey.TW_POD_RESET_TIME.ToString()));
		// Example with a reset hour of 5: received at 10:00, 05:00 today has passed so it moves to
		// 05:00 tomorrow, giving 68400 seconds; received at 03:00 gives 7200. A receipt exactly at
		// the reset time also rolls over a day.
		if (reset <= ReciveDestroyPotCountDate)
		{
			reset = reset.AddDays(1);
		}
		// This is a snapshot taken at receipt; nothing in this class counts it down.
		RestUpdateVaseCountTime = (int)(reset - ReciveDestroyPotCountDate).TotalSeconds;
	}

	/// <summary>
	/// 新しく得た職業を NEW として保存する
	/// </summary>
	public void AddNewJob(int aJobId)
	{
		List<int> list = AcSaveData.LoadTownNewJobId();
		if (list.Contains(aJobId))
		{
			return;
		}
		list.Add(aJobId);
		AcSaveData.SaveTownNewJobId(list);
	}
}
