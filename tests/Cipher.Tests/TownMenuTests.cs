using System.Linq;
using UnityEngine;
using Xunit;

// The town's menu facility from the Map: its entries in the order the menu lists them.
[Collection("Engine")]
public class TownMenuTests
{
	/// <summary>
	/// Entry indices in menu order, as passed to Play.OpenFacility; index 6 has no name here.
	/// </summary>
	const int INFORMATION = 0, MESSAGE = 1, PROFILE = 2, QUEST = 3, HELP = 4, TUTORIAL = 5, SERIAL = 7, OPTION = 8, RETURN_TITLE = 9;

	/// A new account on the Map, its menu facility open on one entry.
	static StandIn.GameServer OnTheMenu(int aEntry)
	{
		StandIn.GameServer server = Play.StartServer();
		Play.NewAccountOnTheMap(server, "Menu");
		// Both conditions must hold before the facility is opened: the menu button shown and the
		// map manager in stage select mode.
		Play.Until(() => Play.Shown("m_buttonMenu")() && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 600, "stage select");
		Play.OpenFacility("Menu", aEntry);
		return server;
	}

	/// The next start of the game, up to the Map.
	static void NextStartOnTheMap(StandIn.GameServer aServer)
	{
		Play.NextStartTapped(aServer);
		// A new start counts as done only once the Map level is loaded and stage select mode is
		// back.
		Play.Until(() => Application.loadedLevelName == "Map" && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 1000, "Map");
	}

	[Fact]
	public void TheLoginRewardIsReceivedFromTheMessagesIntoTheBag()
	{
		using (StandIn.GameServer server = OnTheMenu(MESSAGE))
		{
			Play.Until(Play.Shown("m_labelContents"), 300, "message list");
			// The message list's first contents label must read the name of item 102, the reward
			// expected from a new account's messages.
			Assert.Equal(AcMasterDataText.GetText("TX_IT_102_NAME"), GameObject.Find("m_labelContents").GetComponent<UILabel>().text);
			Player.Command("click m_button");
			Play.Until(Play.Shown("m_buttonResultClose"), 300, "result");
			Player.Command("click m_buttonResultClose");
			Play.Until(() => !Play.Shown("m_labelContents")(), 300, "message list emptied");
			Assert.Contains(DataHolderNew.Instance.ItemInventory.ItemOwnList, x => x.ItemId == 102);
			// The server's bag holds it at the next start.
			DataHolderNew.Instance.ItemInventory.ItemOwnList.Clear();
			// ItemOwnList was cleared just above, so only a reload at this start can put item 102
			// back into it.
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
			// The local comment is blanked so that "Hello" after the restart proves the greeting
			// was saved.
			DataHolderNew.Instance.UserData.Comment = string.Empty;
			NextStartOnTheMap(server);
			Assert.Equal("Hello", DataHolderNew.Instance.UserData.Comment);
		}
	}

	[Fact]
	public void ATweetIsSavedAfterABannedGreetingIsTakenBack()
	{
		using (StandIn.GameServer server = OnTheMenu(PROFILE))
		{
			Player.Command("type m_inputTweetDying Help");
			// the ProhibitWord master's word: the warning's No puts the greeting back
			Player.Command("type m_inputGreeting badword");
			// Typing the banned word raises a warning; choosing No restores the earlier greeting
			// while the tweet text stays "Help".
			Play.Until(Play.Shown("m_buttonNo"), 300, "banned word warning");
			// Sixty frames pass before the warning's button is clicked.
			Player.Command("frames 60");
			Player.Command("click m_buttonNo");
			Player.Command("frames 60");
			Player.Command("click m_buttonBottomBack");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 300, "saved, menu again");
			// Read from the server's user record, so it checks what was saved rather than what the
			// client shows.
			Assert.Equal("Help", Play.ServerUser().user_comment.danger);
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
			// Quick mode is reset locally; true after the restart can only come from the saved
			// options.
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
			// IsValid is checked first so Instance is not read before the map controller exists.
			Play.Until(() => Singleton<AcMapController>.IsValid && Singleton<AcMapController>.Instance.TitleManager.gameObject.activeSelf, 600, "title");
			Assert.Equal(AcMapData.ELevel.TITLE, AcMapDataProxy.Level);
		}
	}

	[Fact]
	public void ASerialCodeOfTheServersTableGivesItsRewardOnceAndAnUnknownOneIsInvalid()
	{
		using (StandIn.GameServer server = OnTheMenu(SERIAL))
		{
			Player.Command("type m_input ABCD1234");
			Player.Command("click m_button");
			// ABCD1234 is not in the serial table, so the invalid-code window must appear first.
			Play.Until(Play.Titled("TX_MP_MN_670500"), 300, "invalid code");
			// The message count after the invalid code is the baseline for the loop below.
			int messages = Singleton<AcMapInfoMessageManager>.Instance.GetInfoMessageCount();
			// stubs/GameServer/SerialCodes.txt: its reward (the herb) arrives in the messages (counted once its window is
			// closed); a second entry is refused.
			foreach (string title in new[] { "TX_MP_MN_670100", "TX_MP_MN_670300" })
			{
				Player.Command("frames 60");
				Player.Command("click m_buttonYesOnly");
				Player.Command("frames 30");
				// First pass (670100): the invalid window closes and the count stays at the
				// baseline; WELCOME01 then succeeds. Second pass (670300): the success window
				// closes, the herb message raises the count by 1, and the same code is refused.
				Play.Until(() => Singleton<AcMapInfoMessageManager>.Instance.GetInfoMessageCount() == messages + (title == "TX_MP_MN_670100" ? 0 : 1), 300, "messages");
				Player.Command("type m_input WELCOME01");
				Player.Command("click m_button");
				Play.Until(Play.Titled(title), 300, title);
			}
		}
	}

	[Fact]
	public void TheHelpListShowsTheHelpCategoriesAndClosesToTheMenu()
	{
		using (StandIn.GameServer server = OnTheMenu(HELP))
		{
			Play.Until(() => Play.Shown("m_labelTitle")() && GameObject.Find("m_labelTitle").GetComponent<UILabel>().text == AcMasterDataText.GetText("TX_HELP_001_IDX"), 300, "help index");
			// The category's helps, its help's view (the Help master's text), closed back to the list.
			Player.Command("click m_prefabItemObject(Clone)");
			// Exactly two active item clones means the first category's helps have replaced the
			// index.
			Play.Until(() => Engine.AllObjects().Count(x => x.name == "m_prefabItemObject(Clone)" && x.activeInHierarchy) == 2, 300, "helps");
			Player.Command("frames 30");
			Player.Command("click m_prefabItemObject(Clone)#1");
			Play.Until(() => Object.FindObjectOfType<AcHelpViewLwf>()?.NowSequence == AcHelpViewLwf.ESequence.Show, 300, "help view");
			Assert.Equal(AcMasterDataText.GetText("TX_HELP_001_TEXT"), GameObject.Find("m_labelMessage").GetComponent<UILabel>().text);
			Player.Command("click m_buttonClose");
			// Waits until the help view object is gone and a close button shows again.
			Play.Until(() => Object.FindObjectOfType<AcHelpViewLwf>() == null && Play.Shown("m_buttonClose")(), 300, "helps again");
			Player.Command("frames 30");
			// This close and the next one leave the help list and then the index, which returns to
			// the menu.
			Player.Command("click m_buttonClose");
			Player.Command("frames 60");
			Player.Command("click m_buttonClose");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 300, "menu again");
		}
	}

	[Fact]
	public void TheTutorialIsPlayedAgainInTheDungeon()
	{
		using (StandIn.GameServer server = OnTheMenu(TUTORIAL))
		{
			Player.Command("click m_button#0");
			Play.Until(() => Application.loadedLevelName == "Dungeon", 600, "tutorial dungeon");
			// The loaded dungeon must be the one the All master names as DG_TUTORIAL_ID.
			Assert.Equal(Singleton<AcMasterDataAll>.Instance.GetValue("DG_TUTORIAL_ID"), DataHolderNew.Instance.MapData.DungeonId);
		}
	}

	[Fact]
	public void AClearedQuestsRewardArrivesInTheMessages()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Menu");
			bool done = false;
			AcSequenceNetworkManager network = SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance;
			// Quest 1 is moved straight to END status through the game's own network request.
			Protocol.QuestData quest = new Protocol.QuestData { quest_id = 1, quest_status_type = Protocol.QuestStatusType.QUEST_STATUS_TYPE_END };
			network.StartCoroutine(network.RequestNetworkChangeUserQuestStatus(quest, x => done = true));
			Play.Until(() => done, 300, "quest cleared");
			// Cleared again: no second reward.
			done = false;
			// The same request is sent again; the single gold message asserted below shows that it
			// gave no second reward.
			network.StartCoroutine(network.RequestNetworkChangeUserQuestStatus(quest, x => done = true));
			Play.Until(() => done, 300, "quest cleared again");
			Play.Until(() => Play.Shown("m_buttonMenu")() && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 600, "stage select");
			Play.OpenFacility("Menu", MESSAGE);
			Play.Until(Play.Shown("m_labelContents"), 300, "message list");
			string gold = AcGameUtility.ConvertText("TX_UI_COMMON_GOLD") + " 100";
			// Assert.Single fails if two "gold 100" messages exist, which would mean the repeat
			// clear paid twice.
			Assert.Single(Object.FindObjectsOfType<UILabel>(), x => x.name == "m_labelContents" && x.text == gold);
			int before = DataHolderNew.Instance.UserData.Gold;
			Player.Command("click m_buttonReceiveAll");
			Play.Until(Play.Shown("m_buttonResultClose"), 300, "result");
			// Receive-all must add exactly the 100 gold from the quest message.
			Assert.Equal(before + 100, DataHolderNew.Instance.UserData.Gold);
		}
	}

	[Fact]
	public void TheBillingDataShowTheAccountsGemsAndGold()
	{
		using (StandIn.GameServer server = OnTheMenu(OPTION))
		{
			Player.Command("click m_buttonBillingData");
			Play.Until(Play.Shown("m_labelGoldArt"), 300, "billing data");
			Player.Command("frames 30");
			AcUserData user = DataHolderNew.Instance.UserData;
			// A non-zero gold value keeps the comparison below from passing on an all-zero
			// account.
			Assert.NotEqual(0, user.Gold);
			// The value array and the label-name array pair by position: Gem with m_labelGem, and
			// so on through GoldArt.
			Assert.Equal(new[] { user.Gem, user.GemArt, user.Gold, user.GoldArt }.Select(x => x.ToString()),
				new[] { "m_labelGem", "m_labelGemArt", "m_labelGold", "m_labelGoldArt" }.Select(n => Object.FindObjectOfType<AcTownBillingDataMenu>().GetComponentsInChildren<UILabel>(true).First(x => x.name == n).text));
		}
	}

	[Fact]
	public void MappingToAGoogleAccountFailsWithoutTheSignInSdkAndKeepsTheGuestLogin()
	{
		using (StandIn.GameServer server = OnTheMenu(OPTION))
		{
			Player.Command("click m_buttonMappingToAccount");
			Play.Until(Play.Titled("TX_HSP_MAPPING_NOTICE_TITLE"), 300, "mapping notice");
			Player.Command("frames 60");
			Player.Command("click m_buttonYes");
			// Choosing Yes must lead to a one-button answer window whose text is checked next.
			Play.Until(Play.Shown("m_buttonYesOnly"), 300, "mapping answered");
			Assert.Contains(Singleton<AcYesNoWindow>.Instance.GetComponentsInChildren<UILabel>(), x => x.text == AcGameUtility.ConvertText("TX_HSP_MAPPING_ERROR_TEXT"));
			// The failed mapping must leave the login type as GUEST.
			Assert.Equal(ELOGIN_TYPE.GUEST, AcTownDataProxy.GetLoginType());
		}
	}

	/// The options' language menu open, aLanguage's toggle tapped (the menu still open after).
	static void ChooseLanguage(Protocol.LanguageType aLanguage)
	{
		Player.Command("click m_buttonChangeLanguage");
		Player.Command("frames 60");
		// The toggle's object name is built from the enum name, e.g.
		// m_toggleLANGUAGE_TYPE_ENGLISH.
		Player.Command("click m_toggle" + aLanguage);
		Player.Command("frames 30");
	}

	static bool Checked(Protocol.LanguageType aLanguage)
	{
		// Reads the toggle's checked state; Find returns the first object with that name.
		return GameObject.Find("m_toggle" + aLanguage).GetComponent<UIToggle>().value;
	}

	[Fact]
	public void TheLanguageChosenInTheOptionsIsSavedAndTheTextsReloadInIt()
	{
		using (StandIn.GameServer server = OnTheMenu(OPTION))
		{
			// A first start (its options' language from the country code) shows Japanese; English is chosen.
			ChooseLanguage(Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH);
			Play.Until(() => AcMasterDataText.GetText("TX_IT_102_NAME") == "Herb", 600, "English texts");
			// Load rereads the saved options, so the assertion checks stored data, not only
			// memory.
			DataHolderNew.Instance.OptionData.Load();
			Assert.Equal(Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH, DataHolderNew.Instance.OptionData.LanguageId);
			// The toggles are one group: the checked one tapped stays checked.
			Player.Command("click m_toggleLANGUAGE_TYPE_ENGLISH");
			Player.Command("frames 10");
			// Tapping the already checked toggle must not uncheck it, and Japanese must stay off.
			Assert.True(Checked(Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH) && !Checked(Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE));

			// The next start (a new process's shown language) shows the saved one.
			Play.ForgetAccount();
			NextStartOnTheMap(server);
			Assert.Equal(Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH, Singleton<LocalizationManager>.Instance.currentLanguage);
			Assert.Equal("Herb", AcMasterDataText.GetText("TX_IT_102_NAME"));

			// Japanese chosen is kept by the server: a start whose saved option says English takes it at the login.
			Play.OpenFacility("Menu", OPTION);
			ChooseLanguage(Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE);
			Assert.True(Checked(Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE) && !Checked(Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH));
			// The login's language is forced to English before the restart; Japanese afterwards
			// shows the server's saved choice wins.
			AcLoginDataProxy.LanguageId = Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH;
			Play.ForgetAccount();
			NextStartOnTheMap(server);
			Assert.Equal(Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE, DataHolderNew.Instance.OptionData.LanguageId);
			// The wait ends once item 102's name reloads in Japanese.
			Play.Until(() => AcMasterDataText.GetText("TX_IT_102_NAME") == "薬草", 600, "Japanese texts");
		}
	}

	[Fact]
	public void AnAccountKeepsTheLanguageItWasMadeInAndTakesTheOneChosenToANewInstall()
	{
		using (StandIn.GameServer server = OnTheMenu(OPTION))
		{
			// Never chosen: the one its creation sent (the stand-in's device is in Japan), kept by the start that took it to the Map.
			Assert.Equal(Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE, DataHolderNew.Instance.OptionData.LanguageId);
			Assert.Equal(Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE, Singleton<LocalizationManager>.Instance.currentLanguage);
			// English chosen; a new install (new saved data) of the same account shows it after the login.
			ChooseLanguage(Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH);
			// A new install drops the saved data, so English after the login can only come from
			// the server's record.
			Play.NewInstall(server);
			Play.LoginAs("tester");
			// Language is checked at the tap-to-start screen, right after the login and before any
			// Map load.
			Play.Until(Play.Shown("m_uiSkip"), 1000, "tap to start");
			Assert.Equal(Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH, Singleton<LocalizationManager>.Instance.currentLanguage);
			Assert.Equal("Herb", AcMasterDataText.GetText("TX_IT_102_NAME"));
		}
	}
}
