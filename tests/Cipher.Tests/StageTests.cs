using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Protocol;
using UnityEngine;
using Xunit;

// The stages of the Map: the stage select's items (a stage centred, then the centred one tapped), a locked stage
// refused, the second stage opened by the first one's clear, its floor select offering the cleared floors and the next.
// The server keeps each account's best floor of a stage (C2S_SET_STAGE_RESULT), answers the star list and the stage's
// ranking (the account and its friends) from it, and a run back alive opens the map's next stage.
[Collection("Engine")]
public class StageTests : IDisposable
{
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	/// The server stand-in's answer to aRequest, as its endpoint gives it.
	private static T Ask<T>(StandIn.GameAccount aServer, object aRequest)
	{
		PropertyInfo body = typeof(PrpgMessage).GetProperties().First(p => p.PropertyType == aRequest.GetType());
		PrpgMessage request = new PrpgMessage { msg_id = (PrpgMessageID)int.Parse(body.Name.Substring("msg_".Length)) };
		body.SetValue(request, aRequest);
		PrpgMessage answer = aServer.Answer(request);
		return (T)typeof(PrpgMessage).GetProperties().First(p => p.PropertyType == typeof(T)).GetValue(answer);
	}

	private static void Result(StandIn.GameAccount aServer, int aStage, int aFloor, bool aClear)
	{
		Ask<S2C_SetStageResult>(aServer, new C2S_SetStageResult { map_id = 1, stage_id = aStage, dungeon_id = aStage, floor_id = aFloor, clear_flg = aClear });
	}

	private static bool IsLocked(StandIn.GameAccount aServer, int aStage)
	{
		return Ask<S2C_GetUserStageData>(aServer, new C2S_GetUserStageData { map_id = 1 }).stage_data_list.Single(d => d.stage_id == aStage).IsStageLock();
	}

	[Fact]
	public void EachAccountsBestFloorIsKeptAndRankedAmongItsFriendsAndARunBackAliveOpensTheNextStage()
	{
		StandIn.GameAccount server = new StandIn.GameAccount("http://127.0.0.1/", Path.Combine(Engine.ResourcesPath, "..", "AssetBundles", "asset_server_info.txt"));
		foreach (string name in new[] { "Alice", "Bob", "Carol" })
		{
			Ask<S2C_CreateChara>(server, new C2S_CreateChara { acc_id = name, user_name = name });
		}
		Func<string, S2C_Login> login = x => Ask<S2C_Login>(server, new C2S_Login { acc_id = x });
		login("Bob");
		Result(server, 2, 5, false);
		login("Carol");
		Result(server, 2, 9, true);

		// Alice (her friend Bob; Carol is not): a death on floor 3, a worse run kept out, floor 3 cleared.
		login("Alice");
		Ask<S2C_AddFriend>(server, new C2S_AddFriend { user_search_type = UserSearchType.USER_SEARCH_TYPE_FRIEND_CODE, friend_code = "2" });
		Result(server, 2, 3, false);
		Assert.Equal(2, AcGameUtility.GetClearedFloor(Ask<S2C_GetUserStarList>(server, new C2S_GetUserStarList { map_id = 1 }).star_data.Single(s => s.stage_id == 2)));
		Result(server, 2, 2, true);
		Result(server, 2, 3, true);
		S2C_GetUserStarList stars = Ask<S2C_GetUserStarList>(server, new C2S_GetUserStarList { map_id = 1 });
		Assert.Equal(3, AcGameUtility.GetClearedFloor(stars.star_data.Single(s => s.stage_id == 2)));
		// The first stage, not played: no floor cleared.
		Assert.True(AcGameUtility.GetClearedFloor(stars.star_data.Single(s => s.stage_id == 1)) <= 0);

		// The stage's ranking: Alice and her friend, by floor; limited from the offset.
		S2C_GetUserRanking ranking = Ask<S2C_GetUserRanking>(server, new C2S_GetUserRanking { map_id = 1, stage_id = 2, dungeon_id = 2, ranking_type = 3, limit = 30 });
		Assert.Equal(2, ranking.stage_id);
		Assert.Equal(new[] { "Bob 1 5", "Alice 2 3" }, ranking.stageRanking.Select(r => r.name + " " + r.rank + " " + r.value));
		ranking = Ask<S2C_GetUserRanking>(server, new C2S_GetUserRanking { map_id = 1, stage_id = 2, dungeon_id = 2, ranking_type = 3, offset = 1, limit = 30 });
		Assert.Equal(new[] { "Alice" }, ranking.stageRanking.Select(r => r.name));
		Assert.Empty(Ask<S2C_GetUserRanking>(server, new C2S_GetUserRanking { map_id = 1, stage_id = 1, dungeon_id = 1, ranking_type = 3, limit = 30 }).stageRanking);

		// The second stage opens when a run of the first comes back alive (not when it ends in death), for that account only.
		Assert.True(IsLocked(server, 2));
		Result(server, 1, 1, false);
		Assert.True(IsLocked(server, 2));
		Result(server, 1, 1, true);
		Assert.False(IsLocked(server, 2));
		login("Bob");
		Assert.True(IsLocked(server, 2));
	}

	/// The stage select taps the item of aStage: it comes to the middle.
	private static void ChooseStageItem(int aStage)
	{
		Play.Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode(), 1000, "stage select");
		Player.Command("click m_buttonStage" + aStage);
		Player.Command("frames 30");
	}

	/// The item of aStage tapped, then the middle one.
	private static void ChooseStage(int aStage)
	{
		ChooseStageItem(aStage);
		Player.Command("click m_buttonStage");
	}

	private static Func<bool> StageInfoOpen()
	{
		return () => UnityEngine.Object.FindObjectOfType<AcStageInfoConfirmPanel>()?.IsOpenComplete == true;
	}

	/// The stage info closed by its no, until the stage select.
	private static void CloseStageInfo()
	{
		Player.Command("click m_buttonStageNo");
		Play.Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode(), 1000, "stage select");
	}

	[Fact]
	public void AFriendsRowInTheStageRankingHeldShowsTheirInfoAndReleasedClosesIt()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			// Bob and Alice, each with the first stage's floor 1, Bob her friend: his row in its ranking (asked as it comes to the middle).
			TownPubTests.BobThenAliceOnTheMap(server, true, true);
			ChooseStageItem(2);
			ChooseStageItem(1);
			Play.Until(() => UnityEngine.Object.FindObjectOfType<AcMapRankingViewItem>() != null, 300, "Bob's row");
			Player.Command("press m_prefabItem(Clone)");
			Play.Until(() => AcMapFriendInfoWindow.Instance.IsOpenComplete(), 300, "Bob's info");
			Func<string, string> shown = x => UnityEngine.Object.FindObjectsOfType<UILabel>().Single(l => l.name == x && l.transform.parent.GetComponent<AcFriendInfo>() != null).text;
			Assert.Equal("Bob", shown("m_labelName"));
			Assert.NotEmpty(shown("m_labelJob"));
			Assert.NotEmpty(shown("m_labelLastLoginTime"));
			Player.Command("release");
			Play.Until(() => !AcMapFriendInfoWindow.Instance.IsOpen(), 300, "Bob's info closed");
		}
	}

	[Fact]
	public void StagesAreChosenByTheirItemsTheLockedOneRefusedTheSecondOpenedByTheFirstsClearAndItsFloorSelectOffersTheClearedFloorsAndTheNext()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			// A new account, its tutorial run given up: the login's stage (the second, locked) has the first in the middle.
			Play.NewAccountOnTheMap(server, "Alice");
			Play.Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode(), 1000, "stage select");
			Player.Command("frames 30");
			Player.Command("click m_buttonStage");
			Play.Until(StageInfoOpen(), 300, "first stage's info");
			Assert.Equal(1, AcMapDataProxy.StageId);
			CloseStageInfo();

			// The second stage, locked, is refused.
			ChooseStage(2);
			Player.Command("frames 100");
			Assert.True(Singleton<AcMapController>.Instance.IsStageSelectMode());
			Assert.False(StageInfoOpen()());
			Assert.Equal(1, AcMapDataProxy.StageId);

			// The first stage chosen and played to its exit (the tutorial's floor), escaped: the second opens.
			ChooseStage(1);
			Play.Until(StageInfoOpen(), 300, "first stage's info");
			Player.Command("click m_buttonStageYes");
			Play.Until(() => Application.loadedLevelName == "Dungeon", 1000, "first stage's dungeon");
			Player.Command("frames 600");
			foreach (string command in new[] { "click m_buttonClose", "frames 100", "drag 2,4 2,5 1,5 0,5 0,6 1,6 2,6 3,6", "frames 300", "drag 2,6 2,5 3,4 4,4 5,4", "frames 300" })
			{
				Player.Command(command);
			}
			Play.Until(Play.Shown("m_btnEscape"), 600, "first stage's floor cleared");
			Play.EscapedToTheMap();
			// Back on the first stage's entry (its floor select stays closed: its step is above its floors).
			Play.Until(StageInfoOpen(), 1000, "first stage's info again");
			CloseStageInfo();
			// That floor cleared the story's quest: the elder waits at the first stage (until he has spoken, each return to the
			// Map comes back to his stage); a tap on his place plays his message, and he speaks when the hero comes to it from another stage.
			string[] elder = { AcGameUtility.ConvertText("TX_MSG_0003_01").Replace("#hero", "Alice"), AcGameUtility.ConvertText("TX_MSG_0003_02") };
			Vector3 place = Singleton<AcMapController>.Instance.Camera.GetComponent<Camera>().WorldToScreenPoint(UnityEngine.Object.FindObjectOfType<AcMapNpc>().transform.position);
			Player.Command("tap " + Mathf.RoundToInt(place.x) + "," + Mathf.RoundToInt(place.y));
			Assert.Equal(elder, Play.MapMessagesTappedThrough(300));
			ChooseStageItem(2);
			ChooseStageItem(1);
			Assert.Equal(elder, Play.MapMessagesTappedThrough(300));

			// The second stage chosen and started: never played, it starts at its first floor, free (no floor select yet).
			int stamina = Play.ServerUser().stamina;
			ChooseStage(2);
			Play.Until(StageInfoOpen(), 300, "second stage's info");
			Assert.Equal(2, AcMapDataProxy.StageId);
			Player.Command("click m_buttonStageYes");
			Play.Until(() => Application.loadedLevelName == "Dungeon", 1000, "second stage's dungeon");
			Assert.Equal(stamina, Play.ServerUser().stamina);
			Assert.Equal(stamina, AcMapDataProxy.Stamina);
			Play.Until(() => AcDgGameController.Instance != null && AcDgGameController.Instance.IsReady(), 1000, "second stage's floor");
			Assert.Equal(2, DataHolderNew.Instance.MapData.StageId);
			Assert.Equal(1, AcDgFloorNoManager.GetCurrentFloorNo());
			Player.Command("frames 100");
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnEscape"), 600, "second stage's floor cleared");
			Play.EscapedToTheResult();
			Player.Command("click m_btnClose");
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");

			// Its floor select: the cleared floor and the next.
			Func<int[]> floors = () => UnityEngine.Object.FindObjectsOfType<AcMapFloorSelectMenuItem>().Where(x => x.gameObject.activeInHierarchy).Select(x => x.Floor).OrderBy(x => x).ToArray();
			Play.Until(() => floors().Length > 0, 1000, "floor select");
			Assert.Equal(new[] { 1, 2 }, floors());
			// Back to the stage select, the first stage centred, then the second: its ranking has the account's best floor.
			Player.Command("click m_buttonBottomBack");
			ChooseStageItem(1);
			ChooseStageItem(2);
			Player.Command("frames 60");
			Assert.Equal(1, UnityEngine.Object.FindObjectOfType<AcMapRankingViewBestItem>().BestFloor);
			Player.Command("click m_buttonStage");
			Play.Until(() => floors().Length > 0, 1000, "floor select again");
			Player.Command("frames 30");
			int item = Engine.AllObjects().Where(x => x.name == "m_button" && x.activeInHierarchy).ToList().FindIndex(x => x.GetComponentInParent<AcMapFloorSelectMenuItem>()?.Floor == 2);
			Player.Command("click m_button#" + item);
			Play.Until(StageInfoOpen(), 300, "floor 2's info");
			// Picked from the floor select, its stamina is taken (the server's and the map's alike).
			stamina = Play.ServerUser().stamina;
			int cost = int.Parse(GameObject.Find("m_labelCostParam").GetComponent<UILabel>().text);
			Player.Command("click m_buttonStageYes");
			Play.Until(() => Application.loadedLevelName == "Dungeon" && AcDgGameController.Instance != null && AcDgGameController.Instance.IsReady()
				&& AcDgFloorNoManager.GetCurrentFloorNo() == 2 && AcDgInfoManager.GetCurrentDungeonFloorInfo() != null, 1000, "second stage's floor 2");
			Assert.True(cost > 0);
			Assert.Equal(stamina - cost, Play.ServerUser().stamina);
			Assert.Equal(stamina - cost, AcMapDataProxy.Stamina);
		}
	}
}
