using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Protocol;
using UnityEngine;
using Xunit;

// The daily missions: the day's missions (the DailyMission master, the server's table) listed in the missions menu of
// the Map, counted by the server from what the game reports (a pot broken, a stage result's daily mission record:
// monsters and bosses defeated); a cleared one's reward (a Reward master row) shown in the mission's notice and sent to the messages
// (the item box), where the account receives it.
[Collection("Engine")]
public class DailyMissionTests : IDisposable
{
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	/// The texts of the active labels of that name, as the Player's show lists them.
	private static string[] Labels(string aName)
	{
		return Engine.AllObjects().Where(x => x.name == aName && x.activeInHierarchy).Select(x => x.GetComponent<UILabel>())
			.Where(l => l != null && l.enabled && !string.IsNullOrEmpty(l.text)).Select(l => l.text).ToArray();
	}

	[Fact]
	public void TheDaysMissionsAreListedAndAPotBrokenClearsItsMissionWhoseRewardIsReceivedFromTheMessages()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Player.Command("frames 300");
			Player.Command("click m_buttonMission");
			Play.Until(Play.Shown("m_labelProgress"), 300, "the day's missions");
			Player.Command("frames 30");
			// Newest first, the higher index first: the master's rows 3, 2, 1, none done yet.
			Assert.Equal(new[] { "ボスを1体倒そう", "つぼを1個割ろう", "モンスターを3体倒そう" }, Labels("m_labelName"));
			Assert.Equal(new[] { "0/1", "0/1", "0/3" }, Labels("m_labelProgress"));
			Assert.Equal(new[] { "薬草", "ジェム5個", "100ゴールド" }, Labels("m_labelReward"));
			Player.Command("click m_buttonBottomBack");
			Play.Until(() => !Play.Shown("m_labelProgress")() && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 300, "missions closed");

			UserInfo before = Play.ServerUser();
			S2C_DestroyPot broken = null;
			AcNetworkManager.DgNetworkCallbackDestroyPot callback = (aHeader, aData) => { broken = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackDestroyPot(callback);
			try
			{
				Play.Until(() => GameObject.Find("tw_vase01(Clone)") != null, 1000, "pot");
				Player.Command("frames 10");
				Player.Command("click tw_vase01(Clone)");
				Play.Until(() => broken != null, 300, "pot broken");
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackDestroyPot(callback);
			}
			// The notice: the pot's mission, its progress up to the clear value, its reward.
			Play.Until(() => Labels("m_labelProgress").Contains("1/1"), 600, "the mission's notice");
			Assert.Equal(new[] { "つぼを1個割ろう" }, Labels("m_labelName"));
			Assert.Equal(new[] { "ジェム5個" }, Labels("m_labelReward"));

			DailyMissionInfo pot = SingletonDontDestroyGameObject<DataHolderNew>.Instance.MissionData.DailyList.Single(m => m.text_key == "MI_DAILY_02");
			Assert.Equal(1, pot.after_value);

			// The reward waits in the messages (beside the day's login reward) and is received from there: the server's gems are
			// the pot's gain and the mission's 5 more, and the status bar shows them.
			Play.Until(() => !Play.Shown("m_labelProgress")() && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 600, "the notice closed");
			Play.OpenFacility("Menu", 1);
			Play.Until(Play.Shown("m_labelContents"), 300, "message list");
			Assert.Contains(AcGameUtility.ConvertText("TX_UI_COMMON_GEM") + " 5", Labels("m_labelContents"));
			Player.Command("click m_buttonReceiveAll");
			Play.Until(Play.Shown("m_buttonResultClose"), 300, "received");
			UserInfo after = Play.ServerUser();
			Assert.Equal(before.gem + broken.get_gem + 5, after.gem);
			Assert.Equal(after.gem, AcMapDataProxy.UserTotalGem);
		}
	}

	//------------------------------------------------------------------------
	// The server's rules, through the game's network manager.

	private static void Until(Func<bool> aDone)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!aDone() && watch.Elapsed.TotalSeconds < 10)
		{
			LcSingleton<AcNetworkManager>.Instance.Update();
			Thread.Sleep(5);
		}
		Assert.True(aDone(), "timed out");
	}

	private static S2C_SetStageResult StageResult(int aDefeatedMonsters)
	{
		S2C_SetStageResult answer = null;
		AcNetworkManager.DgNetworkCallbackSetStageResult callback = (aHeader, aData) => { answer = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackSetStageResult(callback);
		DungeonDailyMissionRecord record = new DungeonDailyMissionRecord();
		record.defeat_monster_count.AddRange(new[] { 0, aDefeatedMonsters });
		AcNetworkManager.RequestNetworkSetStageResult(1, 1, 2, 2, 1, true, 0, new ScoreDetail(), new HandlingLog(), new PlayLog(), 0, 0, 0, new List<ItemInfo>(), new List<ItemInfo>(),
			new List<ItemInfo>(), new List<ItemInfo>(), new List<MonsterAttackData>(), new FailedData(), new List<CoffinGetData>(), new List<SpellData>(), 0, 0, aDefeatedMonsters, record);
		Until(() => answer != null);
		AcNetworkManager.UnregistNetworkCallbackSetStageResult(callback);
		return answer;
	}

	private static void StartRun()
	{
		bool started = false;
		AcNetworkManager.DgNetworkCallbackStartStage callback = (aHeader, aData) => { started = true; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackStartStage(callback);
		AcNetworkManager.RequestNetworkStartStage(1, 1, 2, 2, 1, new List<long>(), new List<ItemInfo>(), 0, true, 0, new List<ItemInfo>());
		Until(() => started);
		AcNetworkManager.UnregistNetworkCallbackStartStage(callback);
	}

	private static S2C_DestroyPot DestroyPot()
	{
		S2C_DestroyPot answer = null;
		AcNetworkManager.DgNetworkCallbackDestroyPot callback = (aHeader, aData) => { answer = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackDestroyPot(callback);
		AcNetworkManager.RequestNetworkDestroyPot();
		Until(() => answer != null);
		AcNetworkManager.UnregistNetworkCallbackDestroyPot(callback);
		return answer;
	}

	private static List<ItemBoxInfo> Messages()
	{
		S2C_GetUserItemBox answer = null;
		AcNetworkManager.DgNetworkCallbackGetUserItemBox callback = (aHeader, aData) => { answer = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackGetUserItemBox(callback);
		AcNetworkManager.RequestNetworkGetUserItemBox(10, 0);
		Until(() => answer != null);
		AcNetworkManager.UnregistNetworkCallbackGetUserItemBox(callback);
		return answer.info_list;
	}

	private static List<DailyMissionInfo> MissionList()
	{
		S2C_GetDailyMissionList answer = null;
		AcNetworkManager.DgNetworkCallbackGetDailyMissionList callback = (aHeader, aData) => { answer = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackGetDailyMissionList(callback);
		AcNetworkManager.RequestNetworkGetDailyMissionList();
		Until(() => answer != null);
		AcNetworkManager.UnregistNetworkCallbackGetDailyMissionList(callback);
		return answer.daily_mission_info;
	}

	[Fact]
	public void AMissionIsCountedFromTheRunsRiseSendsNoRewardBelowItsClearValueAndItsRewardOnlyOnce()
	{
		LcSingleton<AcNetworkManager>.Shutdown();
		AcNetworkManager manager = LcSingleton<AcNetworkManager>.Instance;
		using (StandIn.GameServer server = new StandIn.GameServer(Play.FreePort(), Path.Combine(Engine.ResourcesPath, "..", "AssetBundles")))
		{
			try
			{
				manager.Connect(server.Url, true, 5f, false, 0, false, aResume => { }, aCode => { throw new Exception("force login " + aCode); }, () => { }, () => { });
				bool created = false;
				AcNetworkManager.DgNetworkCallbackCreateChara create = (aHeader, aData) => { created = true; return ENetworkReceiveCallbackResult.SUCCESS; };
				AcNetworkManager.RegistNetworkCallbackCreateChara(create);
				AcNetworkManager.RequestNetworkCreateChara("acc", "Hero", PlatformType.PLATFORM_TYPE_ANDROID, string.Empty, GenderType.GENDER_TYPE_FEMALE, "JP");
				Until(() => created);
				AcNetworkManager.UnregistNetworkCallbackCreateChara(create);

				// The day's missions: the master's three rows, one date, nothing done.
				List<DailyMissionInfo> list = MissionList();
				Assert.Equal(new[] { 1, 2, 3 }, list.Select(m => m.mission_daily_index));
				Assert.Single(list.Select(m => m.mission_date).Distinct());
				Assert.All(list, m => Assert.Equal(0, m.after_value));

				// A run's results report its counts so far: the second floor's 5 defeats are 3 more than the first's 2, of
				// which 1 reaches the clear value of 3; the reward (100 gold) is sent to the messages only then.
				StartRun();
				S2C_SetStageResult first = StageResult(2);
				DailyMissionInfo counted = first.update_daily_mission.Single();
				Assert.Equal(new[] { 2, 2, 3 }, new[] { counted.add_value, counted.after_value, counted.clear_value });
				Assert.Empty(Messages());
				S2C_SetStageResult second = StageResult(5);
				counted = second.update_daily_mission.Single();
				Assert.Equal(new[] { 1, 3 }, new[] { counted.add_value, counted.after_value });
				Assert.Equal(new[] { 100 }, Messages().Select(m => m.gold));

				// A cleared mission counts no more and sends nothing more.
				StartRun();
				Assert.Empty(StageResult(4).update_daily_mission);

				// The pot's mission: its first pot clears it (5 gems to the messages), the next counts nothing.
				Assert.Equal("MI_DAILY_02", DestroyPot().update_daily_mission.Single().text_key);
				Assert.Empty(DestroyPot().update_daily_mission);
				Assert.Equal(new[] { 100, 0 }, Messages().Select(m => m.gold));
				Assert.Equal(new[] { 0, 5 }, Messages().Select(m => m.gem));

				Assert.Equal(new[] { 3, 1, 0 }, MissionList().Select(m => m.after_value));
			}
			finally
			{
				manager.ClearAll();
				LcSingleton<AcNetworkManager>.Shutdown();
			}
		}
	}
}
