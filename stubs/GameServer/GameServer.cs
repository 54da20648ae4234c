// Stands in for the game's server (not rebuilt): a WebSocket endpoint on 127.0.0.1 that reads each
// PrpgMessage with PrpgSerializer and answers a C2S_X with S2C_X from one in-memory account
// (GameAccount), and an HTTP server of 004_Cipher/AssetBundles/ on the same port under
// /asset_bundle/ (the client takes its base address from the part before "asset_bundle"); a folder
// (an asset bundle) is served as a zip of its files. Options: --banned ACC, --suspended ACC (that account's
// login refused as banned or suspended); the serial codes it knows are SerialCodes.txt beside it.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Protocol;

namespace StandIn
{
	public class GameServer : IDisposable
	{
		private const string ASSET_PATH = "asset_bundle";

		private readonly HttpListener m_listener;
		private readonly string m_assetRoot;
		private readonly GameAccount m_account;
		private readonly PrpgSerializer m_serializer = new PrpgSerializer();
		private readonly object m_lock = new object();

		/// ws://127.0.0.1:port/ (the client's server address)
		public string Url { get; private set; }

		/// aOptions: pairs "--banned ACC" / "--suspended ACC", an account (its account id) whose login is refused so.
		public GameServer(int aPort, string aAssetRoot, params string[] aOptions)
		{
			m_assetRoot = Path.GetFullPath(aAssetRoot);
			m_account = new GameAccount("http://127.0.0.1:" + aPort + "/" + ASSET_PATH, Path.Combine(m_assetRoot, "asset_server_info.txt"));
			for (int i = 0; i < aOptions.Length; i += 2)
			{
				if (i + 1 >= aOptions.Length || !m_account.Prohibit(aOptions[i], aOptions[i + 1]))
				{
					throw new ArgumentException("unknown option: " + aOptions[i]);
				}
			}
			Url = "ws://127.0.0.1:" + aPort + "/";
			m_listener = _start("http://127.0.0.1:" + aPort + "/");
			Task.Run(_acceptLoop);
		}

		// HttpListener.Start on Linux can throw ArgumentNullException when a client connects while it
		// starts (dotnet/corefx#35191); its listening socket, which nothing holds then, keeps the port until
		// it is finalized: a collection runs its finalizer before a new listener is tried, and a port still
		// in use is waited out the same way.
		private static HttpListener _start(string aPrefix)
		{
			for (int attempt = 1; ; attempt++)
			{
				HttpListener listener = new HttpListener();
				listener.Prefixes.Add(aPrefix);
				try
				{
					listener.Start();
					return listener;
				}
				catch (Exception e) when ((e is ArgumentNullException || e is HttpListenerException) && attempt < 10)
				{
					GC.Collect();
					GC.WaitForPendingFinalizers();
					Thread.Sleep(50);
				}
			}
		}

		public void Dispose()
		{
			m_listener.Close();
		}

		public static void Main(string[] aArgs)
		{
			if (aArgs.Length < 1)
			{
				Console.Error.WriteLine("usage: GameServer PORT [ASSET_BUNDLE_DIR] [--banned ACC] [--suspended ACC] ...");
				Environment.Exit(2);
			}
			bool hasRoot = aArgs.Length > 1 && !aArgs[1].StartsWith("--");
			string assetRoot = hasRoot ? aArgs[1] : Path.Combine("004_Cipher", "AssetBundles");
			using (GameServer server = new GameServer(int.Parse(aArgs[0]), assetRoot, aArgs[(hasRoot ? 2 : 1)..]))
			{
				Console.WriteLine("game server stand-in on " + server.Url + " (assets from " + server.m_assetRoot + ")");
				Thread.Sleep(Timeout.Infinite);
			}
		}

		private async Task _acceptLoop()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await m_listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				if (context.Request.IsWebSocketRequest)
				{
					_ = Task.Run(() => _serveSocket(context));
				}
				else
				{
					_serveFile(context);
				}
			}
		}

		private void _serveFile(HttpListenerContext aContext)
		{
			string request = Uri.UnescapeDataString(aContext.Request.Url.AbsolutePath).TrimStart('/');
			string path = Path.GetFullPath(Path.Combine(m_assetRoot, request.Substring(Math.Min(request.Length, ASSET_PATH.Length)).TrimStart('/')));
			bool inRoot = request.StartsWith(ASSET_PATH + "/") && path.StartsWith(m_assetRoot);
			if (inRoot && (File.Exists(path) || Directory.Exists(path)))
			{
				byte[] data = File.Exists(path) ? File.ReadAllBytes(path) : _zipFolder(path);
				aContext.Response.ContentLength64 = data.Length;
				aContext.Response.OutputStream.Write(data, 0, data.Length);
			}
			else
			{
				aContext.Response.StatusCode = 404;
			}
			aContext.Response.Close();
		}

		// An asset bundle is a folder: it goes out as a zip of its files.
		private static byte[] _zipFolder(string aFolder)
		{
			MemoryStream stream = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
			{
				foreach (string file in Directory.GetFiles(aFolder, "*", SearchOption.AllDirectories))
				{
					zip.CreateEntryFromFile(file, Path.GetRelativePath(aFolder, file).Replace('\\', '/'));
				}
			}
			return stream.ToArray();
		}

		private async Task _serveSocket(HttpListenerContext aContext)
		{
			WebSocket socket = (await aContext.AcceptWebSocketAsync(null)).WebSocket;
			byte[] buffer = new byte[16 * 1024];
			MemoryStream message = new MemoryStream();
			try
			{
				while (socket.State == WebSocketState.Open)
				{
					WebSocketReceiveResult result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
					if (result.MessageType == WebSocketMessageType.Close)
					{
						await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
						break;
					}
					message.Write(buffer, 0, result.Count);
					if (!result.EndOfMessage)
					{
						continue;
					}
					message.Position = 0;
					MemoryStream output = new MemoryStream();
					try
					{
						PrpgMessage request = (PrpgMessage)m_serializer.Deserialize(message, null, typeof(PrpgMessage));
						lock (m_lock)
						{
							PrpgMessage answer = m_account.Answer(request);
							if (answer != null)
							{
								m_serializer.Serialize(output, answer);
							}
						}
					}
					catch (Exception e)
					{
						// a message it cannot read or answer goes unanswered (the client times out)
						Console.Error.WriteLine("game server stand-in: " + e);
					}
					message.SetLength(0);
					if (output.Length > 0)
					{
						await socket.SendAsync(new ArraySegment<byte>(output.ToArray()), WebSocketMessageType.Binary, true, CancellationToken.None);
					}
				}
			}
			catch (WebSocketException)
			{
			}
			socket.Dispose();
		}
	}
}
