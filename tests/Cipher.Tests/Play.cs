using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

// What the tests that play the game through the Player share: the server stand-in on a free port, frames
// until a thing is seen, and the ways to a new account's first scenes.
public static class Play
{
	public static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	/// Runs the Player's frames until aDone, at least aMaxFrames frames or a minute of real time (the server answers in real time).
	public static void Until(Func<bool> aDone, int aMaxFrames, string aWhat)
	{
		Stopwatch clock = Stopwatch.StartNew();
		for (int i = 0; (i < aMaxFrames || clock.Elapsed.TotalSeconds < 60) && !aDone(); i++)
		{
			Player.Command("frames 1");
		}
		Assert.True(aDone(), aWhat);
	}

	public static Func<bool> Shown(string aName)
	{
		return () => GameObject.Find(aName) != null;
	}

	/// A window whose title is the text of aTextKey.
	public static Func<bool> Titled(string aTextKey)
	{
		return () =>
		{
			GameObject title = GameObject.Find("m_labelTitle");
			return title != null && title.GetComponent<UILabel>().text == AcGameUtility.ConvertText(aTextKey, new object[0]);
		};
	}

	/// The account that an earlier start in this process left in memory (the login falls back to it) is forgotten,
	/// and the map's choices (an event's id goes into a new account's tutorial run), the options (not yet loaded) and the
	/// shown language (a saved one sets it) are as a new process has them.
	public static void ForgetAccount()
	{
		if (SingletonDontDestroyGameObject<DataHolderNew>.IsValid)
		{
			DataHolderNew.Instance.UserData.AccId = string.Empty;
			DataHolderNew.Instance.MapData = new AcMapData();
			DataHolderNew.Instance.OptionData = new AcOptionData();
		}
		if (Singleton<LocalizationManager>.IsValid)
		{
			Singleton<LocalizationManager>.Instance.currentLanguage = Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE;
		}
	}

	/// The server stand-in on a free port (with its options aOptions) and the game started against it (plain account path), with new saved data.
	public static StandIn.GameServer StartServer(params string[] aOptions)
	{
		ForgetAccount();
		CloseEarlierStart();
		Engine.DataPath = Path.Combine(Path.GetTempPath(), "player-tests-" + Guid.NewGuid().ToString("N"));
		StandIn.GameServer server = new StandIn.GameServer(FreePort(), Path.Combine(Engine.ResourcesPath, "..", "AssetBundles"), aOptions);
		Player.Start(server.Url + "prpg", true);
		return server;
	}

	/// The earlier start's connection, to its server now stopped, closed as when the game goes to the background (it stays
	/// across scene loads: its reconnect, in a scene without the yes/no window, would load Login; its requests wait for a connection).
	public static void CloseEarlierStart()
	{
		LcSingleton<AcNetworkManager>.Instance.ApplicationPause(true);
	}

	/// The game started again against aServer with new saved data (a new install), at its Login.
	public static void NewInstall(StandIn.GameServer aServer)
	{
		ForgetAccount();
		Engine.DataPath = Path.Combine(Path.GetTempPath(), "player-tests-" + Guid.NewGuid().ToString("N"));
		Player.Start(aServer.Url + "prpg", true);
	}

	/// The Login's account field typed (aAccount) and its login clicked, once the field is up.
	public static void LoginAs(string aAccount)
	{
		Player.Command("frames 60");
		Until(Shown("m_labelAccount"), 300, "account field");
		Player.Command("type m_labelAccount " + aAccount);
		Player.Command("click m_btnLogin");
	}

	/// A new account (aAccount) made through Login and CharaMake, until the tutorial dungeon's scene is loaded; the opening's
	/// messages tapped through (their texts as shown, returned).
	public static List<string> NewAccountIntoTheTutorialDungeon(string aName, string aAccount = "tester")
	{
		LoginAs(aAccount);
		Until(Shown("m_uiSkip"), 1000, "tap to start");
		Player.Command("click m_uiSkip");
		Until(() => Application.loadedLevelName == "CharaMake", 300, "CharaMake");
		Player.Command("frames 150");
		Until(Shown("m_buttonNext"), 300, "start panel");
		Player.Command("click m_buttonNext");
		Player.Command("frames 30");
		Until(Shown("m_inputName"), 100, "name panel");
		Player.Command("type m_inputName " + aName);
		Player.Command("click m_buttonNext");
		Until(Shown("m_buttonYes"), 300, "gender window");
		Player.Command("frames 60");
		Player.Command("click m_buttonYes");
		Player.Command("frames 60");
		Until(Shown("m_buttonYes"), 300, "confirm window");
		Player.Command("click m_buttonYes");
		List<string> messages = new List<string>();
		Until(() =>
		{
			if (Application.loadedLevelName == "CharaMake" && Singleton<AcMessageWindow>.IsValid && Singleton<AcMessageWindow>.Instance.IsOpen())
			{
				messages.Add(Singleton<AcMessageWindow>.Instance.GetText());
				Player.Command("click AcMessageWindow");
			}
			return Application.loadedLevelName == "Dungeon";
		}, 1000, "tutorial dungeon");
		return Whole(messages);
	}

	/// The texts that a message window showed, as a whole (not as they were being typed).
	public static List<string> Whole(List<string> aShown)
	{
		return aShown.Distinct().Where(x => x.Length > 0 && !aShown.Any(y => y.Length > x.Length && y.StartsWith(x))).ToList();
	}

	/// The next start of the game (same saved data, same server), up to the tap to start.
	public static void NextStartTapped(StandIn.GameServer aServer)
	{
		Player.Start(aServer.Url + "prpg", true);
		Player.Command("frames 60");
		Until(Shown("m_uiSkip"), 1000, "tap to start");
		Player.Command("click m_uiSkip");
	}

	/// A new account on the Map: made and taken into the tutorial dungeon, then, at the next start, the
	/// tutorial run that it left is declined (and confirmed), and the login goes on to the Map.
	/// aTownOpen: the town's facilities raised to level 2 before the next start (a second account made in the same process
	/// finds the first account's story in the client, which does not raise them).
	public static void NewAccountOnTheMap(StandIn.GameServer aServer, string aName, bool aTownOpen = false, string aAccount = "tester")
	{
		NewAccountIntoTheTutorialDungeon(aName, aAccount);
		Until(AcDgSaveData.IsExistsProgressData, 1000, "tutorial run started");
		if (aTownOpen) OpenTown();
		NextStartTapped(aServer);
		Until(Titled("TX_UI_RESUME_START_TITLE"), 300, "resume question");
		Player.Command("frames 60");
		Player.Command("click m_buttonNo");
		Until(Titled("TX_UI_RESUME_DELETE_TITLE"), 300, "delete question");
		Player.Command("frames 60");
		Player.Command("click m_buttonYes");
		Until(() => Application.loadedLevelName == "Map", 1000, "Map");
	}

	/// The town's facilities raised to level 2 (open) through the story's request.
	public static void OpenTown()
	{
		foreach (Protocol.FacilitiesType type in new[] { Protocol.FacilitiesType.FACILITIES_TYPE_SHOP, Protocol.FacilitiesType.FACILITIES_TYPE_BLACKSMITH,
			Protocol.FacilitiesType.FACILITIES_TYPE_GACHA, Protocol.FacilitiesType.FACILITIES_TYPE_PUB, Protocol.FacilitiesType.FACILITIES_TYPE_CHURCH, Protocol.FacilitiesType.FACILITIES_TYPE_EVENT_D })
		{
			bool done = false;
			AcSequenceNetworkManager network = SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance;
			network.StartCoroutine(network.RequestNetworkChangeUserFacilitiesLevel(type, 2, x => done = true));
			Until(() => done, 300, "facility level " + type);
		}
	}

	/// The account as the server holds it now (its user info).
	public static Protocol.UserInfo ServerUser()
	{
		Protocol.S2C_GetUserInfo info = null;
		AcNetworkManager.DgNetworkCallbackGetUserInfo callback = (aHeader, aData) => { info = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackGetUserInfo(callback);
		try
		{
			AcNetworkManager.RequestNetworkGetUserInfo(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId, null);
			Until(() => info != null, 300, "user info");
		}
		finally
		{
			AcNetworkManager.UnregistNetworkCallbackGetUserInfo(callback);
		}
		return info.user_info;
	}

	/// A facility's action menu opened: its items all made (the gacha's and the events' after their banners are loaded;
	/// a click before reaches no callback).
	public static bool ActionsOpen()
	{
		AcTownShopActionSelectMenu menu = UnityEngine.Object.FindObjectOfType<AcTownShopActionSelectMenu>();
		return menu != null && typeof(AcTownShopActionSelectMenu).GetField("m_callback", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu) != null;
	}

	/// A facility's menu from the Map's bottom menu (m_button + aFacility), and its action aIndex.
	public static void OpenFacility(string aFacility, int aIndex)
	{
		// The Map takes a facility's button only in its stage select (its start's requests answer in real time).
		Until(() => Singleton<AcMapManager>.Instance.IsStageSelectMode(), 1000, "stage select");
		Player.Command("click m_button" + aFacility);
		Until(ActionsOpen, 300, aFacility);
		Player.Command("frames 30");
		Player.Command("click m_button#" + aIndex);
		Player.Command("frames 60");
	}

	/// On the Map's stage select: the Events facility, its running event's info (the list's item tapped: the floor select's
	/// items that a dungeon's return left hidden have the same name).
	public static void OpenEventInfo()
	{
		Until(() => Singleton<AcMapController>.Instance.IsStageSelectMode(), 1000, "stage select");
		Player.Command("click m_buttonEvent");
		Until(ActionsOpen, 300, "event list");
		Player.Command("frames 30");
		int item = Engine.AllObjects().Where(x => x.name == "m_button" && x.activeInHierarchy).ToList().FindIndex(x => x.transform.parent.name == "ShopActionSelectItem000");
		Player.Command("click m_button#" + item);
		Until(() => UnityEngine.Object.FindObjectOfType<AcStageInfoEventInfoPanel>()?.IsOpenComplete() == true, 300, "event info");
		Player.Command("frames 30");
	}

	/// The messages that the Map's message window shows (opened within aWithin frames), each tapped on until the window closes.
	public static string[] MapMessagesTappedThrough(int aWithin)
	{
		List<string> shown = new List<string>();
		Until(() => Singleton<AcMessageWindow>.IsValid && Singleton<AcMessageWindow>.Instance.IsOpen(), aWithin, "the Map's message");
		Until(() =>
		{
			if (!Singleton<AcMessageWindow>.Instance.IsOpen()) return !SingletonDontDestroyGameObject<AcSequenceMessagePlayer>.Instance.IsPlay;
			shown.Add(Singleton<AcMessageWindow>.Instance.GetText());
			Player.Command("click AcMessageWindow");
			return false;
		}, 600, "the message read");
		return Whole(shown).ToArray();
	}

	/// A cleared floor's escape, confirmed, until the result screen.
	public static void EscapedToTheResult()
	{
		Escaped();
		Until(Shown("m_btnClose"), 600, "result screen");
	}

	/// A cleared floor of the first stage (the tutorial's dungeon) escaped, confirmed, until the Map (it shows no result).
	public static void EscapedToTheMap()
	{
		Escaped();
		Until(() => Application.loadedLevelName == "Map", 1000, "Map");
	}

	static void Escaped()
	{
		Player.Command("click m_btnEscape");
		Until(Shown("m_buttonYes"), 100, "escape question");
		Player.Command("frames 60");
		Player.Command("click m_buttonYes");
	}
}
