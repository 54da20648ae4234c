// Stand-in for the Unity engine: Application, Time, Screen, Input, SystemInfo, PlayerPrefs (a file), Caching.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public sealed class Application {
		internal static string s_levelName = "";
		internal static int s_level = -1;
		public static string loadedLevelName => s_levelName;
		public static int loadedLevel => s_level;
		public static void LoadLevel(string name) => Engine.LoadLevel(name);
		public static void LoadLevel(int index) => Engine.LoadLevel(Engine.Scenes.Keys.ElementAtOrDefault(index) ?? index.ToString());
		public static AsyncOperation LoadLevelAsync(string name) => Engine.LoadLevel(name);
		public static bool isPlaying => true;
		/// <summary>
		/// This stub always reports a phone running Android outside the editor, whereas Unity
		/// reports the platform it actually runs on.
		/// </summary>
		public static bool isEditor => false;
		public static bool isMobilePlatform => true;
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string persistentDataPath { get { Directory.CreateDirectory(Engine.DataPath); return Engine.DataPath; } }
		public static string temporaryCachePath { get { string p = Path.Combine(Engine.DataPath, "cache"); Directory.CreateDirectory(p); return p; } }
		/// <summary>
		/// Both paths give the resources folder here, while in Unity the data folder and the
		/// streaming-assets folder are different places.
		/// </summary>
		public static string dataPath => Engine.ResourcesPath;
		public static string streamingAssetsPath => Engine.ResourcesPath;
		public static int targetFrameRate { get; set; } = 30;
		public static bool runInBackground { get; set; }
		/// <summary>
		/// The version and language are fixed here, where Unity reads the build's version and the
		/// device's language.
		/// </summary>
		public static string version => "1.0";
		public static SystemLanguage systemLanguage => SystemLanguage.Japanese;
		public static void Quit() => Engine.Quit();
		// No browser here: the address is printed.
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public sealed class Time {
		public static float deltaTime => Engine.DeltaTime * timeScale;
		public static float unscaledDeltaTime => Engine.DeltaTime;
		/// <summary>
		/// This value is not smoothed and equals deltaTime, unlike Unity, which averages it over
		/// frames.
		/// </summary>
		public static float smoothDeltaTime => deltaTime;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float time => Engine.s_time;
		/// <summary>
		/// This is not reset when a level loads and equals time, unlike Unity.
		/// </summary>
		public static float timeSinceLevelLoad => Engine.s_time;
		public static float unscaledTime => Engine.s_unscaledTime;
		public static float realtimeSinceStartup => Engine.s_unscaledTime;
		public static int frameCount => Engine.s_frame;
		public static float timeScale { get; set; } = 1f;
	}

	public struct Resolution {
		public int width, height, refreshRate;
	}

	public sealed class Screen {
		/// <summary>
		/// The screen is a fixed 640 by 1136 portrait until SetResolution, whereas Unity reports
		/// the device's screen.
		/// </summary>
		public static int width { get; private set; } = 640;
		public static int height { get; private set; } = 1136;
		public static float dpi => 326f;
		public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
		public static bool fullScreen { get; set; } = true;
		public static int sleepTimeout { get; set; }
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public struct Touch {
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	// The touch screen and keys of the device: nothing is pressed but a tap (Engine.Tap: the first mouse button down during
	// the next frame, and at a point one finger lifted there); the start's other input arrives through the GUI and NGUI.
	public sealed class Input {
		public static int touchCount => touches.Length;
		public static Touch[] touches => Engine.s_tapFrame == Engine.s_frame && Engine.s_tapAt.HasValue
			? new[] { new Touch { position = Engine.s_tapAt.Value, phase = TouchPhase.Ended, tapCount = 1 } } : new Touch[0];
		public static Touch GetTouch(int index) => index >= 0 && index < touchCount ? touches[index] : throw new ArgumentOutOfRangeException(nameof(index), "Index out of bounds.");
		public static bool multiTouchEnabled { get; set; }
		/// <summary>
		/// This is always the origin, unlike Unity, which gives the pointer's position.
		/// </summary>
		public static Vector3 mousePosition => Vector3.zero;
		public static bool anyKey => false;
		public static bool anyKeyDown => false;
		public static bool GetKey(KeyCode key) => false;
		public static bool GetKeyDown(KeyCode key) => false;
		public static bool GetKeyUp(KeyCode key) => false;
		public static bool GetKey(string key) => false;
		public static bool GetKeyDown(string key) => false;
		public static bool GetKeyUp(string key) => false;
		public static bool GetMouseButton(int button) => button == 0 && Engine.s_tapFrame == Engine.s_frame;
		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.s_tapFrame == Engine.s_frame;
		public static bool GetMouseButtonUp(int button) => false;
		public static float GetAxis(string name) => 0f;
		public static bool GetButton(string name) => false;
		public static bool GetButtonDown(string name) => false;
	}

	public sealed class SystemInfo {
		public static string deviceModel => "StandIn Device";
		public static string deviceName => "StandIn";
		public static string deviceUniqueIdentifier => "00000000000000000000000000000000";
		public static string operatingSystem => Environment.OSVersion.ToString();
		public static int systemMemorySize => 2048;
	}

	// PlayerPrefs: one "key<TAB>kind<TAB>value" line a key in a file under Engine.DataPath.
	public sealed class PlayerPrefs {
		static Dictionary<string, string> s_values;
		static string FilePath => Path.Combine(Engine.DataPath, "PlayerPrefs.txt");
		static Dictionary<string, string> Values {
			get {
				if (s_values != null) return s_values;
				s_values = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath)) {
						int tab = line.IndexOf('\t');
						if (tab > 0) s_values[line.Substring(0, tab)] = Unescape(line.Substring(tab + 1));
					}
				return s_values;
			}
		}
		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s) => s.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\");
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", System.Globalization.CultureInfo.InvariantCulture); }
		public static string GetString(string key, string def = "") => Values.TryGetValue(key, out string v) ? v : def;
		/// <summary>
		/// A value stored by SetString that parses as a number is returned here, whereas Unity
		/// keeps the kinds apart and gives the default.
		/// </summary>
		public static int GetInt(string key, int def = 0) => Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : def;
		public static float GetFloat(string key, float def = 0f) =>
			Values.TryGetValue(key, out string v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f) ? f : def;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }
		public static void Save() {
			Directory.CreateDirectory(Engine.DataPath);
			File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "\t" + Escape(kv.Value)));
		}
	}

	// Downloaded asset bundles are kept by the WWW cache of this process only.
	public sealed class Caching {
		internal static readonly HashSet<string> s_cached = new HashSet<string>();
		public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
		public static long spaceOccupied => 0;
		public static bool enabled { get; set; } = true;
		public static bool IsVersionCached(string url, int version) => s_cached.Contains(url + "#" + version);
		public static bool CleanCache() { s_cached.Clear(); return true; }
	}
}
