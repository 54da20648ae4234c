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

	/// The events facility opened from the town's bottom menu, its running event's info shown (the list's item tapped:
	/// the floor select's items that a dungeon's return left hidden have the same name).
	private static void OpenEventInfo()
	{
		Play.Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode(), 1000, "stage select");
		Player.Command("click m_buttonEvent");
		Play.Until(Play.Shown("ShopActionSelectItem000"), 300, "event list");
		Player.Command("frames 30");
		int item = Engine.AllObjects().Where(x => x.name == "m_button" && x.activeInHierarchy).ToList().FindIndex(x => x.transform.parent.name == "ShopActionSelectItem000");
		Player.Command("click m_button#" + item);
		Play.Until(() => UnityEngine.Object.FindObjectOfType<AcStageInfoEventInfoPanel>()?.IsOpenComplete() == true, 300, "event info");
		Player.Command("frames 30");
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
			OpenEventInfo();
			Player.Command("click m_buttonEnter");
			Play.Until(Play.Shown("m_buttonYes"), 300, "event confirm");
			Player.Command("frames 30");
			Player.Command("click m_buttonYes");
			Play.Until(() => GameObject.Find("m_labelMessage")?.GetComponent<UILabel>().text == "TX_MAP_EVENT_CONTINUE_TEXT", 300, "continue question");
			Player.Command("frames 30");
			Player.Command("click m_buttonNo");
			Play.Until(() => UnityEngine.Object.FindObjectOfType<AcStageInfoConfirmPanel>()?.IsOpenComplete == true, 300, "confirm");
			Player.Command("click m_buttonStageYes");

			// Its first floor built, left by the step onto the exit; on to the second, built, left, and the run escaped.
			HerosTurnOnFloor(1);
			Assert.True(AcDgInfoManager.IsEventDungeon());
			Assert.Single(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.EXIT_DOOR));
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnForward"), 600, "first floor cleared");
			Player.Command("click m_btnForward");
			HerosTurnOnFloor(2);
			Assert.Single(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.EXIT_DOOR));
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnEscape"), 600, "second floor cleared");
			Player.Command("click m_btnEscape");
			Play.Until(Play.Shown("m_buttonYes"), 100, "escape question");
			Player.Command("frames 60");
			Player.Command("click m_buttonYes");
			Play.Until(Play.Shown("m_btnClose"), 600, "result screen");
			Player.Command("click m_btnClose");
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");

			// Back from the dungeon's floor select to the stage select, the event's info: its own row, then its ranking's.
			Play.Until(() => UnityEngine.Object.FindObjectOfType<AcMapManager>().IsLevelSelectMode(), 1000, "floor select");
			Player.Command("click m_buttonBottomBack");
			OpenEventInfo();
			// The info panel's own row and the ranking's lists (own, world, friends): Alice first with floor 2, no list empty.
			AcStageInfoEventRankingItem[] rows = UnityEngine.Object.FindObjectsOfType<AcStageInfoEventRankingItem>();
			Assert.Equal(4, rows.Length);
			Assert.All(rows, x => Assert.Equal(("Alice", 1, 2), (x.Info.user_info.name, x.Info.rank, x.Info.score)));
			Player.Command("click m_buttonRanking");
			Play.Until(() => GameObject.Find("m_labelNotice")?.GetComponent<UILabel>().text == "TX_MAP_EVENT_RANKING_RUN", 300, "ranking");
			Assert.Null(GameObject.Find("m_labelNoEntry"));
			Assert.Null(GameObject.Find("m_labelEmptyWorld"));
			Assert.Null(GameObject.Find("m_labelEmptyFriend"));
		}
	}
}
