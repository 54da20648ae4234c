using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Protocol;
using UnityEngine;
using Xunit;

// The event dungeon: from the Map's events facility, its floors built and left, its result sent (C2S_SET_STAGE_RESULT with
// the event), back on the Map its ranking (C2S_GET_EVENT_RANKING(_LIST)) shows the account's best floor; the server keeps
// each account's best floor in the event and ranks the accounts by it.
[Collection("Engine")]
public class EventDungeonTests : IDisposable
{
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	/// The ranking rows shown (name rank floor), after a few frames.
	private static string ShownRows()
	{
		Player.Command("frames 10");
		return string.Join(", ", UnityEngine.Object.FindObjectsOfType<AcStageInfoEventRankingItem>().Where(x => x.gameObject.activeInHierarchy)
			.Select(x => x.Info.user_info.name + " " + x.Info.rank + " " + x.Info.score));
	}

	/// The hero's first turn on floor aFloor.
	private static void HerosTurnOnFloor(int aFloor)
	{
		Play.Until(() =>
		{
			AcDgGameController controller = AcDgGameController.Instance;
			return controller != null && AcDgFloorNoManager.GetCurrentFloorNo() == aFloor && AcDgInfoManager.GetCurrentDungeonFloorInfo() != null
				&& controller.IsReady() && controller.IsActionTurnHero() && controller.IsProcessState(EDgProcessState.PROCESSING);
		}, 1000, "the hero's turn on floor " + aFloor);
	}

	[Fact]
	public void EventRunFromTheEventsFacilityBuildsItsFloorsSendsItsFloorAndItsRankingShowsTheAccount()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			int stamina = Play.ServerUser().stamina;
			Play.OpenEventInfo();
			Assert.Equal("1", GameObject.Find("m_labelStaminaCost").GetComponent<UILabel>().text);
			Player.Command("click m_buttonEnter");
			Play.Until(Play.Shown("m_buttonYes"), 300, "event confirm");
			Player.Command("frames 30");
			Player.Command("click m_buttonYes");
			Play.Until(() => UnityEngine.Object.FindObjectOfType<AcStageInfoConfirmPanel>()?.IsOpenComplete == true, 300, "confirm");
			Player.Command("click m_buttonStageYes");

			// Its first floor built, left by the step onto the exit; on to the second, built, left, and the run escaped.
			HerosTurnOnFloor(1);
			Assert.True(AcDgInfoManager.IsEventDungeon());
			Assert.Equal(1, DataHolderNew.Instance.MapData.EventId);
			Assert.Equal(stamina - 1, Play.ServerUser().stamina);
			Assert.Single(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.EXIT_DOOR));
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnForward"), 600, "first floor cleared");
			Player.Command("click m_btnForward");
			HerosTurnOnFloor(2);
			Assert.Single(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.EXIT_DOOR));
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnEscape"), 600, "second floor cleared");
			Play.EscapedToTheResult();
			Player.Command("click m_btnClose");
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");

			// Back from the first stage's entry (a stage with no floor cleared opens it at once) to the stage select, the event's info:
			// its own row, then its ranking's.
			Play.Until(() => UnityEngine.Object.FindObjectOfType<AcStageInfoConfirmPanel>()?.IsOpenComplete == true, 1000, "stage info");
			Player.Command("click m_buttonStageNo");
			Play.OpenEventInfo();
			// The info panel's own row and, the info closed, the ranking's lists (own, world, friends): Alice first with floor 2.
			Assert.Matches("^Alice 1 2(, Alice 1 2)*$", ShownRows());
			Player.Command("click m_buttonRanking");
			Play.Until(() => Play.Shown("m_labelNotice")() && !Play.Shown("m_buttonEnter")(), 300, "ranking");
			Assert.Matches("^Alice 1 2(, Alice 1 2){2}$", ShownRows());
			Assert.Null(GameObject.Find("m_labelNoEntry"));
			Assert.Null(GameObject.Find("m_labelEmptyWorld"));
			Assert.Null(GameObject.Find("m_labelEmptyFriend"));
		}
	}

	/// The logged-in account's stage result of the event (1) reaching aFloor, as the dungeon sends it.
	private static void EventResult(int aFloor)
	{
		bool done = false;
		AcNetworkManager.DgNetworkCallbackSetStageResult callback = (aHeader, aData) => { done = true; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackSetStageResult(callback);
		AcNetworkManager.RequestNetworkSetStageResult(DataHolderNew.Instance.UserData.UserId, 1, 2, 2, aFloor, false, 1, new ScoreDetail(), new HandlingLog(), new PlayLog(), 0, 0, aFloor,
			new List<ItemInfo>(), new List<ItemInfo>(), new List<ItemInfo>(), new List<ItemInfo>(), new List<MonsterAttackData>(), new FailedData(), new List<CoffinGetData>(), new List<SpellData>(),
			0, 0, 0, new DungeonDailyMissionRecord());
		Play.Until(() => done, 300, "stage result");
		AcNetworkManager.UnregistNetworkCallbackSetStageResult(callback);
	}

	/// The logged-in account's rank and best floor in the event.
	private static (int, int) OwnRank()
	{
		RankingInfo own = null;
		AcNetworkManager.DgNetworkCallbackGetEventRanking callback = (aHeader, aData) => { own = aData.ranking_info; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackGetEventRanking(callback);
		AcNetworkManager.RequestNetworkGetEventRanking(1);
		Play.Until(() => own != null, 300, "own rank");
		AcNetworkManager.UnregistNetworkCallbackGetEventRanking(callback);
		return (own.rank, own.score);
	}

	/// The event's ranking list (aAll: the world's, else the account's and its friends') from aOffset, up to aLimit: the count, the rows (name rank floor).
	private static (int, string) RankingList(bool aAll, int aOffset = 0, int aLimit = 20)
	{
		S2C_GetEventRankingList list = null;
		AcNetworkManager.DgNetworkCallbackGetEventRankingList callback = (aHeader, aData) => { list = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackGetEventRankingList(callback);
		AcNetworkManager.RequestNetworkGetEventRankingList(1, aAll, aOffset, aLimit);
		Play.Until(() => list != null, 300, "ranking list");
		AcNetworkManager.UnregistNetworkCallbackGetEventRankingList(callback);
		return (list.ranking_info_count, string.Join(", ", list.ranking_info_list.Select(x => x.user_info.name + " " + x.rank + " " + x.score)));
	}

	[Fact]
	public void EventBestFloorIsKeptForEachAccountNotLoweredByAWorseRunAndTheWorldRanksTheAccountsByIt()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			// Bob reaches floor 3 of the event; then Alice, not his friend, floor 2.
			Play.NewAccountIntoTheTutorialDungeon("Bob", "bob");
			EventResult(3);
			Play.NewInstall(server);
			Play.NewAccountOnTheMap(server, "Alice");
			Assert.Equal((0, 0), OwnRank());
			EventResult(2);
			Assert.Equal((2, 2), OwnRank());
			Assert.Equal((2, "Bob 1 3, Alice 2 2"), RankingList(true));
			Assert.Equal((1, "Alice 2 2"), RankingList(false));
			Assert.Equal((2, "Alice 2 2"), RankingList(true, 1, 1));

			// A worse run keeps her floor; a better one puts her first.
			EventResult(1);
			Assert.Equal((2, 2), OwnRank());
			EventResult(4);
			Assert.Equal((2, "Alice 1 4, Bob 2 3"), RankingList(true));
		}
	}
}
