using System.Collections.Generic;
using System.Linq;
using Protocol;
using UnityEngine;
using Xunit;

// The map's walk: the hero follows the node links of the map, and a locked stage's node is a wall
// until the sequence unlocks it (AcMapManager.SequenceStageUnlock clears StarNode.wall).
// A pot on the map broken (C2S_DESTROY_POT): the server counts it and gives its reward, the status bar shows it.
// The events facility: an event's info, its ranking (C2S_GET_EVENT_RANKING(_LIST)), its dungeon started.
// Another account's hero on the map (C2S_GetAcquaintanceList) taken as a friend; the windows the Map opens (friend info,
// friend limit, account link); the bag (equip, discard).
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

	/// A pot on the map tapped, until it is gone.
	private static void BreakPot()
	{
		Play.Until(() => Application.loadedLevelName == "Map" && Singleton<AcMapController>.Instance.IsStageSelectMode() && GameObject.Find("tw_vase01(Clone)") != null, 1000, "pot");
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
	public void PotsRunOutAfterTheDaysCountWhichIsAskedAgainOnlyAtTheDaysReset()
	{
		// TownPot level 1: 3 pots a day, all on the Map in one stay; none more at the next start.
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			int asked = 0;
			AcNetworkManager.DgNetworkCallbackGetDestroyPotCount callback = (aHeader, aData) => { asked++; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackGetDestroyPotCount(callback);
			try
			{
				BreakPot();
				BreakPot();
				BreakPot();
				Player.Command("frames 200");
				Assert.Null(GameObject.Find("tw_vase01(Clone)"));
				Assert.Equal(0, asked);
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackGetDestroyPotCount(callback);
			}
			// The count is asked again at the day's reset (All's TW_POD_RESET_TIME o'clock), within a day.
			Assert.InRange(AcMapDataProxy.RestResetVaseCountTime, 1, 24 * 60 * 60);

			Play.NextStartTapped(server);
			Play.Until(() => Application.loadedLevelName == "Map" && Singleton<AcMapController>.Instance.IsStageSelectMode() && AcMapDataProxy.RestResetVaseCountTime > 0, 1000, "Map");
			Player.Command("frames 200");
			Assert.Null(GameObject.Find("tw_vase01(Clone)"));
			Assert.Equal(3, Play.ServerUser().destroy_pot_count);
		}
	}

	/// The one item window row whose item is aItemId, its select button clicked.
	private static void SelectRow(uint aItemId)
	{
		int row = Engine.AllObjects().Where(x => x.name == "m_btnSelect" && x.activeInHierarchy).ToList().FindIndex(x => x.transform.parent.GetComponent<AcItemRecord>().IsEqualItemId(aItemId));
		Player.Command("click m_btnSelect#" + row);
	}

	/// The bag from the Map's bottom menu, until its rows are there.
	private static void OpenBag()
	{
		Play.Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode(), 1000, "stage select");
		Player.Command("frames 60");
		Player.Command("click m_buttonBag");
		Play.Until(() => Singleton<AcItemWindowDefault>.Instance.IsOpenComplete() && Play.Shown("m_btnSelect")(), 300, "bag");
	}

	private static void CloseBag()
	{
		Player.Command("click m_btnClose");
		Play.Until(() => !Singleton<AcItemWindowDefault>.Instance.IsOpen(), 300, "bag closed");
	}

	[Fact]
	public void AnotherAccountsHeroIsMadeAFriendAndABoughtSwordIsEquippedAndDiscardedFromTheBag()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			TownPubTests.BobThenAliceOnTheMap(server, false);
			// Bob's hero stands on the map; tapped, his greeting, then the friend request.
			Play.Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode() && Play.Shown("m_prefabMatchingHero(Clone)")(), 600, "Bob's hero");
			Assert.Contains(Engine.AllObjects(), x => x.name == "m_labelName" && x.activeInHierarchy && x.GetComponent<UILabel>().text == "Bob");
			Player.Command("click m_prefabMatchingHero(Clone)");
			Play.Until(() => AcMessageWindow.Instance.IsOpenComplete(), 300, "greeting");
			Play.Until(() => { Player.Command("click AcMessageWindow"); return GameObject.Find("m_labelTitle")?.GetComponent<UILabel>().text == "Bob"; }, 300, "friend request");
			Player.Command("frames 30");
			Player.Command("click m_buttonYes");
			Play.Until(() => Singleton<AcMapFriendManager>.Instance.FriendCount == 1, 300, "Bob added");
			Play.Until(() => { Player.Command("click AcMessageWindow"); return !AcMatchingHero.IsProcessing; }, 300, "hero gone");
			Assert.Null(GameObject.Find("m_prefabMatchingHero(Clone)"));
			Assert.Equal(1, TownPubTests.ServerFriendCount());

			// Bob's info and the friend windows that the Map opens.
			AcMapFriendInfoWindow.Instance.Open(1L);
			Play.Until(() => AcMapFriendInfoWindow.Instance.IsOpenComplete(), 300, "Bob's info");
			Assert.Contains(Object.FindObjectsOfType<UILabel>(), x => x.name == "m_labelName" && x.text == "Bob" && x.transform.parent.GetComponent<AcFriendInfo>() != null);
			AcMapFriendInfoWindow.Instance.Close(1L);
			bool closed = false;
			AcMapFriendMaxWindow.Instance.WindowOpen("title", "text", () => closed = true);
			Play.Until(() => AcMapFriendMaxWindow.Instance.IsOpenComplete(), 300, "friend max");
			Player.Command("click m_buttonYes");
			Play.Until(() => closed, 300, "friend max closed");
			Play.Until(() => !AcMapFriendInfoWindow.Instance.IsOpen(), 300, "Bob's info closed");
			// An unknown user's lookup fails, its answer without user info: the window stays closed, and a later open asks again.
			int answers = 0;
			AcNetworkManager.DgNetworkCallbackGetUserSimpleData answered = (aHeader, aData) => { answers++; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackGetUserSimpleData(answered);
			AcMapFriendInfoWindow.Instance.Open(999L);
			Play.Until(() => answers == 1, 300, "the unknown user's answer");
			AcMapFriendInfoWindow.Instance.Open(999L);
			Play.Until(() => answers == 2, 300, "the unknown user asked again");
			AcNetworkManager.UnregistNetworkCallbackGetUserSimpleData(answered);
			Player.Command("frames 30");
			Assert.False(AcMapFriendInfoWindow.Instance.IsOpen());
			bool declined = false;
			AcMappingToAccountWindow.Instance.Open(() => declined = true);
			Play.Until(() => AcMappingToAccountWindow.Instance.IsOpenComplete(), 300, "account link");
			Player.Command("click m_buttonNo");
			Play.Until(() => declined, 300, "account link declined");

			// The sword (Item 101) for all of Alice's gold.
			Play.OpenFacility("Item", 0);
			Play.Until(Play.Shown("m_buttonExec"), 100, "list");
			Player.Command("frames 30");
			Player.Command("click m_buttonExec#0");
			Play.Until(Play.Shown("m_buttonYes"), 100, "buy dialog");
			Player.Command("frames 10");
			Player.Command("click m_buttonYes");
			Play.Until(() => AcMapDataProxy.UserTotalGold == 0, 300, "sword bought");
			Player.Command("click m_buttonBottomBack");
			Player.Command("frames 30");
			Player.Command("click m_buttonBottomBack");

			// The bag: the sword equipped, the server told when the bag closes; then discarded (unequipped with it).
			OpenBag();
			SelectRow(101);
			CloseBag();
			Assert.True(Play.ServerUser().bag_item_list.Single(x => x.item_id == 101).is_equip);
			OpenBag();
			Player.Command("click m_btnTrush");
			SelectRow(101);
			Play.Until(Play.Titled("TX_ITEM_DISCARD_TITLE"), 100, "discard?");
			Player.Command("frames 30");
			Player.Command("click m_buttonYes");
			Player.Command("frames 30");
			Player.Command("click m_btnClose");
			CloseBag();
			Assert.Empty(Play.ServerUser().bag_item_list);
			Assert.Null(DataHolderNew.Instance.ItemInventory.GetEquipWeapon());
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
