using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Protocol;
using UnityEngine;
using Xunit;

// The pub (friends), the rebirth, the daily missions and the welcome banners, from the Map. The other user a
// friend code finds is an account made before on the same server (Bob, user 1, friend code "1").
[Collection("Engine")]
public class TownPubTests : IDisposable
{
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	/// Bob's account made (account "bob"), then Alice's on the Map with the town open; aFriends: Bob is her friend; aBobOnTheMap:
	/// Bob's tutorial run declined too (the first stage's floor 1 his result).
	internal static void BobThenAliceOnTheMap(StandIn.GameServer aServer, bool aFriends, bool aBobOnTheMap = false)
	{
		if (aBobOnTheMap) Play.NewAccountOnTheMap(aServer, "Bob", false, "bob");
		else Play.NewAccountIntoTheTutorialDungeon("Bob", "bob");
		Play.NewInstall(aServer);
		Play.NewAccountOnTheMap(aServer, "Alice", true);
		if (aFriends)
		{
			bool added = false;
			Singleton<AcMapFriendManager>.Instance.StartRequestAddFriendByFriendCode("1", x => added = x == ResultCode.SUCCESS);
			Play.Until(() => added, 300, "Bob added");
		}
		Player.Command("frames 600");
	}

	/// A friend as the server holds them now (in the account's friend list: the Map's friend info window keeps the one
	/// answer of a user's simple data that it asks for, and a second answer for that user throws).
	private static UserSimpleInfo ServerUser(long aUserId)
	{
		return ServerFriends().Find(x => x.user_simple_info.user_id == aUserId).user_simple_info;
	}

	/// The account's friends as the server holds them now (the game's own request).
	private static List<LinkUserInfo> ServerFriends()
	{
		S2C_GetUserFriendList data = null;
		AcNetworkManager.DgNetworkCallbackGetUserFriendList callback = (aHeader, aData) => { data = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackGetUserFriendList(callback);
		try
		{
			AcNetworkManager.RequestNetworkGetUserFriendList(AcMapDataProxy.UserId, null);
			Play.Until(() => data != null, 300, "friend list");
		}
		finally
		{
			AcNetworkManager.UnregistNetworkCallbackGetUserFriendList(callback);
		}
		return data.user_info;
	}

	internal static int ServerFriendCount()
	{
		return ServerFriends().Count;
	}

	[Fact]
	public void PubFindsAnotherAccountByItsFriendCodeAndAddsIt()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			BobThenAliceOnTheMap(server, false);
			Play.OpenFacility("Friend", 3);
			Player.Command("type m_labelSerial 1");
			Player.Command("click m_buttonEnterSerial");
			Play.Until(Play.Titled("TX_MP_MN_449000"), 300, "Bob found");
			Player.Command("frames 30");
			Player.Command("click m_buttonYes");
			Play.Until(() => Singleton<AcMapFriendManager>.Instance.FriendCount == 1, 300, "Bob added");
			Assert.Equal(1, ServerFriendCount());
		}
	}

	[Fact]
	public void PubFriendListSendsStaminaOnceAWait()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			BobThenAliceOnTheMap(server, true);
			int stamina = ServerUser(1).stamina;
			Play.OpenFacility("Friend", 0);
			Play.Until(Play.Shown("m_buttonAllSend"), 300, "friend list");
			Player.Command("click m_button");
			Play.Until(() => ServerUser(1).stamina == stamina + 1, 300, "Bob's stamina");
			// The list opened again: Bob's wait (an hour) is not over, his button is off.
			Player.Command("click m_buttonBottomBack");
			Player.Command("frames 60");
			Player.Command("click m_button#0");
			Play.Until(Play.Shown("m_buttonAllSend"), 300, "friend list again");
			Player.Command("frames 10");
			Assert.False(GameObject.Find("m_button").GetComponent<UIButton>().enabled);
		}
	}

	[Fact]
	public void PubDeletesAFriend()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			BobThenAliceOnTheMap(server, true);
			Play.OpenFacility("Friend", 1);
			Player.Command("click m_button");
			Play.Until(Play.Titled("TX_MP_MN_421100"), 300, "delete Bob?");
			Player.Command("frames 30");
			Player.Command("click m_buttonYes");
			Play.Until(() => Singleton<AcMapFriendManager>.Instance.FriendCount == 0, 300, "Bob deleted");
			Assert.Equal(0, ServerFriendCount());
		}
	}

	[Fact]
	public void PubInviteShowsTheAccountsFriendCode()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Player.Command("frames 600");
			Play.OpenFacility("Friend", 2);
			Play.Until(() => GameObject.Find("m_labelFriendCode")?.GetComponent<UILabel>().text == "1", 300, "Alice's friend code");
		}
	}

	[Fact]
	public void PubSearchRefusesAnUnknownCodeAndAFriendAgain()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			BobThenAliceOnTheMap(server, true);
			Play.OpenFacility("Friend", 3);
			Player.Command("type m_labelSerial 99");
			Player.Command("click m_buttonEnterSerial");
			Play.Until(Play.Titled("TX_MP_SY_000008_TITLE"), 300, "not found");
			Player.Command("frames 30");
			Player.Command("click m_buttonYesOnly");
			Player.Command("frames 60");
			Player.Command("type m_labelSerial 1");
			Player.Command("click m_buttonEnterSerial");

			Play.Until(Play.Titled("TX_MP_SY_000009_TITLE"), 300, "already a friend");
			Assert.Equal(1, ServerFriendCount());
		}
	}

	[Fact]
	public void RebirthChangesTheGender()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Player.Command("frames 600");
			Play.OpenFacility("Rebirth", 2);
			Play.Until(Play.Titled("TX_MP_MN_131000"), 300, "to female?");
			Player.Command("click m_buttonYes");
			Play.Until(() => AcMapDataProxy.Sex == GenderType.GENDER_TYPE_FEMALE, 600, "changed");
			Assert.Equal(GenderType.GENDER_TYPE_FEMALE, Play.ServerUser().job_info.gender_type);
		}
	}

	[Fact]
	public void RebirthOffersOnlyAJobHeldAndNoSatoriWithoutABook()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Player.Command("frames 600");
			// The job window: the thief (the second job) is not held, so it cannot be taken.
			Play.OpenFacility("Rebirth", 0);
			Play.Until(Play.Shown("m_labelYes"), 300, "job window");
			Player.Command("click m_button#2");
			Play.Until(() => Engine.AllObjects().Any(x => x.name == "m_labelName" && x.activeInHierarchy && x.GetComponent<UILabel>().text == AcGameUtility.ConvertText("TX_JOB_002_NAME")), 60, "the thief chosen");
			Assert.False(GameObject.Find("m_buttonYes").GetComponent<UIButton>().enabled);
			Player.Command("click m_buttonBottomBack");
			Player.Command("frames 100");
			// Satori for the job held, with no book in the bag or the warehouse.
			Player.Command("click m_button#1");
			Play.Until(Play.Shown("m_labelYes"), 300, "satori window");
			Player.Command("frames 30");
			Player.Command("click m_button#0");
			Player.Command("frames 10");
			Player.Command("click m_buttonYes");
			Play.Until(Play.Titled("TX_MP_SY_000011_TITLE"), 300, "no book");
			Assert.Equal(1, Play.ServerUser().job_info.level);
		}
	}

	[Fact]
	public void DailyMissionsSendStaminaToTheWeeksFriends()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			BobThenAliceOnTheMap(server, true);
			int stamina = ServerUser(1).stamina;
			Player.Command("click m_buttonMission");
			Play.Until(Play.Shown("m_buttonTabs1"), 300, "daily missions");
			Player.Command("frames 30");
			Player.Command("click m_buttonTabs1");
			Play.Until(Play.Shown("m_labelFriendStamina"), 300, "the week's friends");
			Player.Command("frames 30");
			Player.Command("click m_buttonAllSend");
			Play.Until(() => ServerUser(1).stamina == stamina + 1, 300, "Bob's stamina");
		}
	}

	[Fact]
	public void WelcomeBannersLeadToTheirFacility()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Player.Command("frames 600");
			Singleton<AcMapManager>.Instance.CallbackPushTownMenu((int)EMapMenu.Welcome);
			Play.Until(() => GameObject.Find("m_labelCategory")?.GetComponent<UILabel>().text == AcGameUtility.ConvertText("TX_WEL_001_CAT"), 300, "banners");
			Player.Command("frames 30");
			Player.Command("click m_button#1");
			Play.Until(() => UnityEngine.Object.FindObjectOfType<AcTownFacilityMenuGeneralShop>() != null, 600, "the shop");
		}
	}
}
