using System.Linq;
using UnityEngine;
using Xunit;

// The town's menu facility from the Map: its entries in the order the menu lists them.
[Collection("Engine")]
public class TownMenuTests
{
	const int INFORMATION = 0, MESSAGE = 1, PROFILE = 2, QUEST = 3, HELP = 4, TUTORIAL = 5, SERIAL = 7, OPTION = 8, RETURN_TITLE = 9;

	/// A new account on the Map, its menu facility open on one entry.
	static StandIn.GameServer OnTheMenu(int aEntry)
	{
		StandIn.GameServer server = Play.StartServer();
		Play.NewAccountOnTheMap(server, "Menu");
		Play.Until(() => Play.Shown("m_buttonMenu")() && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 600, "stage select");
		Player.Command("click m_buttonMenu");
		Play.Until(Play.Shown("ShopActionSelectItem000"), 300, "menu");
		Player.Command("click m_button#" + aEntry);
		Player.Command("frames 60");
		return server;
	}

	/// The next start of the game, up to the Map.
	static void NextStartOnTheMap(StandIn.GameServer aServer)
	{
		Play.NextStartTapped(aServer);
		Play.Until(() => Application.loadedLevelName == "Map" && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 1000, "Map");
	}

	[Fact]
	public void TheLoginRewardIsReceivedFromTheMessagesIntoTheBag()
	{
		using (StandIn.GameServer server = OnTheMenu(MESSAGE))
		{
			Play.Until(Play.Shown("m_labelContents"), 300, "message list");
			Assert.Equal(AcMasterDataText.GetText("TX_IT_102_NAME"), GameObject.Find("m_labelContents").GetComponent<UILabel>().text);
			Player.Command("click m_button");
			Play.Until(Play.Shown("m_buttonResultClose"), 300, "result");
			Player.Command("click m_buttonResultClose");
			Play.Until(() => !Play.Shown("m_labelContents")(), 300, "message list emptied");
			Assert.Contains(DataHolderNew.Instance.ItemInventory.ItemOwnList, x => x.ItemId == 102);
			// The server's bag holds it at the next start.
			DataHolderNew.Instance.ItemInventory.ItemOwnList.Clear();
			NextStartOnTheMap(server);
			Assert.Contains(DataHolderNew.Instance.ItemInventory.ItemOwnList, x => x.ItemId == 102);
		}
	}

	[Fact]
	public void TheProfileGreetingIsKeptByTheServer()
	{
		using (StandIn.GameServer server = OnTheMenu(PROFILE))
		{
			Player.Command("type m_inputGreeting Hello");
			Player.Command("click m_buttonBottomBack");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 300, "saved, menu again");
			DataHolderNew.Instance.UserData.Comment = string.Empty;
			NextStartOnTheMap(server);
			Assert.Equal("Hello", DataHolderNew.Instance.UserData.Comment);
		}
	}

	[Fact]
	public void AnOptionIsSavedAndReadAtTheNextStart()
	{
		using (StandIn.GameServer server = OnTheMenu(OPTION))
		{
			Player.Command("click m_toggleQuickMode");
			Player.Command("click m_buttonBottomBack");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 300, "menu again");
			DataHolderNew.Instance.OptionData.isQuickMode = false;
			NextStartOnTheMap(server);
			Assert.True(DataHolderNew.Instance.OptionData.isQuickMode);
		}
	}

	[Fact]
	public void BackToTitleShowsTheTitle()
	{
		using (StandIn.GameServer server = OnTheMenu(RETURN_TITLE))
		{
			Play.Until(Play.Titled("TX_MP_MN_691000"), 300, "back to title?");
			Player.Command("click m_buttonYes");
			Play.Until(() => Singleton<AcMapController>.IsValid && Singleton<AcMapController>.Instance.TitleManager.gameObject.activeSelf, 600, "title");
			Assert.Equal(AcMapData.ELevel.TITLE, AcMapDataProxy.Level);
		}
	}

	[Fact]
	public void AnUnknownSerialCodeIsInvalid()
	{
		using (StandIn.GameServer server = OnTheMenu(SERIAL))
		{
			Player.Command("type m_input ABCD1234");
			Player.Command("click m_button");
			Play.Until(Play.Titled("TX_MP_MN_670500"), 300, "invalid code");
		}
	}
}
