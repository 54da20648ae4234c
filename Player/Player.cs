// The start: plays the engine's part and no more. It fills the scene table (what each scene's root objects
// hold and what a scene file would set on them), loads Login, points the network manager at the server
// address it is given, runs frames, and reads the touch screen's stand-in from standard input:
//   frames N | click NAME | type NAME TEXT | show | quit
// Usage: Player SERVER_URL [--plain] [--data DIR] [--frame-ms N] [--scene NAME]
//   --plain: the sign-in SDK off (AcHspManager.m_useHsp), the plain account path.
//   --data: where the saved data (PlayerPrefs, save files) live.
//   --frame-ms: real time given to the network each frame (default 2).
//   --scene: the scene to load instead of Login (the SDK's sample scenes, the debug screens).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Player
{
	// The objects kept across scenes, built with the first Login: one root each; "A+B" puts B on A's object.
	static readonly string[] s_kept = {
		"SceneManager", "LcAssetBundleLoader", "AcThreadPoolBehaviour", "AcHspManager", "DataHolderNew",
		"AcMasterDataText+AcMasterTextManager", "LocalizationManager", "AcNetworkManagerBehaviour", "AcAssetBundleInfoLoader",
		"AcSequenceManager", "AcSequenceNetworkManager", "AcMessageManager", "AcFacebookManager", "AcHelpManager",
		"AcRandomMsgManager", "AcServerTimer", "SoundManager", "AcHspPurchaseManager", "AcHspProductManager", "AcHeroFactory",
		"AcActivityIndicator", "AcDownloadIndicator", "AcGameStatus", "UICamera+Camera", "AcGameStaminaTimer",
	};

	// Each scene's own root objects.
	static readonly Dictionary<string, string[]> s_scenes = new Dictionary<string, string[]> {
		{ "Login", new[] { "AcLoginManager", "AcYesNoWindow", "AcLoginFailedWindow", "AcLoginProhibitUserWindow", "AcLoginDungeonSaveDataDeleter", "AcDgRecorder", "AcDgFloorNoManager" } },
		{ "CharaMake", new[] { "AcCharaMakeController", "AcYesNoWindow", "AcMessageWindow", "AcMessagePlayer" } },
		{ "Map", new[] { "AcMapController", "AcMapDataProxy", "AcYesNoWindow", "AcMessageWindow", "AcMessagePlayer" } },
		{ "Dungeon", new[] { "AcDgGameController", "AcDgDungeonGenerator", "AcDgItem", "AcDgTurnEnemy", "AcDgGridManager",
			"AcDgTurnGimmick", "AcDgTurnSatanNew", "AcDgSatanManagerNew", "AcDgSkill", "AcDgDamage", "AcDgEffect", "AcDgRecorder",
			"AcDgCoffinManager", "AcDgRankingManager", "AcDgCameraTarget", "AcDgAttackLine", "AcYesNoWindow", "AcMessageWindow",
			"AcDgHero", "AcDgTurnHero", "AcDgTouchManager", "AcDgTurnFall", "AcDgTurnFallCeiling", "AcDgFloorNoManager", "AcDgTimeCounter",
			"AcDgSoundManager", "AcDgNpcManager", "AcDgCamera", "AcDgGuiCommon", "AcDgGuiAttack", "AcDgGuiResult", "AcDgFloorMask",
			"AcDgFloorLimit", "AcDgGridMarkerManager", "AcDgSatanMarkerManager", "AcDgGuiEffect", "AcDgMiddleBgShaker", "AcDgGuiChain",
			"AcDgGuiBaseTop", "AcDgGuiBaseBottom", "AcDgGuiSatanName", "AcDgCameraPostEffectParamManager", "AcDgFloorBlockFactory" } },
		// The sign-in SDK's sample scenes: every sample screen sits on the menu's object, which switches them on.
		{ "OneBuildGameExample", new[] { "HSPExample+OneBuildGameCoreExample+ProfileExample+AmigoExample+RankingExample+PurchaseExample+CGPExample+UtilExample+OneBuildGameSocialExample+UiViewWithTermsExample" } },
		{ "ToastGameExample", new[] { "HSPExample+ToastGameCoreExample+ProfileExample+AmigoExample+RankingExample+PurchaseExample+CGPExample+UtilExample+SocialExample+UiViewExample" } },
		{ "KakaoGameExample", new[] { "HSPExample+KakaoGameCoreExample+ProfileExample+AmigoExample+RankingExample+PurchaseExample+CGPExample+UtilExample+SocialExample+UiViewExample+KakaoSocialExample" } },
		{ "LineGameExample", new[] { "HSPExample+LineGameCoreExample+UiViewExample" } },
		// The debug screens that no scene of the game opens.
		{ "SandboxObrenia", new[] { "SandboxObrenia" } },
		{ "SsandboxCheckQuestEffect", new[] { "SsandboxCheckQuestEffect" } },
		{ "SequenceDebug", new[] { "AcSequenceDebugMenu+UIPanel" } },
		{ "DebugTools", new[] { "LcLoggerDisplay", "DebugMenu", "AcDebugMenuCommon", "AcMapProgressDebug", "LcAddStress" } },
	};

	static readonly Assembly s_game = Assembly.Load("Cipher");
	static string s_serverUrl;
	static bool s_plain;
	static bool s_keptBuilt;
	static int s_frameMs = 2;
	static string s_firstScene = "Login";

	public static int Main(string[] aArgs)
	{
		string serverUrl = null;
		bool plain = false;
		for (int i = 0; i < aArgs.Length; i++)
		{
			if (aArgs[i] == "--plain") plain = true;
			else if (aArgs[i] == "--frame-ms" && i + 1 < aArgs.Length) s_frameMs = int.Parse(aArgs[++i]);
			else if (aArgs[i] == "--data" && i + 1 < aArgs.Length) Engine.DataPath = aArgs[++i];
			else if (aArgs[i] == "--scene" && i + 1 < aArgs.Length) s_firstScene = aArgs[++i];
			else serverUrl = aArgs[i];
		}
		if (serverUrl == null)
		{
			Console.Error.WriteLine("usage: Player SERVER_URL [--plain] [--data DIR] [--frame-ms N] [--scene NAME]");
			return 2;
		}
		Start(serverUrl, plain);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Command(line);
		if (!Engine.QuitRequested) Engine.Quit();
		return 0;
	}

	// Fills the scene table and loads Login, its network manager pointed at aServerUrl.
	public static void Start(string aServerUrl, bool aPlain)
	{
		s_serverUrl = aServerUrl;
		s_plain = aPlain;
		foreach (var scene in s_scenes)
		{
			string[] roots = scene.Value;
			string name = scene.Key;
			Engine.Scenes[name] = () => BuildScene(name, roots);
		}
		Application.LoadLevel(s_firstScene);
	}

	// One command of the touch screen's stand-in.
	public static void Command(string aLine)
	{
		string[] words = aLine.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "frames":
				int count = words.Length > 1 ? int.Parse(words[1]) : 1;
				for (int i = 0; i < count && !Engine.QuitRequested; i++)
				{
					Engine.RunFrame();
					Thread.Sleep(s_frameMs);
				}
				break;
			case "click":
				string target = aLine.Trim().Substring(5).Trim();
				if (!UICamera.Click(target))
				{
					if (Engine.GuiShown.Any(x => x == "button: " + target)) Engine.Click(target);
					else Console.WriteLine("no active button " + target);
				}
				break;
			case "type":
				if (words.Length < 3) { Console.WriteLine("type NAME TEXT"); break; }
				if (!UICamera.Type(words[1], words[2])) Engine.Type(words[1], words[2]);
				break;
			case "show":
				Show();
				break;
			case "quit":
				Engine.Quit();
				break;
			default:
				Console.WriteLine("commands: frames N | click NAME | type NAME TEXT | show | quit");
				break;
		}
	}

	// Builds a scene's roots (and, the first time, the kept objects), then sets what its scene file would set.
	static void BuildScene(string aScene, string[] aRoots)
	{
		if (!s_keptBuilt)
		{
			s_keptBuilt = true;
			// The common master data are the children of AcMasterDataIsReadyCommon.
			GameObject common = Build("AcMasterDataIsReadyCommon");
			Object.DontDestroyOnLoad(common);
			Type commonType = s_game.GetType("LiMasterDataCommon");
			foreach (Type t in s_game.GetTypes().Where(x => commonType != null && commonType.IsAssignableFrom(x) && typeof(MonoBehaviour).IsAssignableFrom(x) && !x.IsAbstract && !x.ContainsGenericParameters))
				Build(t.Name).transform.SetParent(common.transform, false);
			foreach (string root in s_kept) Object.DontDestroyOnLoad(Build(root));
			if (s_plain) Set(Find("AcHspManager"), "m_useHsp", false);
		}
		// After AcNetworkManagerBehaviour.Awake set its own address: the one given (again at each start in one process).
		Set(Find("AcNetworkManagerBehaviour"), "m_serverUrl", s_serverUrl);
		foreach (string root in aRoots) PlaceWindowContents(Build(root));
		if (aScene == "SandboxObrenia") new GameObject("Main Camera").AddComponent<Camera>();
		if (aScene == "Login") WireLogin(Find("AcLoginManager"));
		if (aScene == "CharaMake") WireCharaMake(Find("AcCharaMakeController"));
	}

	static Component Find(string aScript)
	{
		Type t = s_game.GetType(aScript);
		return t == null ? null : (Component)Object.FindObjectOfType(t);
	}

	// One root object holding the named scripts; a script that no part holds is told and left out.
	static GameObject Build(string aRoot)
	{
		string[] names = aRoot.Split('+');
		GameObject go = new GameObject(names[0]);
		foreach (string name in names)
		{
			Type t = s_game.GetType(name) ?? typeof(UICamera).Assembly.GetType(name) ?? typeof(HSPCore).Assembly.GetType(name) ?? typeof(Camera).Assembly.GetType("UnityEngine." + name);
			if (t == null) Console.WriteLine("[Player] no script " + name + " (not in the build)");
			else go.AddComponent(t);
		}
		return go;
	}

	// A window's widgets sit under its contents object, which it shows and hides.
	static void PlaceWindowContents(GameObject aRoot)
	{
		foreach (Component c in aRoot.GetComponentsInChildren<MonoBehaviour>(true))
		{
			FieldInfo f = AllFields(c.GetType()).FirstOrDefault(x => x.Name == "m_contentsObject");
			GameObject contents = f == null ? null : f.GetValue(c) as GameObject;
			if (contents == null) continue;
			Transform window = c.transform;
			foreach (Transform child in Enumerable.Range(0, window.childCount).Select(window.GetChild).ToList())
				if (child.gameObject != contents) child.SetParent(contents.transform, false);
		}
	}

	// Login's scene: the account field and its button under the account UI, the buttons calling the manager.
	static void WireLogin(Component aLogin)
	{
		if (aLogin == null) return;
		UILabel account = Get<UILabel>(aLogin, "m_labelAccount");
		UIButton login = Get<UIButton>(aLogin, "m_btnLogin");
		Transform uiRoot = Get<GameObject>(aLogin, "m_uiRoot").transform;
		account.transform.SetParent(uiRoot, false);
		login.transform.SetParent(uiRoot, false);
		account.gameObject.AddComponent<UIInput>().label = account;
		login.onClick.Add(new EventDelegate((MonoBehaviour)aLogin, "callbackClickLogin"));
		Get<GameObject>(aLogin, "m_uiSkip").AddComponent<UIButton>().onClick.Add(new EventDelegate((MonoBehaviour)aLogin, "OnClickStart"));
	}

	// CharaMake's scene: the last of the controller's three panels is the end panel.
	static void WireCharaMake(Component aController)
	{
		if (aController == null) return;
		Component blank = Get<Component>(aController, "m_PanelEnd");
		GameObject end = new GameObject("m_PanelEnd");
		end.transform.SetParent(aController.transform, false);
		Set(aController, "m_PanelEnd", end.AddComponent(s_game.GetType("AcCharaMakePanelEnd")));
		Object.Destroy(blank.gameObject);
	}

	static T Get<T>(object aObject, string aField) => (T)Field(aObject, aField).GetValue(aObject);
	static void Set(object aObject, string aField, object aValue) { if (aObject != null) Field(aObject, aField).SetValue(aObject, aValue); }
	static FieldInfo Field(object aObject, string aField) =>
		AllFields(aObject.GetType()).FirstOrDefault(x => x.Name == aField) ?? throw new MissingFieldException(aObject.GetType().Name, aField);
	static IEnumerable<FieldInfo> AllFields(Type aType)
	{
		for (Type t = aType; t != null; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				yield return f;
	}

	// The active labels, buttons and text fields, and what OnGUI drew.
	static void Show()
	{
		Console.WriteLine("[scene " + Application.loadedLevelName + "]");
		foreach (GameObject go in Engine.AllObjects().Where(x => x.activeInHierarchy))
		{
			MonoBehaviour[] scripts = go.GetComponents<MonoBehaviour>();
			UIButton button = scripts.OfType<UIButton>().FirstOrDefault();
			UIInput input = scripts.OfType<UIInput>().FirstOrDefault();
			UILabel label = scripts.OfType<UILabel>().FirstOrDefault();
			if (button != null && button.enabled) Console.WriteLine("button: " + go.name);
			if (input != null) Console.WriteLine("input: " + go.name + " = " + input.value);
			else if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) Console.WriteLine("label: " + go.name + " = " + label.text);
		}
		foreach (string shown in Engine.GuiShown) Console.WriteLine(shown);
	}
}
