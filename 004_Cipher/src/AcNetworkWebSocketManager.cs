/*
 * Connects to a server over a WebSocket on a background task, gathers each incoming binary message
 * into a thread-safe queue and sends outgoing messages one after another. Connect tears down any
 * earlier socket, makes this instance the one IsReady checks and starts _run. _run connects within
 * a timeout, then reads until a close frame, cancellation or an error ends it; IsLost turns true
 * at that point. The caller polls TryReceive for whole messages, and Close cancels the run, aborts
 * the socket and drops queued data.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// ゲームサーバーとの WebSocket 接続
/// 1 メッセージ = シリアライズ済みの PrpgMessage 1 つ (バイナリ).
/// 送受信は裏のスレッドで行い, 受信したものはキューに溜めて AcNetworkManager.Update (メインスレッド) が取り出す.
/// </summary>
public class AcNetworkWebSocketManager
{
	/// <summary>
	/// Set by Connect, so IsReady reports on whichever instance connected last.
	/// </summary>
	private static AcNetworkWebSocketManager m_current;

	private ClientWebSocket m_socket;
	private CancellationTokenSource m_cancel;
	private Task m_connectTask;
	/// <summary>
	/// Starts completed so the first Send runs at once; each Send replaces it with the new tail of
	/// the chain.
	/// </summary>
	private Task m_sendTask = Task.CompletedTask;
	private readonly ConcurrentQueue<byte[]> m_receiveQueue = new ConcurrentQueue<byte[]>();

	/// 接続していて送信できるか
	public static bool IsReady()
	{
		return m_current != null && m_current.IsOpen;
	}

	/// 接続中か, 接続している
	public bool IsRunning
	{
		get { return m_connectTask != null && !m_connectTask.IsCompleted; }
	}

	public bool IsOpen
	{
		// IsRunning is checked first, so after Close or before Connect the null socket is never
		// touched.
		get { return IsRunning && m_socket.State == WebSocketState.Open; }
	}

	/// 接続に失敗したか, 切れた
	public bool IsLost
	{
		get { return m_connectTask != null && m_connectTask.IsCompleted; }
	}

	public void Connect(string aUrl, float aTimeOut, bool aIsEnablePing)
	{
		Close();
		m_current = this;
		ClientWebSocket socket = new ClientWebSocket();
		// A zero interval turns keep-alive pings off; with pings on, a timeout of 10 pings every
		// 10 seconds.
		socket.Options.KeepAliveInterval = aIsEnablePing ? TimeSpan.FromSeconds(aTimeOut) : TimeSpan.Zero;
		CancellationTokenSource cancel = new CancellationTokenSource();
		m_socket = socket;
		m_cancel = cancel;
		m_connectTask = Task.Run(() => _run(socket, aUrl, aTimeOut, cancel.Token));
	}

	public void Send(byte[] aData)
	{
		ClientWebSocket socket = m_socket;
		CancellationToken token = m_cancel.Token;
		// Each send waits for the previous one to finish, even a failed one, so writes never
		// overlap; Unwrap makes the chain end only when SendAsync ends.
		m_sendTask = m_sendTask.ContinueWith(t => socket.SendAsync(new ArraySegment<byte>(aData), WebSocketMessageType.Binary, true, token)).Unwrap();
	}

	public bool TryReceive(out byte[] aData)
	{
		return m_receiveQueue.TryDequeue(out aData);
	}

	public void Close()
	{
		if (m_socket == null)
		{
			return;
		}
		// Cancelling first lets _run see the cancellation, so its catch stays silent for a
		// deliberate close.
		m_cancel.Cancel();
		m_socket.Abort();
		m_socket.Dispose();
		m_socket = null;
		m_connectTask = null;
		m_sendTask = Task.CompletedTask;
		byte[] dummy;
		while (m_receiveQueue.TryDequeue(out dummy)) { }
	}

	private async Task _run(ClientWebSocket aSocket, string aUrl, float aTimeOut, CancellationToken aToken)
	{
		try
		{
			using (CancellationTokenSource timeout = CancellationTokenSource.CreateLinkedTokenSource(aToken))
			{
				// The timeout covers only the connect; the linked token lets Close cancel it too,
				// while a timeout alone is logged.
				timeout.CancelAfter(TimeSpan.FromSeconds(aTimeOut));
				await aSocket.ConnectAsync(new Uri(aUrl), timeout.Token);
			}
			byte[] buffer = new byte[16 * 1024];
			MemoryStream message = new MemoryStream();
			while (aSocket.State == WebSocketState.Open)
			{
				WebSocketReceiveResult result = await aSocket.ReceiveAsync(new ArraySegment<byte>(buffer), aToken);
				if (result.MessageType == WebSocketMessageType.Close)
				{
					break;
				}
				message.Write(buffer, 0, result.Count);
				if (result.EndOfMessage)
				{
					// A 40 KB message arrives as 16, 16 and 8 KB reads and is queued once;
					// SetLength(0) clears the stream for the next message.
					m_receiveQueue.Enqueue(message.ToArray());
					message.SetLength(0);
				}
			}
		}
		catch (Exception e)
		{
			if (!aToken.IsCancellationRequested)
			{
				LcLogger.Warning("[AcNetworkWebSocketManager] " + e.Message);
			}
		}
	}
}
