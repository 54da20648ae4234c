using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ProtoBuf;
using Protocol;
using Xunit;

/// <summary>
/// Tests in one xUnit collection run one at a time, so they never share the singleton manager
/// concurrently with the other Engine tests.
/// </summary>
[Collection("Engine")]
public class NetworkTests : IDisposable
{
	private readonly AcNetworkManager m_manager;
	private int m_resumeBeginCount;
	private int m_resumeEndCount;
	/// <summary>
	/// Stays null until the manager asks the resume question; calling it with false declines the
	/// resume.
	/// </summary>
	private Action<bool> m_resume;

	public NetworkTests()
	{
		// Shutting down first means the test never reuses a manager that an earlier test or game
		// start left connected.
		LcSingleton<AcNetworkManager>.Shutdown();
		m_manager = LcSingleton<AcNetworkManager>.Instance;
	}

	public void Dispose()
	{
		m_manager.ClearAll();
		LcSingleton<AcNetworkManager>.Shutdown();
	}

	private static int FreePort()
	{
		// Port 0 lets the OS pick a free loopback port; the listener stops so that the server
		// under test can bind that port.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	private void Connect(string aUrl, float aTimeOut, int aRetryCount)
	{
		// The force-login callback throws, so a test fails if the manager ever asks for a forced
		// login.
		m_manager.Connect(aUrl, true, aTimeOut, false, aRetryCount, false,
			aResume => { m_resume = aResume; },
			aCode => { throw new Exception("force login " + aCode); },
			() => m_resumeBeginCount++,
			() => m_resumeEndCount++);
	}

	/// Runs the manager's frames until aDone or 10 s.
	private void RunUntil(Func<bool> aDone)
	{
		Stopwatch watch = Stopwatch.StartNew();
		// The 5 ms sleep between Updates gives the server thread time to answer; the final assert
		// reports "timed out" after 10 s.
		while (!aDone() && watch.Elapsed.TotalSeconds < 10)
		{
			m_manager.Update();
			Thread.Sleep(5);
		}
		Assert.True(aDone(), "timed out");
	}

	[Fact]
	public void AnswerComesBackToTheRegisteredCallbackWithTheServersValues()
	{
		int port = FreePort();
		using (StandIn.GameServer server = new StandIn.GameServer(port, "."))
		{
			Connect(server.Url, 5f, 0);
			AcReceiveHeader header = null;
			S2C_GetAssetServerInfo info = null;
			AcNetworkManager.DgNetworkCallbackGetAssetServerInfo callback = (aHeader, aData) => { header = aHeader; info = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackGetAssetServerInfo(callback);
			try
			{
				uint requestId = AcNetworkManager.RequestNetworkGetAssetServerInfo(PlatformType.PLATFORM_TYPE_ANDROID, 1);
				RunUntil(() => info != null);
				Assert.Equal(requestId, header.RequestId);
				Assert.Equal(0, (int)header.Header.result_code);
				Assert.Equal("http://127.0.0.1:" + port + "/asset_bundle", info.url);
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackGetAssetServerInfo(callback);
			}
		}
	}

	[Fact]
	public void WhatARequestChangesIsSeenByTheNextAnswer()
	{
		int port = FreePort();
		using (StandIn.GameServer server = new StandIn.GameServer(port, "."))
		{
			Connect(server.Url, 5f, 0);
			S2C_GetUserInfo userInfo = null;
			bool isCreated = false;
			AcNetworkManager.DgNetworkCallbackCreateChara createCallback = (aHeader, aData) => { isCreated = true; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.DgNetworkCallbackGetUserInfo infoCallback = (aHeader, aData) => { userInfo = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackCreateChara(createCallback);
			AcNetworkManager.RegistNetworkCallbackGetUserInfo(infoCallback);
			try
			{
				AcNetworkManager.RequestNetworkCreateChara("acc", "Hero", PlatformType.PLATFORM_TYPE_ANDROID, string.Empty, GenderType.GENDER_TYPE_FEMALE, "JP");
				RunUntil(() => isCreated);
				// Asks for user 1, the id this test expects the chara just created on the fresh
				// server to have.
				AcNetworkManager.RequestNetworkGetUserInfo(1);
				RunUntil(() => userInfo != null);
				Assert.Equal("Hero", userInfo.user_info.name);
				Assert.Equal(GenderType.GENDER_TYPE_FEMALE, userInfo.user_info.job_info.gender_type);
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackCreateChara(createCallback);
				AcNetworkManager.UnregistNetworkCallbackGetUserInfo(infoCallback);
			}
		}
	}

	[Fact]
	public void RequestWithNoAnswerWithinTheTimeoutReachesTheErrorCallbacks()
	{
		// A server that takes the connection and never answers.
		int port = FreePort();
		// The listener accepts one WebSocket and never reads or writes, so every request on it
		// times out. The task is not awaited; Close in the finally ends it.
		HttpListener silent = new HttpListener();
		silent.Prefixes.Add("http://127.0.0.1:" + port + "/");
		silent.Start();
		Task.Run(async () =>
		{
			HttpListenerContext context = await silent.GetContextAsync();
			await context.AcceptWebSocketAsync(null);
		});
		try
		{
			// A 0.2 s timeout with one resend keeps the wait for the resume question short.
			Connect("ws://127.0.0.1:" + port + "/", 0.2f, 1);
			PrpgMessageID failedId = PrpgMessageID.UNKNOWN_MESSAGE_ID;
			IExtensible failedBody = null;
			AcNetworkManager.RequestNetworkGetUserInfo(7, (aId, aBody) => { failedId = aId; failedBody = aBody; });

			// No answer after the timeout and one resend: the resume question is asked.
			RunUntil(() => m_resume != null);
			// While the resume question is open, the request's error callback has not yet fired.
			Assert.Equal(PrpgMessageID.UNKNOWN_MESSAGE_ID, failedId);

			// Declined: the request's own error callback gets it back.
			m_resume(false);
			// A single Update after declining is enough to hand the error callback the request's
			// own id and body (user id 7 here).
			m_manager.Update();
			Assert.Equal(PrpgMessageID.C2S_GET_USER_INFO, failedId);
			Assert.Equal(7L, ((C2S_GetUserInfo)failedBody).user_id);
		}
		finally
		{
			silent.Close();
		}
	}

	[Fact]
	public void LostConnectionIsRetriedBehindTheResumeDialogThenAsked()
	{
		// Nothing listens on the port: every connection attempt fails.
		Connect("ws://127.0.0.1:" + FreePort() + "/", 0.2f, 2);
		bool isFailed = false;
		AcNetworkManager.RequestNetworkCheckNewArrivals((aId, aBody) => { isFailed = true; });

		RunUntil(() => m_resume != null);
		// Two failed retries produce exactly one resume begin and one resume end.
		Assert.Equal(1, m_resumeBeginCount);
		Assert.Equal(1, m_resumeEndCount);
		Assert.False(AcNetworkManager.IsReady());

		m_resume(false);
		// Unlike the silent-server case, this failure callback has already run when
		// m_resume(false) returns, without any Update.
		Assert.True(isFailed);
	}

	[Fact]
	public void InDebugModeARequestIsAnsweredBlankWithoutAServer()
	{
		// In debug mode the manager is ready without a connection, and one Update answers with a
		// blank body, the request's id and result code 0.
		m_manager.SetDebugMode(true);
		AcReceiveHeader header = null;
		S2C_StartStage answer = null;
		AcNetworkManager.DgNetworkCallbackStartStage callback = (aHeader, aData) => { header = aHeader; answer = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackStartStage(callback);
		try
		{
			Assert.True(AcNetworkManager.IsReady());
			uint requestId = AcNetworkManager.RequestNetworkStartStage(1, 1, 1, 1, 1, new List<long>(), new List<ItemInfo>(), 0, true, 0, new List<ItemInfo>());
			m_manager.Update();
			Assert.NotNull(answer);
			Assert.Equal(requestId, header.RequestId);
			Assert.Equal(0, (int)header.Header.result_code);
		}
		finally
		{
			AcNetworkManager.UnregistNetworkCallbackStartStage(callback);
		}
	}
}
