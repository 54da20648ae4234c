/*
 * Carries request and reply traffic with the game server over a WebSocket and matches each reply
 * to its request by request ID. Each RequestNetworkX wrapper builds a C2S body for _request, which
 * wraps it in a PrpgMessage through the msg_NNN property found by reflection, serializes it once
 * and queues it. Update passes incoming frames to _receive, sends requests not yet sent and
 * resends timed-out ones. _receive finds the reply's body property and invokes every delegate
 * registered for that S2C type. Lost sockets and used-up retries go through _updateReconnect and
 * _askErrorCallback, which holds Update until the resume continuation is answered.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using ProtoBuf;
using Protocol;

/// <summary>
/// ゲームサーバー通信
/// RequestNetworkX で C2S_X を PrpgMessage に包んで送り, 返ってきた S2C_X を
/// RegistNetworkCallbackX で登録されたコールバックへ Update (メインスレッド) から渡す.
/// 応答はリクエストIDで対応付ける. 応答が無ければ再送し, 再送しきったらエラーコールバックで再開を問う.
/// </summary>
public class AcNetworkManager : LcSingleton<AcNetworkManager>
{
	/// <summary>
	/// Called for each request still pending when a resume is declined, with that request's message
	/// ID and the body object originally passed in.
	/// </summary>
	public delegate void DgCallbackRequestError(PrpgMessageID aMessageId, IExtensible aBody);

	/// <summary>
	/// Every receive delegate takes the header plus one S2C type as its second parameter.
	/// RegistNetworkCallback reads that parameter's type by reflection and uses it as the dispatch
	/// key, so the S2C type named here decides which replies reach the delegate.
	/// </summary>
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackAddFriend(AcReceiveHeader aHeader, S2C_AddFriend aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackBuyUserGold(AcReceiveHeader aHeader, S2C_BuyUserGold aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackBuyUserItem(AcReceiveHeader aHeader, S2C_BuyUserItem aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackChangeGender(AcReceiveHeader aHeader, S2C_ChangeGender aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackChangeJob(AcReceiveHeader aHeader, S2C_ChangeJob aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackChangeJobColor(AcReceiveHeader aHeader, S2C_ChangeJobColor aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackChangeUserEquip(AcReceiveHeader aHeader, S2C_ChangeUserEquip aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackChangeUserItemBag(AcReceiveHeader aHeader, S2C_ChangeUserItemBag aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackChangeUserProfile(AcReceiveHeader aHeader, S2C_ChangeUserProfile aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackChangeUserWarehouse(AcReceiveHeader aHeader, S2C_ChangeUserWarehouse aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackCheckFollower(AcReceiveHeader aHeader, S2C_CheckFollower aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackCheckNewArrivals(AcReceiveHeader aHeader, S2C_CheckNewArrivals aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackCheckStartStage(AcReceiveHeader aHeader, S2C_CheckStartStage aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackCheckUserLoginReward(AcReceiveHeader aHeader, S2C_CheckUserLoginReward aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackContinueUserDungeon(AcReceiveHeader aHeader, S2C_ContinueUserDungeon aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackCreateChara(AcReceiveHeader aHeader, S2C_CreateChara aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackDestroyPot(AcReceiveHeader aHeader, S2C_DestroyPot aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackEntryFacebookId(AcReceiveHeader aHeader, S2C_EntryFacebookId aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackEntrySerialCode(AcReceiveHeader aHeader, S2C_EntrySerialCode aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackExtendItemBag(AcReceiveHeader aHeader, S2C_ExtendItemBag aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackExtendWarehouse(AcReceiveHeader aHeader, S2C_ExtendWarehouse aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackForgeFickleItem(AcReceiveHeader aHeader, S2C_ForgeFickleItem aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetAcquaintanceList(AcReceiveHeader aHeader, S2C_GetAcquaintanceList aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetAssetServerInfo(AcReceiveHeader aHeader, S2C_GetAssetServerInfo aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetCoopMissionList(AcReceiveHeader aHeader, S2C_GetCoopMissionList aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetDailyMissionList(AcReceiveHeader aHeader, S2C_GetDailyMissionList aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetDestroyPotCount(AcReceiveHeader aHeader, S2C_GetDestroyPotCount aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetEventRanking(AcReceiveHeader aHeader, S2C_GetEventRanking aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetEventRankingList(AcReceiveHeader aHeader, S2C_GetEventRankingList aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetInvitationStatus(AcReceiveHeader aHeader, S2C_GetInvitationStatus aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetServerData(AcReceiveHeader aHeader, S2C_GetServerData aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserAbility(AcReceiveHeader aHeader, S2C_GetUserAbility aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserCoffinData(AcReceiveHeader aHeader, S2C_GetUserCoffinData aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserFacebookNotFriend(AcReceiveHeader aHeader, S2C_GetUserFacebookNotFriend aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserFollowerList(AcReceiveHeader aHeader, S2C_GetUserFollowerList aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserFriendCode(AcReceiveHeader aHeader, S2C_GetUserFriendCode aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserFriendList(AcReceiveHeader aHeader, S2C_GetUserFriendList aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserInfo(AcReceiveHeader aHeader, S2C_GetUserInfo aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserItemBox(AcReceiveHeader aHeader, S2C_GetUserItemBox aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserItemInfo(AcReceiveHeader aHeader, S2C_GetUserItemInfo aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserJobList(AcReceiveHeader aHeader, S2C_GetUserJobList aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserRanking(AcReceiveHeader aHeader, S2C_GetUserRanking aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackGetUserSimpleData(AcReceiveHeader aHeader, S2C_GetUserSimpleData aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackLogin(AcReceiveHeader aHeader, S2C_Login aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackOpenUserItemBox(AcReceiveHeader aHeader, S2C_OpenUserItemBox aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackPlayAbilityGacha(AcReceiveHeader aHeader, S2C_PlayAbilityGacha aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackPlayJobGacha(AcReceiveHeader aHeader, S2C_PlayJobGacha aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackRecoverUserStamina(AcReceiveHeader aHeader, S2C_RecoverUserStamina aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackRemoveFacebookId(AcReceiveHeader aHeader, S2C_RemoveFacebookId aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackRemoveUserFriendList(AcReceiveHeader aHeader, S2C_RemoveUserFriendList aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackSaleUserItem(AcReceiveHeader aHeader, S2C_SaleUserItem aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackSearchUserData(AcReceiveHeader aHeader, S2C_SearchUserData aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackSendInvitationReward(AcReceiveHeader aHeader, S2C_SendInvitationReward aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackSendUserStamina(AcReceiveHeader aHeader, S2C_SendUserStamina aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackSetStageResult(AcReceiveHeader aHeader, S2C_SetStageResult aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackSetUserAbility(AcReceiveHeader aHeader, S2C_SetUserAbility aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackStartStage(AcReceiveHeader aHeader, S2C_StartStage aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackSynthesisUserEquip(AcReceiveHeader aHeader, S2C_SynthesisUserEquip aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackUpdateUserItem(AcReceiveHeader aHeader, S2C_UpdateUserItem aData);
	public delegate ENetworkReceiveCallbackResult DgNetworkCallbackUseSatori(AcReceiveHeader aHeader, S2C_UseSatori aData);

	/// 送信中のリクエスト
	private class Request
	{
		/// <summary>
		/// A sequential ID from m_lastRequestId. It is sent as session_info.request_id, and
		/// _receive uses it to find this entry.
		/// </summary>
		public uint m_id;
		/// <summary>
		/// Derived from the number in the name of the body's msg_ property.
		/// </summary>
		public PrpgMessageID m_messageId;
		/// <summary>
		/// Kept only so it can be handed back to the error callback.
		/// </summary>
		public IExtensible m_body;
		/// <summary>
		/// The serialized envelope built once in _request. Every send and resend transmits these
		/// same bytes, so a retried request carries its original request ID. Stays null in debug
		/// mode.
		/// </summary>
		public byte[] m_data;
		public DgCallbackRequestError m_errorCallback;
		/// <summary>
		/// False until _send runs. _connect and a retry answer set it back to false so that Update
		/// sends the request again.
		/// </summary>
		public bool m_isSent;
		/// <summary>
		/// Seconds on m_clock at the last send, compared against m_timeOut in Update.
		/// </summary>
		public double m_sendTime;
		/// <summary>
		/// Resends made after timeouts; set back to 0 only when the user chooses to retry.
		/// </summary>
		public int m_retry;
	}

	/// PrpgMessage の msg_NNN プロパティ (本体の型から / メッセージIDから)
	private static readonly Dictionary<Type, PropertyInfo> m_bodyPropertyDict = new Dictionary<Type, PropertyInfo>();
	/// <summary>
	/// Both property maps are filled once by the static constructor. This one turns an incoming
	/// msg_id into the property that holds its body, and m_bodyPropertyDict turns an outgoing
	/// body's type into its property.
	/// </summary>
	private static readonly Dictionary<PrpgMessageID, PropertyInfo> m_idPropertyDict = new Dictionary<PrpgMessageID, PropertyInfo>();
	/// S2C の型ごとのコールバック (Connect 前から登録されるので static)
	private static readonly Dictionary<Type, List<Delegate>> m_callbackDict = new Dictionary<Type, List<Delegate>>();

	/// <summary>
	/// When set, _request puts an empty auth ticket into the envelope instead of m_authTicket.
	/// </summary>
	public bool m_isDebugAuthTicket = false;

	/// <summary>
	/// Owned by this manager; closed on pause, on ClearAll and on dispose.
	/// </summary>
	private readonly AcNetworkWebSocketManager m_webSocket = new AcNetworkWebSocketManager();
	private readonly PrpgSerializer m_serializer = new PrpgSerializer();
	/// <summary>
	/// Time source for send times and reconnect delays. It is started with the instance and never
	/// reset, so its readings only grow.
	/// </summary>
	private readonly Stopwatch m_clock = Stopwatch.StartNew();
	/// <summary>
	/// Pending requests in creation order. An entry leaves only when its reply arrives, when a
	/// critical code clears the list, when a resume is declined, or on ClearAll.
	/// </summary>
	private readonly List<Request> m_requestList = new List<Request>();
	/// <summary>
	/// Fake replies made by _request in debug mode, passed to _receive at the start of the next
	/// Update.
	/// </summary>
	private readonly Queue<PrpgMessage> m_debugAnswerQueue = new Queue<PrpgMessage>();

	/// <summary>
	/// Null until Connect runs with the server enabled, and null again after ClearAll. While it is
	/// null, Update only delivers debug replies and ApplicationPause does nothing.
	/// </summary>
	private string m_url;
	/// <summary>
	/// When false, Connect never opens a socket, and _request returns 0 without queuing unless
	/// debug mode is on.
	/// </summary>
	private bool m_enableUseServer = true;
	/// <summary>
	/// In seconds; used both as the reply timeout per request and as the timeout passed to the
	/// socket's Connect.
	/// </summary>
	private float m_timeOut = 10f;
	private bool m_isDebugPrint;
	/// <summary>
	/// One limit shared by resends per request and by reconnect attempts before the error prompt is
	/// raised.
	/// </summary>
	private int m_retryCount;
	private bool m_isEnablePing;
	private bool m_isDebugMode;
	/// <summary>
	/// Receives the resume continuation from _askErrorCallback; when this is null, the continuation
	/// runs at once with false.
	/// </summary>
	private Action<Action<bool>> m_errorCallbackFunc;
	/// <summary>
	/// Called with the header's critical code after every pending request has been dropped.
	/// </summary>
	private Action<CriticalCode> m_forceLoginCallback;
	/// <summary>
	/// The begin callback fires once when reconnect attempts start. The end callback fires when the
	/// socket is open again or when the error prompt is raised.
	/// </summary>
	private Action m_resumeBeginCallback;
	private Action m_resumeEndCallback;

	/// <summary>
	/// The user ID, auth ticket and version are copied into each envelope at the moment _request
	/// builds it. Changing them later does not affect requests already queued, because their bytes
	/// are fixed.
	/// </summary>
	private ulong m_userId;
	private string m_authTicket = string.Empty;
	private int m_masterDataVersion;
	/// <summary>
	/// Only ever incremented and never reset, not even by ClearAll, so the first ID is 1 and 0 can
	/// mean that nothing was queued.
	/// </summary>
	private uint m_lastRequestId;

	/// <summary>
	/// Reconnect attempts since the socket was last seen open. Connect, a resume in
	/// ApplicationPause, any Update with an open socket, and the resume continuation all set it
	/// back to 0.
	/// </summary>
	private int m_reconnectCount;
	/// <summary>
	/// The m_clock time before which no new reconnect attempt is made. It starts at 0, so the first
	/// attempt happens immediately.
	/// </summary>
	private double m_reconnectTime;
	/// <summary>
	/// True between the resume-begin and resume-end callbacks, so that each fires only once per
	/// outage.
	/// </summary>
	private bool m_isResuming;
	/// <summary>
	/// While true, Update stops after delivering debug replies, which halts sends, resends and
	/// reconnects until the continuation runs.
	/// </summary>
	private bool m_isWaitErrorCallback;

	/// <summary>
	/// Scans PrpgMessage's public properties once. Each one named msg_ followed by an integer, such
	/// as msg_12, is entered both under its property type and under message ID 12; other properties
	/// are ignored. If two msg_ properties share a type, the one enumerated later replaces the
	/// earlier in the type map.
	/// </summary>
	static AcNetworkManager()
	{
		foreach (PropertyInfo property in typeof(PrpgMessage).GetProperties())
		{
			int id;
			if (property.Name.StartsWith("msg_") && int.TryParse(property.Name.Substring(4), out id))
			{
				m_bodyPropertyDict[property.PropertyType] = property;
				m_idPropertyDict[(PrpgMessageID)id] = property;
			}
		}
	}

	public static bool IsReady()
	{
		// Debug mode counts as ready with no socket at all; otherwise the socket manager's static
		// check decides.
		return LcSingleton<AcNetworkManager>.Instance.m_isDebugMode || AcNetworkWebSocketManager.IsReady();
	}

	public void Connect(string aUrl, bool aEnableUseServer, float aTimeOut, bool aIsDebugPrint, int aRetryCount, bool aIsEnablePing, Action<Action<bool>> aConnectionErrorCallbackResume, Action<CriticalCode> aConnectionErrorCallbackForceLogin, Action aConnectionErrorCallbackResumeBegin, Action aConnectionErrorCallbackResumeEnd)
	{
		// Settings and callbacks are stored on every call, even when the early return below skips
		// connecting, so calling again can change timeouts and callbacks without reconnecting.
		m_enableUseServer = aEnableUseServer;
		m_timeOut = aTimeOut;
		m_isDebugPrint = aIsDebugPrint;
		m_retryCount = aRetryCount;
		m_isEnablePing = aIsEnablePing;
		m_errorCallbackFunc = aConnectionErrorCallbackResume;
		m_forceLoginCallback = aConnectionErrorCallbackForceLogin;
		m_resumeBeginCallback = aConnectionErrorCallbackResumeBegin;
		m_resumeEndCallback = aConnectionErrorCallbackResumeEnd;
		// No socket is opened while the server is disabled, and no reconnect happens when the URL
		// is the one already in use and the socket reports it is running.
		if (!m_enableUseServer || (aUrl == m_url && m_webSocket.IsRunning))
		{
			return;
		}
		m_url = aUrl;
		// A fresh connection starts with the full reconnect budget.
		m_reconnectCount = 0;
		_connect();
	}

	public bool IsEnableUseServer()
	{
		return m_enableUseServer;
	}

	public void SetErrorCallbackFunc(Action<Action<bool>> aCallback)
	{
		// Replaces only the resume-prompt callback; the other callbacks stay as Connect set them.
		m_errorCallbackFunc = aCallback;
	}

	public void SetSessionInfo(ulong aUserId, string aAuthTicket)
	{
		m_userId = aUserId;
		m_authTicket = aAuthTicket;
	}

	public void SetUserId(ulong aUserId)
	{
		m_userId = aUserId;
	}

	public void SetMasterDataVersion(int aVersion)
	{
		m_masterDataVersion = aVersion;
	}

	/// 認証チケット無しで (ダンジョンから直接) 動かすとき. サーバーへ送らず空の成功応答を返す
	public void SetDebugMode(bool aIsDebugMode)
	{
		// In debug mode _request skips the socket and queues a default reply, and IsReady reports
		// true.
		m_isDebugMode = aIsDebugMode;
	}

	public void ApplicationPause(bool aIsPause)
	{
		// Before Connect or after ClearAll there is nothing to close or reopen.
		if (m_url == null)
		{
			return;
		}
		if (aIsPause)
		{
			// Only the socket is closed; pending requests stay in m_requestList.
			m_webSocket.Close();
		}
		else
		{
			// On resume the reconnect budget is reset and _connect marks every pending request as
			// unsent, so all of them go out again once the socket opens.
			m_reconnectCount = 0;
			_connect();
		}
	}

	/// 送信中のリクエストと接続を捨てる (ログインからやり直すとき)
	public void ClearAll()
	{
		// Pending requests are dropped without their error callbacks being called, and the static
		// callback registrations are kept.
		m_requestList.Clear();
		m_debugAnswerQueue.Clear();
		m_webSocket.Close();
		// With the URL cleared, Update stays idle and ApplicationPause does nothing until Connect
		// runs again.
		m_url = null;
		m_isResuming = false;
		m_isWaitErrorCallback = false;
	}

	public void Update()
	{
		// Debug replies are delivered before any connection check, so debug mode works with no URL
		// or socket. A reply queued by a callback during this loop is delivered in the same pass.
		while (m_debugAnswerQueue.Count > 0)
		{
			_receive(m_debugAnswerQueue.Dequeue());
		}
		// No connection is wanted, or the error prompt is still waiting for its answer.
		if (m_url == null || m_isWaitErrorCallback)
		{
			return;
		}
		double now = m_clock.Elapsed.TotalSeconds;
		// While the socket is lost, this frame only runs the reconnect timer; nothing is received
		// or sent.
		if (m_webSocket.IsLost)
		{
			_updateReconnect(now);
			return;
		}
		// Still connecting, so nothing is received or sent until the socket is open.
		if (!m_webSocket.IsOpen)
		{
			return;
		}
		// The first frame with an open socket after an outage ends the resume bracket.
		if (m_isResuming)
		{
			m_isResuming = false;
			if (m_resumeEndCallback != null)
			{
				m_resumeEndCallback();
			}
		}
		// An open socket restores the full reconnect budget.
		m_reconnectCount = 0;

		byte[] data;
		// Every frame received since the last Update is deserialized into a PrpgMessage and
		// dispatched before any sending happens.
		while (m_webSocket.TryReceive(out data))
		{
			PrpgMessage message;
			using (MemoryStream stream = new MemoryStream(data))
			{
				message = (PrpgMessage)m_serializer.Deserialize(stream, null, typeof(PrpgMessage));
			}
			_receive(message);
		}

		// Works on a snapshot because _askErrorCallback may run the continuation synchronously,
		// which clears the list and calls error callbacks that may queue new requests.
		foreach (Request request in m_requestList.ToArray())
		{
			// New requests, and those reset by a reconnect or a retry answer, go out on the first
			// frame with an open socket.
			if (!request.m_isSent)
			{
				_send(request, now);
			}
			else if (now - request.m_sendTime >= m_timeOut)
			{
				// With m_timeOut 10 and m_retryCount 3, a request first sent at 0 is resent at 10,
				// 20 and 30. At 40, m_retry is 3 and the error prompt is raised, after four sends
				// in all.
				if (request.m_retry >= m_retryCount)
				{
					_askErrorCallback();
					// The remaining requests in the snapshot are left for a later frame.
					return;
				}
				request.m_retry++;
				_send(request, now);
			}
		}
	}

	private void _updateReconnect(double aNow)
	{
		// Limits reconnect attempts to one per second of m_clock time.
		if (aNow < m_reconnectTime)
		{
			return;
		}
		// With a count of 3, attempts are made at t, t+1 and t+2 without the socket being seen
		// open; the next tick that is due, at t+3, raises the error prompt instead.
		if (m_reconnectCount >= m_retryCount)
		{
			_askErrorCallback();
			return;
		}
		// The begin callback fires only on the first attempt of an outage.
		if (!m_isResuming)
		{
			m_isResuming = true;
			if (m_resumeBeginCallback != null)
			{
				m_resumeBeginCallback();
			}
		}
		m_reconnectCount++;
		// The next attempt is due one second later.
		m_reconnectTime = aNow + 1.0;
		_connect();
	}

	/// つなぎ直したら送信中のものは全部送り直す
	private void _connect()
	{
		// Every pending request is marked unsent, so Update resends it with its original bytes and
		// request ID once the new socket opens. m_retry and m_sendTime keep their values.
		foreach (Request request in m_requestList)
		{
			request.m_isSent = false;
		}
		m_webSocket.Connect(m_url, m_timeOut, m_isEnablePing);
	}

	/// 通信できないとき: 再開するか問う. はい = もう一度つなぎ直して送り直す, いいえ = 各リクエストのエラーコールバックを呼んで捨てる
	private void _askErrorCallback()
	{
		// If a reconnect outage is in progress, resume-end fires before the prompt, so every begin
		// is paired with an end.
		if (m_isResuming)
		{
			m_isResuming = false;
			if (m_resumeEndCallback != null)
			{
				m_resumeEndCallback();
			}
		}
		// Halts Update until the continuation below runs.
		m_isWaitErrorCallback = true;
		// The continuation may be called later, for example from UI code. It lets Update run again
		// and restores the reconnect budget with no delay.
		Action<bool> resume = (bool aIsRetry) =>
		{
			m_isWaitErrorCallback = false;
			m_reconnectCount = 0;
			m_reconnectTime = 0;
			// Retry: every pending request goes out again with a fresh retry count, after the
			// socket reopens if it was lost.
			if (aIsRetry)
			{
				foreach (Request request in m_requestList)
				{
					request.m_isSent = false;
					request.m_retry = 0;
				}
				return;
			}
			// Decline: the list is emptied before any error callback runs, so a callback that
			// queues a new request adds it to an empty list, and that new request is not failed.
			Request[] failedList = m_requestList.ToArray();
			m_requestList.Clear();
			foreach (Request request in failedList)
			{
				if (request.m_errorCallback != null)
				{
					request.m_errorCallback(request.m_messageId, request.m_body);
				}
			}
		};
		if (m_errorCallbackFunc != null)
		{
			m_errorCallbackFunc(resume);
		}
		else
		{
			// With no prompt callback the answer counts as a decline at once, and every pending
			// request fails.
			resume(false);
		}
	}

	private uint _request(IExtensible aBody, DgCallbackRequestError aErrorCallback)
	{
		// Returns 0 without queuing when both the server and debug mode are off. Real IDs start at
		// 1, so callers can treat 0 as nothing sent.
		if (!m_enableUseServer && !m_isDebugMode)
		{
			return 0;
		}
		// The body's runtime type must match a msg_ property of PrpgMessage, or the indexer throws
		// KeyNotFoundException. The message ID comes from that property's name: msg_12 gives 12.
		PropertyInfo property = m_bodyPropertyDict[aBody.GetType()];
		Request request = new Request();
		// The ID is taken before serialization, so the same value is stored on the entry and
		// embedded in the bytes.
		request.m_id = ++m_lastRequestId;
		request.m_messageId = (PrpgMessageID)int.Parse(property.Name.Substring(4));
		request.m_body = aBody;
		request.m_errorCallback = aErrorCallback;

		PrpgMessage message = new PrpgMessage();
		message.session_info = new SessionInfo();
		message.session_info.user_id = m_userId;
		// The uint ID is cast to int here and back to uint in _receive; in C#'s default unchecked
		// context this round trip keeps the value.
		message.session_info.request_id = (int)request.m_id;
		message.session_info.authTicket = m_isDebugAuthTicket ? string.Empty : m_authTicket;
		message.session_info.m_version = m_masterDataVersion;
		message.msg_id = request.m_messageId;
		// Setting the body through its msg_ property places it in the matching slot of the
		// envelope.
		property.SetValue(message, aBody);

		// Debug mode skips serialization. It builds a reply whose message ID is the request's plus
		// one, with a fresh header and a default-constructed body of that reply's property type.
		// If no msg_ property exists for that ID, the lookup throws. The header carries the
		// default critical code, so _receive dispatches the reply normally.
		if (m_isDebugMode)
		{
			PrpgMessage answer = new PrpgMessage();
			answer.session_info = new SessionInfo();
			answer.session_info.request_id = message.session_info.request_id;
			answer.session_info.header = new S2C_Header();
			answer.msg_id = request.m_messageId + 1;
			m_idPropertyDict[answer.msg_id].SetValue(answer, Activator.CreateInstance(m_idPropertyDict[answer.msg_id].PropertyType));
			// Still queued so that _receive can match the fake reply by request ID on the next
			// Update.
			m_requestList.Add(request);
			m_debugAnswerQueue.Enqueue(answer);
			return request.m_id;
		}
		// Serialized once; every resend reuses m_data.
		using (MemoryStream stream = new MemoryStream())
		{
			m_serializer.Serialize(stream, message);
			request.m_data = stream.ToArray();
		}
		// Only queued here; the actual send happens in the next Update that finds the socket open.
		m_requestList.Add(request);
		if (m_isDebugPrint)
		{
			LcLogger.Debug("[AcNetworkManager] send " + request.m_messageId + " id:" + request.m_id);
		}
		return request.m_id;
	}

	private void _send(Request aRequest, double aNow)
	{
		// The send time is Update's frame time, so the timeout counts from the frame in which the
		// bytes were handed to the socket.
		aRequest.m_isSent = true;
		aRequest.m_sendTime = aNow;
		m_webSocket.Send(aRequest.m_data);
	}

	private void _receive(PrpgMessage aMessage)
	{
		// Replies are matched by request ID alone. A reply whose request is already gone is
		// ignored, for example the second answer to a resent request, or one that arrives after
		// ClearAll.
		uint requestId = (uint)aMessage.session_info.request_id;
		Request request = m_requestList.Find(r => r.m_id == requestId);
		if (request == null)
		{
			// 再送したものへの二度目の応答など
			return;
		}
		// Removed before dispatch, so a later duplicate reply is ignored and a callback can queue
		// new requests freely.
		m_requestList.Remove(request);
		S2C_Header header = aMessage.session_info.header;
		if (m_isDebugPrint)
		{
			LcLogger.Debug("[AcNetworkManager] receive " + aMessage.msg_id + " id:" + requestId + " result:" + header.result_code);
		}
		// Any non-default critical code drops every pending request without calling their error
		// callbacks and passes the code to the force-login callback; the reply body is not
		// dispatched.
		if (header.critical_code != default(CriticalCode))
		{
			m_requestList.Clear();
			if (m_forceLoginCallback != null)
			{
				m_forceLoginCallback(header.critical_code);
			}
			return;
		}
		PropertyInfo property;
		// Unknown message IDs, and S2C types with no registered callback, are dropped silently;
		// the request has already been removed either way.
		if (!m_idPropertyDict.TryGetValue(aMessage.msg_id, out property))
		{
			return;
		}
		List<Delegate> callbackList;
		if (!m_callbackDict.TryGetValue(property.PropertyType, out callbackList))
		{
			return;
		}
		AcReceiveHeader receiveHeader = new AcReceiveHeader();
		receiveHeader.Header = header;
		receiveHeader.RequestId = requestId;
		// The body is read through the reflected property and passed untyped; DynamicInvoke checks
		// it against each delegate's parameter types.
		object body = property.GetValue(aMessage);
		// Loops over a copy, so a callback can register or unregister during dispatch without
		// breaking the loop.
		foreach (Delegate callback in callbackList.ToArray())
		{
			try
			{
				callback.DynamicInvoke(receiveHeader, body);
			}
			catch (TargetInvocationException e)
			{
				// DynamicInvoke wraps a callback's exception in TargetInvocationException.
				// Rethrowing the inner exception through ExceptionDispatchInfo keeps its original
				// stack trace and stops dispatch to the remaining callbacks.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	internal static uint RequestNetwork(IExtensible aBody, DgCallbackRequestError aErrorCallback)
	{
		// Shared entry point for every RequestNetworkX wrapper. The returned ID equals
		// AcReceiveHeader.RequestId in the matching reply callback.
		return LcSingleton<AcNetworkManager>.Instance._request(aBody, aErrorCallback);
	}

	/// コールバックの第2引数の型 (S2C_X) で登録する
	internal static void RegistNetworkCallback(Delegate aCallback)
	{
		// Keys the callback by the type of its delegate's second Invoke parameter; a
		// DgNetworkCallbackLogin, for example, is stored under S2C_Login, the property type that
		// _receive looks up. The map is static, so registrations can be made before Connect and
		// they survive ClearAll. Registering the same delegate twice makes it run twice per reply.
		Type type = aCallback.GetType().GetMethod("Invoke").GetParameters()[1].ParameterType;
		List<Delegate> callbackList;
		if (!m_callbackDict.TryGetValue(type, out callbackList))
		{
			callbackList = new List<Delegate>();
			m_callbackDict[type] = callbackList;
		}
		callbackList.Add(aCallback);
	}

	internal static void UnregistNetworkCallback(Delegate aCallback)
	{
		Type type = aCallback.GetType().GetMethod("Invoke").GetParameters()[1].ParameterType;
		List<Delegate> callbackList;
		if (m_callbackDict.TryGetValue(type, out callbackList))
		{
			// List.Remove drops only the first equal delegate, so a delegate registered twice
			// needs two unregisters. A type with no list is ignored.
			callbackList.Remove(aCallback);
		}
	}

	protected override void _onDisposeManaged()
	{
		// Closing the socket is the only cleanup; the static registrations remain.
		m_webSocket.Close();
	}

	/// <summary>
	/// Each feature below comes as a typed register, a typed unregister and, where present, a
	/// request builder. The typed delegate fixes the S2C type used as the key, so the handler needs
	/// no cast. Each builder returns the ID from _request, which is 0 when nothing was queued. The
	/// error callback defaults to null, in which case a declined resume drops the request without
	/// notice.
	/// </summary>
	public static void RegistNetworkCallbackAddFriend(DgNetworkCallbackAddFriend aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackAddFriend(DgNetworkCallbackAddFriend aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkAddFriend(UserSearchType aSearchType, string aFriendCode, long aUserId, long aFacebookId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_AddFriend { user_search_type = aSearchType, friend_code = aFriendCode, add_user_id = aUserId, fecebook_id = aFacebookId }, aErrorCallback); }

	public static void RegistNetworkCallbackBuyUserGold(DgNetworkCallbackBuyUserGold aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackBuyUserGold(DgNetworkCallbackBuyUserGold aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkBuyUserGold(long aUserId, string aShopKeyName, int aGem, int aGold, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_BuyUserGold { user_id = aUserId, shop_key_name = aShopKeyName, current_gem = aGem, current_gold = aGold }, aErrorCallback); }

	public static void RegistNetworkCallbackBuyUserItem(DgNetworkCallbackBuyUserItem aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackBuyUserItem(DgNetworkCallbackBuyUserItem aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// Each argument maps one to one onto a body field; aIsBaseShop goes to base_shop_flg.
	/// </summary>
	public static uint RequestNetworkBuyUserItem(long aUserId, long aSellerUserId, int aNormalIndex, int aOptionIndex, ItemInfo aItemInfo, int aShopType, bool aIsBaseShop, int aMoneyType, int aCurrentGem, int aCurrentGold, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_BuyUserItem { user_id = aUserId, seller_user_id = aSellerUserId, shop_list_normal_index = aNormalIndex, shop_list_option_index = aOptionIndex, item_info = aItemInfo, shop_type = aShopType, base_shop_flg = aIsBaseShop, money_type = aMoneyType, current_gem = aCurrentGem, current_gold = aCurrentGold }, aErrorCallback); }

	public static void RegistNetworkCallbackChangeGender(DgNetworkCallbackChangeGender aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackChangeGender(DgNetworkCallbackChangeGender aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkChangeGender(int aJobId, GenderType aGenderType, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ChangeGender { job_id = aJobId, gender_type = aGenderType }, aErrorCallback); }

	public static void RegistNetworkCallbackChangeJob(DgNetworkCallbackChangeJob aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackChangeJob(DgNetworkCallbackChangeJob aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkChangeJob(int aJobId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ChangeJob { job_id = aJobId }, aErrorCallback); }

	public static void RegistNetworkCallbackChangeJobColor(DgNetworkCallbackChangeJobColor aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackChangeJobColor(DgNetworkCallbackChangeJobColor aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// List fields are filled with AddRange after construction rather than in the initializer. A
	/// null list argument makes AddRange throw, so pass an empty list when there is nothing to
	/// send.
	/// </summary>
	public static uint RequestNetworkChangeJobColor(List<JobInfo> aJobInfoList, DgCallbackRequestError aErrorCallback = null)
	{ C2S_ChangeJobColor body = new C2S_ChangeJobColor(); body.job_info.AddRange(aJobInfoList); return RequestNetwork(body, aErrorCallback); }

	public static void RegistNetworkCallbackChangeUserEquip(DgNetworkCallbackChangeUserEquip aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackChangeUserEquip(DgNetworkCallbackChangeUserEquip aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkChangeUserEquip(long aUserId, ItemInfo aWeaponItemInfo, ItemInfo aShieldItemInfo, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ChangeUserEquip { user_id = aUserId, weapon_item_info = aWeaponItemInfo, shield_item_info = aShieldItemInfo }, aErrorCallback); }

	public static void RegistNetworkCallbackChangeUserItemBag(DgNetworkCallbackChangeUserItemBag aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackChangeUserItemBag(DgNetworkCallbackChangeUserItemBag aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// Items to add and to remove are appended to separate lists, and both arguments must be
	/// non-null.
	/// </summary>
	public static uint RequestNetworkChangeUserItemBag(long aUserId, List<ItemInfo> aAddItem, List<ItemInfo> aRemoveItem, DgCallbackRequestError aErrorCallback = null)
	{ C2S_ChangeUserItemBag body = new C2S_ChangeUserItemBag { user_id = aUserId }; body.add_item.AddRange(aAddItem); body.remove_item.AddRange(aRemoveItem); return RequestNetwork(body, aErrorCallback); }

	/// <summary>
	/// change_language is always set to true, so every call asks for a language change.
	/// </summary>
	public static uint RequestNetworkChangeUserOption(LanguageType aLanguageType, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ChangeUserOption { change_language = true, language_type = aLanguageType }, aErrorCallback); }

	public static void RegistNetworkCallbackChangeUserProfile(DgNetworkCallbackChangeUserProfile aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackChangeUserProfile(DgNetworkCallbackChangeUserProfile aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkChangeUserProfile(UserComment aUserComment, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ChangeUserProfile { user_comment = aUserComment }, aErrorCallback); }

	public static void RegistNetworkCallbackChangeUserWarehouse(DgNetworkCallbackChangeUserWarehouse aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackChangeUserWarehouse(DgNetworkCallbackChangeUserWarehouse aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkChangeUserWarehouse(long aUserId, ItemInfo aItemInfo, bool aIsGet, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ChangeUserWarehouse { user_id = aUserId, item_info = aItemInfo, is_get = aIsGet }, aErrorCallback); }

	public static void RegistNetworkCallbackCheckFollower(DgNetworkCallbackCheckFollower aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackCheckFollower(DgNetworkCallbackCheckFollower aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// Requests with no arguments send a default-constructed body.
	/// </summary>
	public static uint RequestNetworkCheckFollower(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_CheckFollower(), aErrorCallback); }

	public static void RegistNetworkCallbackCheckNewArrivals(DgNetworkCallbackCheckNewArrivals aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackCheckNewArrivals(DgNetworkCallbackCheckNewArrivals aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkCheckNewArrivals(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_CheckNewArrivals(), aErrorCallback); }

	public static void RegistNetworkCallbackCheckStartStage(DgNetworkCallbackCheckStartStage aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackCheckStartStage(DgNetworkCallbackCheckStartStage aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// Scalars go in the initializer, and the three list arguments are appended afterwards; each
	/// list must be non-null.
	/// </summary>
	public static uint RequestNetworkCheckStartStage(long aUserId, int aMapId, int aStageId, int aDungeonId, StartFloorType aStartFloorType, StartLevelType aStartLevelType, List<StartOptionType> aStartOptionType, List<long> aCollaboUserId, int aStartFloorId, int aEventDungeonId, List<ItemInfo> aStartUseItemInfo, DgCallbackRequestError aErrorCallback = null)
	{
		C2S_CheckStartStage body = new C2S_CheckStartStage { user_id = aUserId, map_id = aMapId, stage_id = aStageId, dungeon_id = aDungeonId, start_floor_type = aStartFloorType, start_level_type = aStartLevelType, start_floor_id = aStartFloorId, event_dungeon_id = aEventDungeonId };
		body.start_option_type.AddRange(aStartOptionType); body.collabo_user_id.AddRange(aCollaboUserId); body.start_use_item_info.AddRange(aStartUseItemInfo);
		return RequestNetwork(body, aErrorCallback);
	}

	public static void RegistNetworkCallbackCheckUserLoginReward(DgNetworkCallbackCheckUserLoginReward aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackCheckUserLoginReward(DgNetworkCallbackCheckUserLoginReward aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkCheckUserLoginReward(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_CheckUserLoginReward(), aErrorCallback); }

	public static void RegistNetworkCallbackContinueUserDungeon(DgNetworkCallbackContinueUserDungeon aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackContinueUserDungeon(DgNetworkCallbackContinueUserDungeon aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkContinueUserDungeon(long aUserId, int aMapId, int aStageId, int aDungeonId, int aFloorId, int aLevel, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ContinueUserDungeon { user_id = aUserId, map_id = aMapId, stage_id = aStageId, dungeon_id = aDungeonId, floor_id = aFloorId, level = aLevel }, aErrorCallback); }

	public static void RegistNetworkCallbackCreateChara(DgNetworkCallbackCreateChara aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackCreateChara(DgNetworkCallbackCreateChara aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// The one-time auth ticket travels in the body, while the envelope's session ticket is still
	/// whatever SetSessionInfo last stored.
	/// </summary>
	public static uint RequestNetworkCreateChara(string aAccId, string aUserName, PlatformType aPlatformType, string aOneTimeAuthTicket, GenderType aGenderType, string aCountryCode, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_CreateChara { acc_id = aAccId, user_name = aUserName, platform_type = aPlatformType, onetime_auth_ticket = aOneTimeAuthTicket, gender_type = aGenderType, country_code = aCountryCode }, aErrorCallback); }

	public static void RegistNetworkCallbackDestroyPot(DgNetworkCallbackDestroyPot aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackDestroyPot(DgNetworkCallbackDestroyPot aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkDestroyPot(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_DestroyPot(), aErrorCallback); }

	public static void RegistNetworkCallbackEntryFacebookId(DgNetworkCallbackEntryFacebookId aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackEntryFacebookId(DgNetworkCallbackEntryFacebookId aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkEntryFacebookId(long aUserId, long aFacebookId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_EntryFacebookId { user_id = aUserId, facebook_id = aFacebookId }, aErrorCallback); }

	public static void RegistNetworkCallbackEntrySerialCode(DgNetworkCallbackEntrySerialCode aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackEntrySerialCode(DgNetworkCallbackEntrySerialCode aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkEntrySerialCode(string aSerialCode, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_EntrySerialCode { serial_code = aSerialCode }, aErrorCallback); }

	public static void RegistNetworkCallbackExtendItemBag(DgNetworkCallbackExtendItemBag aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackExtendItemBag(DgNetworkCallbackExtendItemBag aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkExtendItemBag(long aUserId, int aExtensionLevel, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ExtendItemBag { user_id = aUserId, extension_level = aExtensionLevel }, aErrorCallback); }

	public static void RegistNetworkCallbackExtendWarehouse(DgNetworkCallbackExtendWarehouse aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackExtendWarehouse(DgNetworkCallbackExtendWarehouse aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkExtendWarehouse(int aExtensionLevel, int aCurrentGem, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_ExtendWarehouse { extension_level = aExtensionLevel, current_gem = aCurrentGem }, aErrorCallback); }

	public static void RegistNetworkCallbackForgeFickleItem(DgNetworkCallbackForgeFickleItem aCallback) { RegistNetworkCallback(aCallback); }
	/// <summary>
	/// Replies reach these callbacks only through a pending request with the same request ID, since
	/// _receive ignores IDs it does not know.
	/// </summary>
	public static void UnregistNetworkCallbackForgeFickleItem(DgNetworkCallbackForgeFickleItem aCallback) { UnregistNetworkCallback(aCallback); }

	public static void RegistNetworkCallbackGetAcquaintanceList(DgNetworkCallbackGetAcquaintanceList aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetAcquaintanceList(DgNetworkCallbackGetAcquaintanceList aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetAcquaintanceList(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_GetAcquaintanceList(), aErrorCallback); }

	public static void RegistNetworkCallbackGetAssetServerInfo(DgNetworkCallbackGetAssetServerInfo aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetAssetServerInfo(DgNetworkCallbackGetAssetServerInfo aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetAssetServerInfo(PlatformType aPlatformType, int aBundleVersion, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetAssetServerInfo { platform_type = aPlatformType, bundle_version = aBundleVersion }, aErrorCallback); }

	public static void RegistNetworkCallbackGetCoopMissionList(DgNetworkCallbackGetCoopMissionList aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetCoopMissionList(DgNetworkCallbackGetCoopMissionList aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetCoopMissionList(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_GetCoopMissionList(), aErrorCallback); }

	public static void RegistNetworkCallbackGetDailyMissionList(DgNetworkCallbackGetDailyMissionList aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetDailyMissionList(DgNetworkCallbackGetDailyMissionList aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetDailyMissionList(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_GetDailyMissionList(), aErrorCallback); }

	public static void RegistNetworkCallbackGetDestroyPotCount(DgNetworkCallbackGetDestroyPotCount aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetDestroyPotCount(DgNetworkCallbackGetDestroyPotCount aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetDestroyPotCount(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_GetDestroyPotCount(), aErrorCallback); }

	public static void RegistNetworkCallbackGetEventRanking(DgNetworkCallbackGetEventRanking aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetEventRanking(DgNetworkCallbackGetEventRanking aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetEventRanking(int aEventDungeonId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetEventRanking { event_dungeon_id = aEventDungeonId }, aErrorCallback); }

	public static void RegistNetworkCallbackGetEventRankingList(DgNetworkCallbackGetEventRankingList aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetEventRankingList(DgNetworkCallbackGetEventRankingList aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// Paging values and the aAll flag are copied into the body unchanged.
	/// </summary>
	public static uint RequestNetworkGetEventRankingList(int aEventDungeonId, bool aAll, int aOffset, int aLimit, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetEventRankingList { event_dungeon_id = aEventDungeonId, all = aAll, offset = aOffset, limit = aLimit }, aErrorCallback); }

	public static void RegistNetworkCallbackGetInvitationStatus(DgNetworkCallbackGetInvitationStatus aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetInvitationStatus(DgNetworkCallbackGetInvitationStatus aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetInvitationStatus(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_GetInvitationStatus(), aErrorCallback); }

	public static void RegistNetworkCallbackGetServerData(DgNetworkCallbackGetServerData aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetServerData(DgNetworkCallbackGetServerData aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetServerData(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_GetServerData(), aErrorCallback); }

	public static void RegistNetworkCallbackGetUserAbility(DgNetworkCallbackGetUserAbility aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserAbility(DgNetworkCallbackGetUserAbility aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserAbility(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_GetUserAbility(), aErrorCallback); }

	public static void RegistNetworkCallbackGetUserCoffinData(DgNetworkCallbackGetUserCoffinData aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserCoffinData(DgNetworkCallbackGetUserCoffinData aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserCoffinData(long aUserId, int aMapId, int aStageId, int aDungeonId, int aFloorId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserCoffinData { user_id = aUserId, map_id = aMapId, stage_id = aStageId, dungeon_id = aDungeonId, floor_id = aFloorId }, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserFacebookNotFriend(DgNetworkCallbackGetUserFacebookNotFriend aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserFacebookNotFriend(DgNetworkCallbackGetUserFacebookNotFriend aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserFacebookNotFriend(List<long> aFacebookIdList, bool aAll, DgCallbackRequestError aErrorCallback = null)
	{ C2S_GetUserFacebookNotFriend body = new C2S_GetUserFacebookNotFriend { all = aAll }; body.facebook_id.AddRange(aFacebookIdList); return RequestNetwork(body, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserFollowerList(DgNetworkCallbackGetUserFollowerList aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserFollowerList(DgNetworkCallbackGetUserFollowerList aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserFollowerList(int aOffset, int aLimit, bool aAll, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserFollowerList { offset = aOffset, limit = aLimit, all = aAll }, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserFriendCode(DgNetworkCallbackGetUserFriendCode aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserFriendCode(DgNetworkCallbackGetUserFriendCode aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserFriendCode(long aUserId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserFriendCode { user_id = aUserId }, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserFriendList(DgNetworkCallbackGetUserFriendList aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserFriendList(DgNetworkCallbackGetUserFriendList aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserFriendList(long aUserId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserFriendList { user_id = aUserId }, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserInfo(DgNetworkCallbackGetUserInfo aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserInfo(DgNetworkCallbackGetUserInfo aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserInfo(long aUserId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserInfo { user_id = aUserId }, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserItemBox(DgNetworkCallbackGetUserItemBox aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserItemBox(DgNetworkCallbackGetUserItemBox aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserItemBox(int aLimit, int aOffset, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserItemBox { limit = aLimit, offset = aOffset }, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserItemInfo(DgNetworkCallbackGetUserItemInfo aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserItemInfo(DgNetworkCallbackGetUserItemInfo aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserItemInfo(bool aInBag, ItemType aItemType, int aOffset, int aLimit, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserItemInfo { in_bag = aInBag, item_type = aItemType, offset = aOffset, limit = aLimit }, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserJobList(DgNetworkCallbackGetUserJobList aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserJobList(DgNetworkCallbackGetUserJobList aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserJobList(DgCallbackRequestError aErrorCallback = null) { return RequestNetwork(new C2S_GetUserJobList(), aErrorCallback); }

	public static void RegistNetworkCallbackGetUserRanking(DgNetworkCallbackGetUserRanking aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserRanking(DgNetworkCallbackGetUserRanking aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserRanking(long aUserId, int aMapId, int aStageId, int aDungeonId, int aRankingType, int aOffset, int aLimit, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserRanking { user_id = aUserId, map_id = aMapId, stage_id = aStageId, dungeon_id = aDungeonId, ranking_type = aRankingType, offset = aOffset, limit = aLimit }, aErrorCallback); }

	public static void RegistNetworkCallbackGetUserSimpleData(DgNetworkCallbackGetUserSimpleData aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackGetUserSimpleData(DgNetworkCallbackGetUserSimpleData aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkGetUserSimpleData(long aUserId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_GetUserSimpleData { user_id = aUserId }, aErrorCallback); }

	public static void RegistNetworkCallbackLogin(DgNetworkCallbackLogin aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackLogin(DgNetworkCallbackLogin aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// Like every request, login goes through _request, so it carries whatever user ID and session
	/// ticket are set at the moment it is queued.
	/// </summary>
	public static uint RequestNetworkLogin(string aAccId, PlatformType aPlatformType, string aOneTimeAuthTicket, InterruptStageData aInterruptStageData, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_Login { acc_id = aAccId, platform_type = aPlatformType, onetime_auth_ticket = aOneTimeAuthTicket, interrupt_stage_data = aInterruptStageData }, aErrorCallback); }

	public static void RegistNetworkCallbackOpenUserItemBox(DgNetworkCallbackOpenUserItemBox aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackOpenUserItemBox(DgNetworkCallbackOpenUserItemBox aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// The box IDs are appended to item_box_id_list; a null list throws.
	/// </summary>
	public static uint RequestNetworkOpenUserItemBox(List<long> aItemBoxIdList, DgCallbackRequestError aErrorCallback = null)
	{ C2S_OpenUserItemBox body = new C2S_OpenUserItemBox(); body.item_box_id_list.AddRange(aItemBoxIdList); return RequestNetwork(body, aErrorCallback); }

	public static void RegistNetworkCallbackPlayAbilityGacha(DgNetworkCallbackPlayAbilityGacha aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackPlayAbilityGacha(DgNetworkCallbackPlayAbilityGacha aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkPlayAbilityGacha(int aCurrentGem, int aCurrentGold, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_PlayAbilityGacha { current_gem = aCurrentGem, current_gold = aCurrentGold }, aErrorCallback); }

	public static void RegistNetworkCallbackPlayJobGacha(DgNetworkCallbackPlayJobGacha aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackPlayJobGacha(DgNetworkCallbackPlayJobGacha aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkPlayJobGacha(int aJobGachaId, int aCurrentGem, int aCurrentGold, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_PlayJobGacha { job_gacha_id = aJobGachaId, current_gem = aCurrentGem, current_gold = aCurrentGold }, aErrorCallback); }

	public static void RegistNetworkCallbackRecoverUserStamina(DgNetworkCallbackRecoverUserStamina aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackRecoverUserStamina(DgNetworkCallbackRecoverUserStamina aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkRecoverUserStamina(long aUserId, string aShopKeyName, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_RecoverUserStamina { user_id = aUserId, shop_key_name = aShopKeyName }, aErrorCallback); }

	public static void RegistNetworkCallbackRemoveFacebookId(DgNetworkCallbackRemoveFacebookId aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackRemoveFacebookId(DgNetworkCallbackRemoveFacebookId aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkRemoveFacebookId(long aUserId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_RemoveFacebookId { user_id = aUserId }, aErrorCallback); }

	public static void RegistNetworkCallbackRemoveUserFriendList(DgNetworkCallbackRemoveUserFriendList aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackRemoveUserFriendList(DgNetworkCallbackRemoveUserFriendList aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkRemoveUserFriendList(long aUserId, long aTargetUserId, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_RemoveUserFriendList { user_id = aUserId, target_user_id = aTargetUserId }, aErrorCallback); }

	public static void RegistNetworkCallbackSaleUserItem(DgNetworkCallbackSaleUserItem aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackSaleUserItem(DgNetworkCallbackSaleUserItem aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkSaleUserItem(long aUserId, List<ItemInfo> aItemInfo, DgCallbackRequestError aErrorCallback = null)
	{ C2S_SaleUserItem body = new C2S_SaleUserItem { user_id = aUserId }; body.item_info.AddRange(aItemInfo); return RequestNetwork(body, aErrorCallback); }

	public static void RegistNetworkCallbackSearchUserData(DgNetworkCallbackSearchUserData aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackSearchUserData(DgNetworkCallbackSearchUserData aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkSearchUserData(long aUserId, UserSearchType aSearchType, long aFacebookId, string aFriendCode, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_SearchUserData { user_id = aUserId, search_type = aSearchType, facebook_id = aFacebookId, friend_code = aFriendCode }, aErrorCallback); }

	public static void RegistNetworkCallbackSendInvitationReward(DgNetworkCallbackSendInvitationReward aCallback) { RegistNetworkCallback(aCallback); }
	/// <summary>
	/// As with ForgeFickleItem, a reply is dispatched here only when a pending request with its
	/// request ID exists.
	/// </summary>
	public static void UnregistNetworkCallbackSendInvitationReward(DgNetworkCallbackSendInvitationReward aCallback) { UnregistNetworkCallback(aCallback); }

	public static void RegistNetworkCallbackSendUserStamina(DgNetworkCallbackSendUserStamina aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackSendUserStamina(DgNetworkCallbackSendUserStamina aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// The aFriendAll flag and the explicit ID list are both sent; the list must be non-null even
	/// when empty.
	/// </summary>
	public static uint RequestNetworkSendUserStamina(bool aFriendAll, List<long> aUserIdList, DgCallbackRequestError aErrorCallback = null)
	{ C2S_SendUserStamina body = new C2S_SendUserStamina { friend_all = aFriendAll }; body.user_ids.AddRange(aUserIdList); return RequestNetwork(body, aErrorCallback); }

	public static void RegistNetworkCallbackSetStageResult(DgNetworkCallbackSetStageResult aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackSetStageResult(DgNetworkCallbackSetStageResult aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// The longest builder. Scalar results go into the initializer, with aFailedData mapped to
	/// faild_data, and the seven list arguments are appended afterwards, each needing a non-null
	/// list.
	/// </summary>
	public static uint RequestNetworkSetStageResult(long aUserId, int aMapId, int aStageId, int aDungeonId, int aFloorId, bool aIsClear, int aEventDungeonId, ScoreDetail aScoreDetail, HandlingLog aHandlingLog, PlayLog aPlayLog, int aGold, int aJobExp, int aClearFloorCount,
		List<ItemInfo> aUseItemInfo, List<ItemInfo> aGetItemInfo, List<ItemInfo> aTrashItemInfo, List<ItemInfo> aLostItemInfo, List<MonsterAttackData> aMonsterAttackData, FailedData aFailedData, List<CoffinGetData> aCoffinGetData, List<SpellData> aUseSpellData,
		int aLastWeaponItemId, int aLastShieldItemId, int aKillMonsterCount, DungeonDailyMissionRecord aDailyMissionRecord, DgCallbackRequestError aErrorCallback = null)
	{
		C2S_SetStageResult body = new C2S_SetStageResult { user_id = aUserId, map_id = aMapId, stage_id = aStageId, dungeon_id = aDungeonId, floor_id = aFloorId, clear_flg = aIsClear, event_dungeon_id = aEventDungeonId, score_detail = aScoreDetail, handling_log = aHandlingLog, play_log = aPlayLog,
			gold = aGold, job_exp = aJobExp, clear_floor_count = aClearFloorCount, faild_data = aFailedData, last_weapon_item_id = aLastWeaponItemId, last_shield_item_id = aLastShieldItemId, kill_monster_count = aKillMonsterCount, daily_mission_record = aDailyMissionRecord };
		body.use_item_info.AddRange(aUseItemInfo); body.get_item_info.AddRange(aGetItemInfo); body.trash_item_info.AddRange(aTrashItemInfo); body.lost_item_info.AddRange(aLostItemInfo);
		body.monster_attack_data.AddRange(aMonsterAttackData); body.coffin_get_data.AddRange(aCoffinGetData); body.use_spell_data.AddRange(aUseSpellData);
		return RequestNetwork(body, aErrorCallback);
	}

	public static void RegistNetworkCallbackSetUserAbility(DgNetworkCallbackSetUserAbility aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackSetUserAbility(DgNetworkCallbackSetUserAbility aCallback) { UnregistNetworkCallback(aCallback); }
	public static uint RequestNetworkSetUserAbility(bool aOverwrite, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_SetUserAbility { overwrite = aOverwrite }, aErrorCallback); }

	public static void RegistNetworkCallbackStartStage(DgNetworkCallbackStartStage aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackStartStage(DgNetworkCallbackStartStage aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// aIsEnter maps to enter_flg. The friend, appear-item and start-item lists are appended
	/// afterwards and must be non-null.
	/// </summary>
	public static uint RequestNetworkStartStage(long aUserId, int aMapId, int aStageId, int aDungeonId, int aFloorId, List<long> aFriendId, List<ItemInfo> aAppearItem, int aExpMax, bool aIsEnter, int aEventDungeonId, List<ItemInfo> aStartUseItemInfo, DgCallbackRequestError aErrorCallback = null)
	{
		C2S_StartStage body = new C2S_StartStage { user_id = aUserId, map_id = aMapId, stage_id = aStageId, dungeon_id = aDungeonId, floor_id = aFloorId, exp_max = aExpMax, enter_flg = aIsEnter, event_dungeon_id = aEventDungeonId };
		body.friend_id.AddRange(aFriendId); body.appear_item.AddRange(aAppearItem); body.start_use_item_info.AddRange(aStartUseItemInfo);
		return RequestNetwork(body, aErrorCallback);
	}

	public static void RegistNetworkCallbackSynthesisUserEquip(DgNetworkCallbackSynthesisUserEquip aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackSynthesisUserEquip(DgNetworkCallbackSynthesisUserEquip aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// The material list is appended after the scalar fields are set, and must be non-null.
	/// </summary>
	public static uint RequestNetworkSynthesisUserEquip(long aUserId, ItemInfo aCreateItemInfo, List<ItemInfo> aMaterialItemInfo, int aCurrentGem, DgCallbackRequestError aErrorCallback = null)
	{ C2S_SynthesisUserEquip body = new C2S_SynthesisUserEquip { user_id = aUserId, create_item_info = aCreateItemInfo, current_gem = aCurrentGem }; body.material_item_info.AddRange(aMaterialItemInfo); return RequestNetwork(body, aErrorCallback); }

	public static void RegistNetworkCallbackUpdateUserItem(DgNetworkCallbackUpdateUserItem aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackUpdateUserItem(DgNetworkCallbackUpdateUserItem aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// The add and delete lists are appended separately under a single change reason.
	/// </summary>
	public static uint RequestNetworkUpdateUserItem(long aUserId, List<ItemInfo> aAddItemInfo, List<ItemInfo> aDelItemInfo, ChangeItemReason aReason, DgCallbackRequestError aErrorCallback = null)
	{ C2S_UpdateUserItem body = new C2S_UpdateUserItem { user_id = aUserId, change_item_reason = aReason }; body.add_item_info.AddRange(aAddItemInfo); body.del_item_info.AddRange(aDelItemInfo); return RequestNetwork(body, aErrorCallback); }

	public static void RegistNetworkCallbackUseSatori(DgNetworkCallbackUseSatori aCallback) { RegistNetworkCallback(aCallback); }
	public static void UnregistNetworkCallbackUseSatori(DgNetworkCallbackUseSatori aCallback) { UnregistNetworkCallback(aCallback); }
	/// <summary>
	/// All three arguments map directly onto body fields.
	/// </summary>
	public static uint RequestNetworkUseSatori(int aJobId, long aUniqueItemId, bool aInBag, DgCallbackRequestError aErrorCallback = null)
	{ return RequestNetwork(new C2S_UseSatori { job_id = aJobId, unique_item_id = aUniqueItemId, in_bag = aInBag }, aErrorCallback); }
}
