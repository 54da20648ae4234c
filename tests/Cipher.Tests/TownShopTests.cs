using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using UnityEngine;
using Xunit;

// The town's facilities from the Map (each bottom menu button opens its facility's menu), the shop,
// the blacksmith, the gacha and the purchase menu, against the server stand-in's account.
[Collection("Engine")]
public class TownShopTests
{
	/// A new account on the Map with the town open, in stage select.
	private static StandIn.GameServer InTown()
	{
		StandIn.GameServer server = Play.StartServer();
		Play.NewAccountOnTheMap(server, "Alice");
		Play.Until(() => Singleton<AcMapManager>.Instance.IsStageSelectMode(), 1000, "stage select");
		Player.Command("frames 30");
		return server;
	}

	private static void Buy(int aItem)
	{
		Play.Until(Play.Shown("m_buttonExec"), 100, "list");
		Player.Command("frames 30");
		Player.Command("click m_buttonExec#" + aItem);
		Play.Until(Play.Shown("m_buttonYes"), 100, "buy dialog");
		Player.Command("frames 10");
		Player.Command("click m_buttonYes");
		Player.Command("frames 60");
	}

	/// Back from a list to the shop's actions and its aAction-th taken, until its list shows.
	private static void BackTo(int aAction)
	{
		Player.Command("click m_buttonBottomBack");
		Player.Command("frames 30");
		Player.Command("click m_button#" + aAction);
		Play.Until(Play.Shown("m_buttonExec"), 100, "list");
		Player.Command("frames 30");
	}

	[Fact]
	public void EachFacilityOpensItsActionSelectFromTheMap()
	{
		using (StandIn.GameServer server = InTown())
		{
			// The daily missions' and the events' menus are tabbed lists (empty: no missions, no events).
			foreach (string facility in new[] { "Item", "Blacksmith", "Gacha", "Rebirth", "Menu", "Mission", "Event", "Friend" })
			{
				string menu = facility == "Mission" || facility == "Event" ? "m_buttonTabs1" : "ShopActionSelectItem000";
				Player.Command("click m_button" + facility);
				Play.Until(Play.Shown(menu), 300, facility + " action select");
				if (facility == "Friend") break; // the pub opens with a window over its menu
				Player.Command("frames 30");
				Player.Command("click m_buttonBottomBack");
				Play.Until(() => !Play.Shown(menu)() && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 300, facility + " closed");
			}
		}
	}

	[Fact]
	public void ShopSellsAnItemIntoTheBagForItsPrice()
	{
		using (StandIn.GameServer server = InTown())
		{
			// The copper sword (Item 101) for 100 gold, all a new account has.
			Play.OpenFacility("Item", 0);
			Buy(0);
			UserInfo user = Play.ServerUser();
			Assert.Equal(101, user.bag_item_list.Single().item_id);
			Assert.Equal(0, user.gold + user.gold_art);
			Assert.Equal(0, AcMapDataProxy.UserTotalGold);
		}
	}

	[Fact]
	public void ShopBuysBackTheSelectedItemsForTheirPrice()
	{
		using (StandIn.GameServer server = InTown())
		{
			Play.OpenFacility("Item", 0);
			Buy(0);
			BackTo(1);
			Player.Command("click m_buttonExec#0");
			Player.Command("click m_buttonSell");
			Play.Until(Play.Shown("m_buttonYes"), 100, "sell dialog");
			Player.Command("frames 10");
			Player.Command("click m_buttonYes");
			Player.Command("frames 60");
			UserInfo user = Play.ServerUser();
			Assert.Empty(user.bag_item_list);
			Assert.Equal(10, user.gold + user.gold_art);
			Assert.Equal(10, AcMapDataProxy.UserTotalGold);
		}
	}

	/// The status bar's aMoney buy button, the purchase menu's first offer taken and confirmed.
	private static void Purchase(string aMoney)
	{
		Player.Command("click m_buttonBuy" + aMoney);
		Play.Until(Play.Shown("m_buttonBuy"), 100, aMoney + " offers");
		BuyTheFirstOffer();
	}

	/// The purchase menu's first offer bought, until its result.
	private static void BuyTheFirstOffer()
	{
		Player.Command("frames 30");
		Player.Command("click m_buttonBuy#0");
		Play.Until(Play.Shown("m_buttonYes"), 100, "confirm");
		Player.Command("frames 10");
		Player.Command("click m_buttonYes");
		Play.Until(Play.Shown("m_buttonYesOnly"), 300, "purchase result");
	}

	[Fact]
	public void GoldIsBoughtWithGems()
	{
		using (StandIn.GameServer server = InTown())
		{
			// Shop master: 1000 gold for 10 gems (a new account's 100 gold and 10 gems).
			Purchase("Gold");
			UserInfo user = Play.ServerUser();
			Assert.Equal(1100, user.gold + user.gold_art);
			Assert.Equal(0, user.gem + user.gem_art);
			Assert.Equal(1100, AcMapDataProxy.UserTotalGold);
		}
	}

	[Fact]
	public void StaminaIsBoughtWithGems()
	{
		using (StandIn.GameServer server = InTown())
		{
			int stamina = Play.ServerUser().stamina;
			// Shop master: 50 stamina for 10 gems.
			Purchase("Stamina");
			UserInfo user = Play.ServerUser();
			Assert.Equal(stamina + 50, user.stamina);
			Assert.Equal(0, user.gem + user.gem_art);
		}
	}

	[Fact]
	public void GemsAreNotBoughtWhileTheBillingAnswersUnpaid()
	{
		using (StandIn.GameServer server = InTown())
		{
			Purchase("Gem");
			Assert.Equal(AcGameUtility.ConvertText("TX_SHOP_CANCEL_TITLE"), GameObject.Find("m_labelTitle").GetComponent<UILabel>().text);
			UserInfo user = Play.ServerUser();
			Assert.Equal(10, user.gem + user.gem_art);
			Assert.Equal(10, AcMapDataProxy.UserTotalGem);
		}
	}

	[Fact]
	public void ShopMakesTheBagBiggerForGems()
	{
		using (StandIn.GameServer server = InTown())
		{
			// All master: level 1 to 2 for HERO_BAG_UPGRADE01 (1) gem, HERO_BAG_ITEMS02 (8) items.
			Play.OpenFacility("Item", 3);
			Play.Until(Play.Shown("m_buttonBagYes"), 100, "bag dialog");
			Player.Command("click m_buttonBagYes");
			Play.Until(Play.Shown("m_buttonBagClose"), 300, "bag result");
			UserInfo user = Play.ServerUser();
			Assert.Equal(2, user.bag_level);
			Assert.Equal(8, user.bag_max_size);
			Assert.Equal(9, user.gem + user.gem_art);
			Assert.Equal(8, AcMapDataProxy.BagSize);
		}
	}

	[Fact]
	public void CloakTakesItemsFromTheBagIntoTheWarehouse()
	{
		using (StandIn.GameServer server = InTown())
		{
			Play.OpenFacility("Item", 0);
			Buy(1);
			BackTo(2);
			Player.Command("click m_buttonExec#0");
			Player.Command("click m_buttonTrans");
			Play.Until(() => AcMapDataProxy.ItemCountInWarehouse == 1, 300, "deposited");
			Assert.Empty(Play.ServerUser().bag_item_list);
			Assert.Equal(0, AcMapDataProxy.ItemCountInBag);
		}
	}

	[Fact]
	public void CloakMakesTheWarehouseBiggerForGems()
	{
		using (StandIn.GameServer server = InTown())
		{
			// All master: WAREHOUSE_DEFAULT (20) items, WAREHOUSE_EXTEND_COUNT (10) more for WAREHOUSE_EXTEND_COST (10) gems.
			Play.OpenFacility("Item", 2);
			Play.Until(Play.Shown("m_buttonExtendWarehouse"), 100, "cloak list");
			Assert.Equal(20, AcMapDataProxy.WarehouseSize);
			Player.Command("click m_buttonExtendWarehouse");
			Play.Until(Play.Shown("m_buttonYes"), 100, "extend question");
			Player.Command("frames 10");
			Player.Command("click m_buttonYes");
			Play.Until(Play.Shown("m_buttonYesOnly"), 300, "extended");
			Assert.Equal(0, Play.ServerUser().gem);
			Assert.Equal(30, AcMapDataProxy.WarehouseSize);
		}
	}

	/// The server's answer (result, body) to a buy of aItemId sent the way the shop sends it.
	private static ResultCode BuyRequest(int aItemId, out S2C_BuyUserItem aAnswer)
	{
		ResultCode result = ResultCode.SUCCESS;
		S2C_BuyUserItem answer = null;
		AcNetworkManager.DgNetworkCallbackBuyUserItem callback = (aHeader, aData) => { result = aHeader.Header.result_code; answer = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackBuyUserItem(callback);
		try
		{
			long user = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
			AcNetworkManager.RequestNetworkBuyUserItem(user, user, 1, 0, new ItemInfo { item_id = aItemId, count = 1, item_level = 1, in_bag_flg = true }, 1, true, 1, 0, 0);
			Play.Until(() => answer != null, 300, "buy answer");
		}
		finally
		{
			AcNetworkManager.UnregistNetworkCallbackBuyUserItem(callback);
		}
		aAnswer = answer;
		return result;
	}

	[Fact]
	public void ServerRefusesABuyTheGoldDoesNotCoverAndOneNoPlaceHolds()
	{
		using (StandIn.GameServer server = InTown())
		{
			S2C_BuyUserItem answer;
			// The herb (50), then the sword (100) with 50 left: short of gold; the account keeps its 50 gold and the herb.
			Assert.Equal(ResultCode.SUCCESS, BuyRequest(102, out answer));
			Assert.Equal(ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD, BuyRequest(101, out answer));
			UserInfo user = Play.ServerUser();
			Assert.Equal(50, user.gold + user.gold_art);
			Assert.Single(user.bag_item_list);
			// The free book (201): the bag's other 6 places, then the warehouse's 20, then nowhere.
			for (int i = 0; i < 6; i++) Assert.True(BuyRequest(201, out answer) == ResultCode.SUCCESS && answer.item_info.in_bag_flg);
			for (int i = 0; i < 20; i++) Assert.True(BuyRequest(201, out answer) == ResultCode.SUCCESS && !answer.item_info.in_bag_flg);
			Assert.Equal(ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT, BuyRequest(201, out answer));
			Assert.Equal(7, Play.ServerUser().bag_item_list.Count);
		}
	}

	[Fact]
	public void ShortOfGoldTheShopOffersTheGoldPurchaseWhoseBackReturnsToTheBuy()
	{
		using (StandIn.GameServer server = InTown())
		{
			// The herb (50), then the sword (100) with 50 left: the notice, then the gold offers.
			Play.OpenFacility("Item", 0);
			Buy(1);
			Player.Command("click m_buttonExec#0");
			Play.Until(Play.Shown("m_buttonYesOnly"), 100, "short of gold notice");
			Player.Command("frames 10");
			Player.Command("click m_buttonYesOnly");
			Play.Until(Play.Titled("TX_SHOP_TITLE_GOLD"), 300, "gold offers");
			Assert.Equal(50, Play.ServerUser().gold);
			// Gold bought with gems; the menu's back returns to the shop, whose sword purchase goes on.
			BuyTheFirstOffer();
			Player.Command("frames 10");
			Player.Command("click m_buttonYesOnly");
			Player.Command("frames 30");
			Player.Command("click m_buttonBack");
			Play.Until(() => !Singleton<AcPurchaseMenu>.Instance.IsOpen() && Play.Shown("m_labelAmountMoney")(), 300, "the sword's buy dialog again");
			Player.Command("frames 10");
			Player.Command("click m_buttonYes");
			Play.Until(() => DataHolderNew.Instance.ItemInventory.ItemOwnList.Any(x => x.ItemId == 101), 300, "sword bought");
			Assert.Equal(50 + 1000 - 100, Play.ServerUser().gold);
		}
	}

	/// The blacksmith's first recipe (Blacksmith master: the iron sword from a copper sword) asked for and confirmed.
	private static void Combine()
	{
		Play.OpenFacility("Blacksmith", 0);
		Play.Until(Play.Shown("m_buttonExec"), 100, "recipes");
		Player.Command("frames 30");
		Player.Command("click m_buttonExec#0");
		Play.Until(Play.Shown("m_buttonYes"), 100, "combine dialog");
		Player.Command("frames 10");
		Player.Command("click m_buttonYes");
	}

	[Fact]
	public void BlacksmithCombinesTheRecipesMaterials()
	{
		using (StandIn.GameServer server = InTown())
		{
			Play.OpenFacility("Item", 0);
			Buy(0);
			Player.Command("click m_buttonBottomBack");
			Player.Command("frames 30");
			Player.Command("click m_buttonBottomBack");
			Play.Until(() => Singleton<AcMapManager>.Instance.IsStageSelectMode(), 300, "shop closed");
			Combine();
			Play.Until(() => Play.ServerUser().bag_item_list.Exists(x => x.item_id == 103), 300, "iron sword");
			Assert.Equal(new[] { 103 }, Play.ServerUser().bag_item_list.Select(x => x.item_id));
			Assert.Equal(10, Play.ServerUser().gem);
		}
	}

	[Fact]
	public void BlacksmithTakesGemsForMissingMaterials()
	{
		using (StandIn.GameServer server = InTown())
		{
			// No copper sword: it costs its Rarity (1) in gems, asked first.
			Combine();
			Play.Until(Play.Shown("m_buttonYes"), 100, "gems question");
			Player.Command("frames 10");
			Player.Command("click m_buttonYes");
			Play.Until(() => Play.ServerUser().bag_item_list.Exists(x => x.item_id == 103), 300, "iron sword");
			Assert.Equal(9, Play.ServerUser().gem);
		}
	}

	/// The account's jobs as the server holds them.
	private static List<JobInfo> ServerJobs()
	{
		S2C_GetUserJobList jobs = null;
		AcNetworkManager.DgNetworkCallbackGetUserJobList callback = (aHeader, aData) => { jobs = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackGetUserJobList(callback);
		try
		{
			AcNetworkManager.RequestNetworkGetUserJobList();
			Play.Until(() => jobs != null, 300, "job list");
		}
		finally
		{
			AcNetworkManager.UnregistNetworkCallbackGetUserJobList(callback);
		}
		return jobs.job_info_list;
	}

	[Fact]
	public void GachaGivesAJobOfTheHeroJobMaster()
	{
		using (StandIn.GameServer server = InTown())
		{
			List<JobInfo> before = ServerJobs();
			// HeroJobGacha master: the first is free.
			Play.OpenFacility("Gacha", 0);
			Play.Until(Play.Shown("m_buttonYes"), 300, "gacha dialog");
			Player.Command("frames 10");
			Player.Command("click m_buttonYes");
			Play.Until(Play.Shown("m_buttonContinue"), 600, "gacha result");
			// One job drawn: new at level 1, or one already held a level up.
			List<JobInfo> after = ServerJobs();
			Assert.Equal(before.Sum(j => j.level) + 1, after.Sum(j => j.level));
			JobInfo drawn = after.Single(j => !before.Exists(b => b.job_id == j.job_id && b.level == j.level));
			Assert.NotNull(AcMasterDataHeroJob.GetRecord((uint)drawn.job_id));
			Assert.Equal(drawn.level, AcMapDataProxy.GetJobInfo((uint)drawn.job_id).Level);
			Assert.Equal(100, Play.ServerUser().gold);
		}
	}
}
