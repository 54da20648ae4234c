using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Protocol;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class PlayerTests
{
	private static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	/// Runs the Player's frames until aDone, at least aMaxFrames frames or a minute of real time (the server answers in real time).
	private static void Until(Func<bool> aDone, int aMaxFrames, string aWhat)
	{
		Stopwatch clock = Stopwatch.StartNew();
		for (int i = 0; (i < aMaxFrames || clock.Elapsed.TotalSeconds < 60) && !aDone(); i++)
		{
			Player.Command("frames 1");
		}
		Assert.True(aDone(), aWhat);
	}

	private static Func<bool> Shown(string aName)
	{
		return () => GameObject.Find(aName) != null;
	}

	[Fact]
	public void NewAccountGoesFromLoginToCharaMakeAndTheServerHoldsTheCharacterMade()
	{
		int port = FreePort();
		Engine.DataPath = Path.Combine(Path.GetTempPath(), "player-tests-" + Guid.NewGuid().ToString("N"));
		using (StandIn.GameServer server = new StandIn.GameServer(port, Path.Combine(Engine.ResourcesPath, "..", "AssetBundles")))
		{
			Player.Start(server.Url + "prpg", true);

			// Login: a new account typed in once the scene has started; the server knows no character,
			// so the tap goes to CharaMake.
			Player.Command("frames 60");
			Until(Shown("m_labelAccount"), 300, "account field");
			Player.Command("type m_labelAccount tester");
			Player.Command("click m_btnLogin");
			Until(Shown("m_uiSkip"), 1000, "tap to start");
			Player.Command("click m_uiSkip");
			Until(() => Application.loadedLevelName == "CharaMake", 300, "CharaMake");

			// CharaMake: start (after the scene's opening), name, gender (yes: male), confirm.
			Player.Command("frames 150");
			Until(Shown("m_buttonNext"), 300, "start panel");
			Player.Command("click m_buttonNext");
			Player.Command("frames 30");
			Until(Shown("m_inputName"), 100, "name panel");
			Player.Command("type m_inputName Alice");
			Player.Command("click m_buttonNext");
			Until(Shown("m_buttonYes"), 300, "gender window");
			Player.Command("frames 60");
			Player.Command("click m_buttonYes");
			Player.Command("frames 60");
			Until(Shown("m_buttonYes"), 300, "confirm window");
			Player.Command("click m_buttonYes");
			Until(() => Application.loadedLevelName == "Dungeon", 1000, "tutorial dungeon");

			// The server holds the character made.
			long userId = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
			S2C_GetUserInfo info = null;
			AcNetworkManager.DgNetworkCallbackGetUserInfo callback = (aHeader, aData) => { info = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackGetUserInfo(callback);
			try
			{
				AcNetworkManager.RequestNetworkGetUserInfo(userId, null);
				Until(() => info != null, 300, "user info");
				Assert.Equal("Alice", info.user_info.name);
				Assert.Equal(Protocol.GenderType.GENDER_TYPE_MALE, info.user_info.job_info.gender_type);
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackGetUserInfo(callback);
			}
		}
	}
}
