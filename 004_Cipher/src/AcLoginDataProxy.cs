/*
 * Static pass-through between login-time server data and the shared DataHolderNew holders. Each
 * setter copies a protocol message or value into the matching holder or starts a timer, and the
 * getters read locally saved values. The class keeps no state of its own, so call order matters
 * only through the holders and timers it writes to.
 */
using UnityEngine;

public class AcLoginDataProxy
{
	public static ELOGIN_TYPE GetLoginType()
	{
		// LoginData is reloaded on every call before LoginType is read.
		DataHolderNew.Instance.LoginData.Load();
		return DataHolderNew.Instance.LoginData.LoginType;
	}

	public static string GetAccount() { return AcSaveData.LoadUserAccount(); }
	public static int GetCharacterIndex() { return AcSaveData.LoadUserCharaIndex(); }

	public static void SetAccountId(long aAccountId, string aTicket)
	{
		DataHolderNew.Instance.UserData.UserId = aAccountId;
		DataHolderNew.Instance.UserData.AuthTicket = aTicket;
		// The id is cast to ulong for the network session, so a negative id would wrap to a large
		// unsigned value.
		LcSingleton<AcNetworkManager>.Instance.SetSessionInfo((ulong)aAccountId, aTicket);
	}

	public static void SetServerTime(int aServerTime)
	{
		Singleton<AcServerTimer>.Instance.StartTimer(aServerTime);
	}

	public static void SetLoginServerIp(string aServerIp)
	{
		DataHolderNew.Instance.UserData.ServerIp = aServerIp;
	}

	public static void SetUserInfo(Protocol.UserInfo aInfo)
	{
		var userData = DataHolderNew.Instance.UserData;
		userData.ApplyServerData(aInfo);
		
		// The stamina timer starts only for a positive recovery time; zero or a negative value
		// leaves the timer untouched.
		if (aInfo.recover_stamina_sec > 0.0f)
		{
			Singleton<AcGameStaminaTimer>.Instance.StartTimer( aInfo.recover_stamina_sec );
		}
		
		var item_inventory = DataHolderNew.Instance.ItemInventory;
		// The owned list is cleared first, so the server bag replaces the local contents instead
		// of adding to them.
		item_inventory.ClearItemOwnList();
		foreach(Protocol.ItemInfo info in aInfo.bag_item_list)
		{
			// Each ItemInfo is added once per unit of count, so a count of 3 makes three
			// AddItemOwn calls with the same info, and a count of 0 adds nothing.
			for (int i = 0; i < (int)info.count; ++i)
			{
				item_inventory.AddItemOwn(info);
			}
		}
		
		var townData = DataHolderNew.Instance.TownData;
		townData.ApplyServerData(aInfo);
		DataHolderNew.Instance.HeroMessageData.ApplyServerData(aInfo.user_comment);
	}

	public static void SetSimpleInfo(Protocol.UserSimpleInfo aInfo)
	{
		var userData = DataHolderNew.Instance.UserData;
		userData.TotalFloorCount = aInfo.total_floor_count;
	}

	public static void SetJobList(Protocol.S2C_GetUserJobList aList)
	{
		DataHolderNew.Instance.JobData.ApplyServerData(aList);
	}

	public static void SetAbility(Protocol.S2C_GetUserAbility aAbility)
	{
		// A null response passes null on to JobData instead of throwing here.
		DataHolderNew.Instance.JobData.ApplyServerData(aAbility != null ? aAbility.info : null);
	}

	public static void SetDailyMission(Protocol.S2C_GetDailyMissionList aDaily, System.DateTime aDate)
	{
		DataHolderNew.Instance.MissionData.ApplyServerData(aDaily, aDate);
	}

	public static void SetTownInfo(Protocol.UserFacilities aInfo)
	{
		DataHolderNew.Instance.TownData.ApplyServerData(aInfo);
	}

	public static Protocol.LanguageType LanguageId 
	{ 
		get { return DataHolderNew.Instance.OptionData.LanguageId; } 
		set 
		{
			// In the chained assignment OptionData.LanguageId is set first and the same value then
			// goes to the localization manager, before the option is saved.
			Singleton<LocalizationManager>.Instance.currentLanguage = DataHolderNew.Instance.OptionData.LanguageId = value;
			DataHolderNew.Instance.OptionData.Save();
		}
	}

	public static void SetHelpId(string aHelpId)
	{
		DataHolderNew.Instance.UserData.HelpId = aHelpId;
	}

	public static void LoadLocalOption()
	{
		DataHolderNew.Instance.OptionData.Load();
	}

	public static void UpdateLoginRewardTime()
	{
		// The reward check time comes from the server timer started in SetServerTime, not from the
		// device clock.
		DataHolderNew.Instance.LoginData.RewardCheckTime = Singleton<AcServerTimer>.Instance.GetDate();
	}

	public static bool IsAgreeFirstTerm()
	{
		return AcSaveData.LoadLoginFirstTerm();
	}
	public static void AgreeFirstTerm()
	{
		AcSaveData.SaveLoginFirstTerm();
	}
}
