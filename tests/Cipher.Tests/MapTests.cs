using System.Collections.Generic;
using Protocol;
using UnityEngine;
using Xunit;

// The map's walk: the hero follows the node links of the map, and a locked stage's node is a wall
// until the sequence unlocks it (AcMapManager.SequenceStageUnlock clears StarNode.wall).
// A stage started from the stage select: the server takes its stamina (C2S_CheckStartStage), the Dungeon loads.
// A pot on the map broken (C2S_DESTROY_POT): the server counts it and gives its reward, the status bar shows it.
// The events facility: an event's info, its ranking (C2S_GET_EVENT_RANKING(_LIST)), its dungeon started.
[Collection("Engine")]
public class MapTests
{
	private static AStarLinkListNode Node(Transform aParent, string aName, float aX, float aZ, bool aWall = false)
	{
		GameObject go = new GameObject(aName);
		go.transform.parent = aParent;
		go.transform.position = new Vector3(aX, 0, aZ);
		AStarLinkListNode node = go.AddComponent<AStarLinkListNode>();
		node.wall = aWall;
		return node;
	}

	private static void Link(AStarLinkListNode aA, AStarLinkListNode aB)
	{
		aA.Links.Add(aB);
		aB.Links.Add(aA);
	}

	[Fact]
	public void LockedStageBlocksTheWalkUntilUnlocked()
	{
		// home - locked - stage2 is the only way on; the hero may walk to the locked stage itself.
		AStarLinkList astar = new GameObject("Map").AddComponent<AStarLinkList>();
		AStarLinkListNode home = Node(astar.transform, "Home", 0, 0);
		AStarLinkListNode locked = Node(astar.transform, "Stage1", 10, 0, true);
		AStarLinkListNode stage2 = Node(astar.transform, "Stage2", 20, 0);
		Link(home, locked);
		Link(locked, stage2);

		Assert.Null(astar.FindPath(home, stage2));
		Assert.Equal(new[] { locked }, astar.FindPath(home, locked));

		locked.wall = false;
		Assert.Equal(new[] { locked, stage2 }, astar.FindPath(home, stage2));
		Object.Destroy(astar.gameObject);
	}

	[Fact]
	public void WalkTakesTheShorterWayAroundAWall()
	{
		// Two ways from A to D: over B (short, but B is a wall) or over C (long).
		AStarLinkList astar = new GameObject("Map").AddComponent<AStarLinkList>();
		AStarLinkListNode a = Node(astar.transform, "A", 0, 0);
		AStarLinkListNode b = Node(astar.transform, "B", 5, 0, true);
		AStarLinkListNode c = Node(astar.transform, "C", 5, 20);
		AStarLinkListNode d = Node(astar.transform, "D", 10, 0);
		Link(a, b); Link(b, d); Link(a, c); Link(c, d);

		Assert.Equal(new[] { c, d }, astar.FindPath(a, d));
		b.wall = false;
		Assert.Equal(new[] { b, d }, astar.FindPath(a, d));
		Object.Destroy(astar.gameObject);
	}

	/// On the Map: the stage in the middle of the stage select tapped, its first floor picked, the stage info window's confirm shown.
	private static void OpenStageInfo()
	{
		Play.Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode(), 1000, "stage select");
		Player.Command("click m_buttonStage");
		Play.Until(Play.Shown("m_button"), 300, "floor select");
		Player.Command("click m_button");
		Play.Until(() => Object.FindObjectOfType<AcStageInfoConfirmPanel>()?.IsOpenComplete == true, 300, "stage info");
	}

	[Fact]
	public void StageStartedFromTheMapTakesTheServersStaminaAndLoadsTheDungeon()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			int stamina = Play.ServerUser().stamina;
			OpenStageInfo();
			int stageId = AcMapDataProxy.StageId;
			int cost = int.Parse(GameObject.Find("m_labelCostParam").GetComponent<UILabel>().text);
			Player.Command("click m_buttonStageYes");
			Play.Until(() => Application.loadedLevelName == "Dungeon", 1000, "Dungeon");

			Assert.Equal(stageId, SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId);
			Assert.Equal(stamina - cost, Play.ServerUser().stamina);
			Assert.Equal(stamina - cost, AcMapDataProxy.Stamina);
		}
	}

	/// A pot on the map tapped, until it is gone.
	private static void BreakPot()
	{
		Play.Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode() && GameObject.Find("tw_vase01(Clone)") != null, 1000, "pot");
		Player.Command("frames 10");
		GameObject pot = GameObject.Find("tw_vase01(Clone)");
		Player.Command("click tw_vase01(Clone)");
		Play.Until(() => pot == null, 1000, "pot broken");
	}

	[Fact]
	public void PotBrokenOnTheMapIsCountedAndRewardedByTheServer()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			UserInfo before = Play.ServerUser();
			BreakPot();
			UserInfo after = Play.ServerUser();

			Assert.Equal(before.destroy_pot_count + 1, after.destroy_pot_count);
			Assert.True(after.gold + after.gem + after.stamina >= before.gold + before.gem + before.stamina);
			Assert.Equal(after.gold, AcMapDataProxy.UserTotalGold);
			Assert.Equal(after.gem, AcMapDataProxy.UserTotalGem);
			Assert.Equal(after.stamina, AcMapDataProxy.Stamina);
		}
	}

	[Fact]
	public void PotsRunOutAfterTheDaysCount()
	{
		// TownPot level 1: 3 pots a day; the map has 2 places, the third pot comes when one is broken.
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			BreakPot();
			BreakPot();
			BreakPot();
			Player.Command("frames 200");

			Assert.Null(GameObject.Find("tw_vase01(Clone)"));
			Assert.Equal(3, Play.ServerUser().destroy_pot_count);
		}
	}

	[Fact]
	public void EventRankingOfAnAccountThatHasNotPlayedItShowsNoEntry()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Play.OpenEventInfo();
			Player.Command("click m_buttonRanking");
			// Its own rank: none yet; the world's and the friends' lists (GET_EVENT_RANKING_LIST) are empty.
			Play.Until(() => Play.Shown("m_labelEmptyWorld")() && Play.Shown("m_labelEmptyFriend")(), 300, "ranking lists");
			Assert.Equal(AcGameUtility.ConvertText("TX_MAP_EVENT_NOENTRY"), GameObject.Find("m_labelNoEntry").GetComponent<UILabel>().text);
		}
	}
}
