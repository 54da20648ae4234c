using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Protocol;
using UnityEngine;
using Xunit;

// The game server stand-in: each account's own state on one server (its rules asked directly), and the
// accounts that its options mark banned or suspended, refused at the login (through the Player).
[Collection("Engine")]
public class GameServerTests
{
	/// The server's answer to aBody (of the session of aUserId, if any): its result and its S2C body.
	static (ResultCode, T) Ask<T>(StandIn.GameAccount aServer, object aBody, long aUserId = 0)
	{
		PrpgMessage request = new PrpgMessage { session_info = new SessionInfo { user_id = (ulong)aUserId } };
		PropertyInfo body = typeof(PrpgMessage).GetProperties().First(p => p.PropertyType == aBody.GetType());
		request.msg_id = (PrpgMessageID)int.Parse(body.Name.Substring(4));
		body.SetValue(request, aBody);
		PrpgMessage answer = aServer.Answer(request);
		return (answer.session_info.header.result_code, (T)typeof(PrpgMessage).GetProperty("msg_" + (int)answer.msg_id).GetValue(answer));
	}

	/// The logged-in account's jobs: "id:level" each.
	static string Jobs(StandIn.GameAccount aServer)
	{
		return string.Join(" ", Ask<S2C_GetUserJobList>(aServer, new C2S_GetUserJobList()).Item2.job_info_list.OrderBy(j => j.job_id).Select(j => j.job_id + ":" + j.level));
	}

	static (ResultCode, int) LoginReward(StandIn.GameAccount aServer)
	{
		var (result, answer) = Ask<S2C_CheckUserLoginReward>(aServer, new C2S_CheckUserLoginReward());
		return (result, answer.new_mail_count);
	}

	static ResultCode SerialCode(StandIn.GameAccount aServer, string aCode)
	{
		return Ask<S2C_EntrySerialCode>(aServer, new C2S_EntrySerialCode { serial_code = aCode }).Item1;
	}

	[Fact]
	public void TwoAccountsOnOneServerKeepTheirOwnJobsItemBoxLoginRewardSerialCodesAndLanguage()
	{
		StandIn.GameAccount server = new StandIn.GameAccount("http://127.0.0.1/asset_bundle", Path.Combine(Engine.ResourcesPath, "..", "AssetBundles", "asset_server_info.txt"));
		// Alice: a job from the free gacha, the day's login reward, a serial code's reward, Japanese.
		Ask<S2C_CreateChara>(server, new C2S_CreateChara { acc_id = "alice", user_name = "Alice" });
		Assert.Equal(ResultCode.SUCCESS, Ask<S2C_PlayJobGacha>(server, new C2S_PlayJobGacha { job_gacha_id = 1 }).Item1);
		string aliceJobs = Jobs(server);
		Assert.NotEqual("1:1", aliceJobs);
		Assert.Equal((ResultCode.SUCCESS, 1), LoginReward(server));
		Assert.Equal(ResultCode.SUCCESS, SerialCode(server, "WELCOME01"));
		Ask<S2C_ChangeUserOption>(server, new C2S_ChangeUserOption { change_language = true, language_type = LanguageType.LANGUAGE_TYPE_JAPANESE });

		// Bob, made after her, has his own: the first job, his own login reward, the code once for him too.
		long bob = Ask<S2C_CreateChara>(server, new C2S_CreateChara { acc_id = "bob", user_name = "Bob" }).Item2.user_id;
		Assert.Equal("1:1", Jobs(server));
		Assert.Equal((ResultCode.SUCCESS, 1), LoginReward(server));
		Assert.Equal(ResultCode.SUCCESS, SerialCode(server, "WELCOME01"));
		Assert.Equal(ResultCode.RESULT_CODE_ERROR_SERIAL_USED, SerialCode(server, "WELCOME01"));
		Assert.Equal(ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID, SerialCode(server, "NOPE"));
		Assert.Equal(ResultCode.SUCCESS, SerialCode(server, "GEMS0001"));
		Assert.Equal(LanguageType.LANGUAGE_TYPE_ENGLISH, Ask<S2C_Login>(server, new C2S_Login { acc_id = "bob" }).Item2.language_type);

		// Alice's next login finds hers as she left them: no second reward today, her language.
		var (login, answer) = Ask<S2C_Login>(server, new C2S_Login { acc_id = "alice" });
		Assert.Equal((ResultCode.SUCCESS, LanguageType.LANGUAGE_TYPE_JAPANESE), (login, answer.language_type));
		Assert.Equal(aliceJobs, Jobs(server));
		Assert.Equal((ResultCode.SUCCESS, 2), LoginReward(server));
		Assert.Equal(ResultCode.RESULT_CODE_ERROR_SERIAL_USED, SerialCode(server, "WELCOME01"));
		// A request of Bob's session (a second client) is his, hers stay hers: his ended run's floors are in his info she finds.
		Assert.Equal(3, Ask<S2C_CheckNewArrivals>(server, new C2S_CheckNewArrivals(), bob).Item2.item_box_count);
		Ask<S2C_SetStageResult>(server, new C2S_SetStageResult { stage_id = 2, floor_id = 4, clear_floor_count = 3 }, bob);
		Assert.Equal(3, Ask<S2C_SearchUserData>(server, new C2S_SearchUserData { friend_code = bob.ToString() }, answer.user_id).Item2.user_simple_info.Single().total_floor_count);
	}

	static Func<bool> ProhibitWindow(string aTitleKey)
	{
		return () => UnityEngine.Object.FindObjectOfType<AcLoginProhibitUserWindow>()?.GetComponentsInChildren<UILabel>().Any(x => x.text == AcGameUtility.ConvertText(aTitleKey)) == true;
	}

	[Fact]
	public void ABannedAccountsLoginOpensTheProhibitWindowAndASuspendedOnesTheSuspensions()
	{
		using (StandIn.GameServer server = Play.StartServer("--banned", "bad", "--suspended", "later"))
		{
			Play.LoginAs("bad");
			Play.Until(ProhibitWindow("TX_UI_PROHIBIT_USER_TITLE"), 600, "prohibit window");
			Play.NewInstall(server);
			Play.LoginAs("later");
			Play.Until(ProhibitWindow("TX_UI_SUSPEND_USER_TITLE"), 600, "suspension window");
			Assert.Equal("Login", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ARefusedLoginKeepsTheRunThatTheLastStartLeft()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountIntoTheTutorialDungeon("Alice");
			Play.Until(AcDgSaveData.IsExistsProgressData, 1000, "tutorial run started");
			// The next start (same saved data) against a server that suspends the account: its login is refused.
			using (StandIn.GameServer refusing = new StandIn.GameServer(Play.FreePort(), Path.Combine(Engine.ResourcesPath, "..", "AssetBundles"), "--suspended", "tester"))
			{
				Player.Start(refusing.Url + "prpg", true);
				Play.Until(ProhibitWindow("TX_UI_SUSPEND_USER_TITLE"), 600, "suspension window");
				Assert.True(AcDgSaveData.IsExistsProgressData());
			}
		}
	}
}
