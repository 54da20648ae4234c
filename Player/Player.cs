// The start: plays the engine's part and no more. It fills the scene table (what each scene's root objects
// hold and what a scene file would set on them), loads Login, points the network manager at the server
// address it is given, runs frames, and reads the touch screen's stand-in from standard input:
//   frames N | click NAME (NAME#N: the Nth of that name) | type NAME TEXT | drag X,Y X,Y ... | show | quit
//   tap [X,Y] | swipe X,Y X,Y (the gestures at screen points) | scene NAME (a debug build's scene switch)
//   press NAME ... release (a press held on an object)
// Usage: Player SERVER_URL [--plain] [--data DIR] [--frame-ms N] [--scene NAME]
//   --plain: the sign-in SDK off (AcHspManager.m_useHsp), the plain account path.
//   --data: where the saved data (PlayerPrefs, save files) live.
//   --frame-ms: real time given to the network each frame (default 2).
//   --scene: the scene to load instead of Login (the SDK's sample scenes, the debug screens).
using System;
using System.Collections.Generic;
using System.Globalization;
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
		"AcActivityIndicator", "AcDownloadIndicator", "AcGameStatus", "UICamera+Camera", "AcGameStaminaTimer", "AcQuestManager",
	};

	// Each scene's own root objects.
	static readonly Dictionary<string, string[]> s_scenes = new Dictionary<string, string[]> {
		{ "Login", new[] { "AcLoginManager", "AcYesNoWindow", "AcLoginFailedWindow", "AcLoginProhibitUserWindow", "AcLoginDungeonSaveDataDeleter", "AcDgRecorder", "AcDgFloorNoManager" } },
		{ "CharaMake", new[] { "AcCharaMakeController", "AcYesNoWindow", "AcMessageWindow", "AcMessagePlayer", "AcYesNoDialog" } },
		{ "Map", new[] { "AcMapController", "AcMapDataProxy", "AcYesNoWindow", "AcMessageWindow", "AcMessagePlayer", "AcMapRankingView",
			"AcMapTreasureView", "AcMapFloorNumberView+UIPanel", "AcHelpPanel", "AcPurchaseMenu", "AcHomeStatusMenu", "AcItemWindowDefault",
			"AcMatchingHeroManager", "AcMapFriendInfoWindow", "AcMapFriendMaxWindow", "AcMappingToAccountWindow",
			"AcMapMessagePlayer", "AcBannerImageManager", "AcMapInfoMessageResultWindow", "AcTownMessageWindow",
			"AcMapInfoMessageManager", "AcQuestPanel+UIPanel", "AcBlockColorDefineGui", "AcYesNoDialog" } },
		{ "Dungeon", new[] { "AcDgGameController", "AcDgDungeonGenerator", "AcDgItem", "AcDgTurnEnemy", "AcDgGridManager",
			"AcDgTurnGimmick", "AcDgTurnSatanNew", "AcDgSatanManagerNew", "AcDgSkill", "AcDgDamage", "AcDgEffect", "AcDgRecorder",
			"AcDgCoffinManager", "AcDgRankingManager", "AcDgCameraTarget", "AcDgAttackLine", "AcYesNoWindow", "AcMessageWindow",
			"AcDgHero", "AcDgTurnHero", "AcDgTouchManager", "AcDgTurnFall", "AcDgTurnFallCeiling", "AcDgFloorNoManager", "AcDgTimeCounter",
			"AcDgSoundManager", "AcDgNpcManager", "AcDgCamera", "AcDgGuiCommon", "AcDgGuiAttack", "AcDgGuiResult", "AcDgFloorMask",
			"AcDgFloorLimit", "AcDgGridMarkerManager", "AcDgSatanMarkerManager", "AcDgGuiEffect", "AcDgMiddleBgShaker", "AcDgGuiChain",
			"AcDgGuiBaseTop", "AcDgGuiBaseBottom", "AcDgGuiSatanName", "AcDgCameraPostEffectParamManager", "AcDgFloorBlockFactory",
			"AcMasterDataDungeonDefined", "AcBlockColorDefineGui", "AcMessagePlayer", "AcYesNoDialog", "AcDgGuiSystem", "AcDgDailyMissionRecorder" } },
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
	static GameObject s_pressed;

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
		// The project's sign-in SDK settings (written by its editor into the plug-in): the game's version.
		NE.Hsp.HSPUnityPlugin.GameVersion = "1.0.0";
		foreach (var scene in s_scenes)
		{
			string[] roots = scene.Value;
			string name = scene.Key;
			Engine.Scenes[name] = () => BuildScene(name, roots);
		}
		Engine.Assets = Asset;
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
				int count = 1;
				if (words.Length > 1 && !int.TryParse(words[1], out count)) { Console.WriteLine("frames N"); break; }
				for (int i = 0; i < count && !Engine.QuitRequested; i++)
				{
					Engine.RunFrame();
					Thread.Sleep(s_frameMs);
				}
				break;
			case "click":
				string target = ControlName(aLine.Trim().Substring(5));
				bool clicked = AtNth(target, () => UICamera.Click(target));
				GameObject tapped = clicked ? UICamera.hoveredObject : null;
				if (clicked) Engine.Tap();
				if (!clicked)
				{
					if (Engine.GuiShown.Any(x => x == "button: " + target)) Engine.Click(target);
					else Console.WriteLine("no active button " + target.Replace("\n", "\\n"));
				}
				else if (tapped != null && tapped.GetComponent<Collider>() != null)
				{
					// The engine's own mouse events on a tapped object with a collider (a pot on the map).
					tapped.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
					tapped.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
				}
				break;
			case "press":
				// A press held on an object (found as click finds it) until release.
				string press = ControlName(aLine.Trim().Substring(5));
				s_pressed = AtNth(press, () => UICamera.Press(press));
				if (s_pressed == null) Console.WriteLine("no active object " + press);
				break;
			case "release":
				if (s_pressed == null) Console.WriteLine("nothing pressed");
				else s_pressed.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				s_pressed = null;
				break;
			case "type":
				if (words.Length > 1 && words[1].StartsWith("\"")) words = Quoted(aLine);
				if (words.Length < 3) { Console.WriteLine("type NAME TEXT"); break; }
				string field = ControlName(words[1]);
				if (!UICamera.Type(field, words[2])) Engine.Type(field, words[2]);
				break;
			case "show":
				Show();
				break;
			case "tap":
				// A tap on the screen, on no button (a banner that waits for any tap); at X,Y also the gestures' short tap there and
				// one finger lifted there.
				Vector2 at = default;
				if (words.Length > 1 && !ScreenPoint(words[1], out at)) { Console.WriteLine("tap [X,Y]"); break; }
				if (words.Length > 1) Gesture.ShortTap(at);
				Engine.Tap(words.Length > 1 ? at : (Vector2?)null);
				Command("frames 1");
				break;
			case "drag":
				Drag(words.Skip(1).SelectMany(x => x.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray());
				break;
			case "swipe":
				// The gestures' swipe from a screen point to another.
				Vector2 from, to;
				if (words.Length < 3 || !ScreenPoint(words[1], out from) || !ScreenPoint(words[2], out to)) { Console.WriteLine("swipe X,Y X,Y"); break; }
				Gesture.Swipe(from, to);
				Command("frames 1");
				break;
			case "scene":
				// A debug build's scene switch: the named scene loaded during the run (the kept objects stay).
				if (words.Length < 2) Console.WriteLine("scene NAME");
				else Application.LoadLevel(words[1]);
				break;
			case "quit":
				Engine.Quit();
				break;
			default:
				Console.WriteLine("commands: frames N | click NAME | press NAME | release | type NAME TEXT | drag X,Y X,Y ... | tap [X,Y] | swipe X,Y X,Y | scene NAME | show | quit");
				break;
		}
	}

	// A name as the commands take it: in quotes where it holds spaces (an OnGUI field's label), \n for a line break (an OnGUI button's text).
	static string ControlName(string aName) => aName.Trim().Trim('"').Replace("\\n", "\n");

	// A command whose name is in quotes: the command, the name, the rest.
	static string[] Quoted(string aLine)
	{
		string[] parts = aLine.Trim().Split(new[] { '"' }, 3);
		return parts.Length < 3 || parts[2].Trim().Length == 0 ? new string[0] : new[] { parts[0].Trim(), parts[1], parts[2].Trim() };
	}

	// A screen point X,Y (pixels from the bottom left).
	static bool ScreenPoint(string aText, out Vector2 aPoint)
	{
		string[] xy = aText.Split(',');
		float x = 0, y = 0;
		bool ok = xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
		aPoint = new Vector2(x, y);
		return ok;
	}

	// aAct on NAME#N: the Nth (from 0) active object of that name (list items share names), named NAME#N while aAct runs.
	static T AtNth<T>(string aTarget, Func<T> aAct)
	{
		string[] parts = aTarget.Split('#');
		int n;
		GameObject go = parts.Length == 2 && int.TryParse(parts[1], out n) ? Engine.AllObjects().Where(x => x.name == parts[0] && x.activeInHierarchy).ElementAtOrDefault(n) : null;
		if (go != null) go.name = aTarget;
		T done = aAct();
		if (go != null) go.name = parts[0];
		return done;
	}

	// The dungeon's touch: a finger pressed on the first grid cell (the hero's), drawn over the next ones, lifted; a frame between.
	static void Drag(string[] aCells)
	{
		for (int i = 0; i < aCells.Length; i++)
		{
			string[] xy = aCells[i].Split(',');
			int x, y;
			if (xy.Length != 2 || !int.TryParse(xy[0], out x) || !int.TryParse(xy[1], out y)) { Console.WriteLine("drag X,Y X,Y ..."); break; }
			if (i == 0 ? !AcDgTouchManager.Press(x, y) : !AcDgTouchManager.DragOver(x, y)) Console.WriteLine("drag: cell " + aCells[i] + " not taken");
			Command("frames 1");
		}
		if (!AcDgTouchManager.Release()) Console.WriteLine("drag: no move");
		Command("frames 1");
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
			// The message manager's prefab of a message table.
			Get<GameObject>(Find("AcMessageManager"), "m_prefabMessageData").AddComponent<AcMasterDataMessage>();
			if (s_plain) Set(Find("AcHspManager"), "m_useHsp", false);
		}
		// After AcNetworkManagerBehaviour.Awake set its own address: the one given (again at each start in one process).
		Set(Find("AcNetworkManagerBehaviour"), "m_serverUrl", s_serverUrl);
		// The Map scene's objects are all there, with what its scene file sets, before the first Awake.
		bool fillFirst = aScene == "Map";
		List<GameObject> built = aRoots.Select(x => Build(x, !fillFirst)).ToList();
		if (fillFirst)
		{
			WireMap();
			foreach (GameObject go in built) go.SetActive(true);
		}
		foreach (GameObject go in built) PlaceWindowContents(go);
		if (aScene == "SandboxObrenia") WireObrenia((SandboxObrenia)Find("SandboxObrenia"));
		if (aScene == "SsandboxCheckQuestEffect") WireQuestEffect(Find("SsandboxCheckQuestEffect"));
		if (aScene == "SequenceDebug") WireSequenceDebug((AcSequenceDebugMenu)Find("AcSequenceDebugMenu"));
		if (aScene == "Login") WireLogin(Find("AcLoginManager"));
		if (aScene == "CharaMake") WireCharaMake(Find("AcCharaMakeController"));
		if (aScene == "Dungeon") BuildDungeon();
	}

	// The A* sandbox: the main camera looks down on the grid's centre; the walker (its walk and idle motions) stands above a cell
	// off the centre.
	static void WireObrenia(SandboxObrenia aSandbox)
	{
		Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 10, 0);
		camera.transform.rotation = Quaternion.Euler(90, 0, 0);
		aSandbox.constructor.AddComponent<Animation>();
		aSandbox.constructor.transform.position = new Vector3(-3, 1, -3);
	}

	// The quest effect sandbox: its start and clear effects are prefabs of a label LWF player.
	static void WireQuestEffect(Component aSandbox)
	{
		foreach (string effect in new[] { "m_questStart", "m_questClear" })
		{
			Object.Destroy(Get<GameObject>(aSandbox, effect));
			Set(aSandbox, effect, Engine.Prefab(effect).AddComponent<AcLwfPlayerLabel>().gameObject);
		}
	}

	// The sequence debug menu: the flag's toggle, its add and sub buttons (a click is a press and a release), the close, reset
	// and flag revert buttons; its list item prefab (play, whose sprite and label show the state, and phase buttons) and its phase
	// dialog prefab (a panel: left, right, OK).
	static void WireSequenceDebug(AcSequenceDebugMenu aMenu)
	{
		Get<UIToggle>(aMenu, "m_toggleFlag").onChange.Add(new EventDelegate(aMenu, "OnChangeFlag"));
		Get<UIButton>(aMenu, "m_buttonFlagAdd").onClick.Add(new EventDelegate(() => { aMenu.OnButtonPressFlagAdd(); aMenu.OnButtonReleaseFlagAdd(); }));
		Get<UIButton>(aMenu, "m_buttonFlagSub").onClick.Add(new EventDelegate(() => { aMenu.OnButtonPressFlagSub(); aMenu.OnButtonReleaseFlagSub(); }));
		foreach (string[] button in new[] { "m_buttonClose:OnClickClose", "m_buttonReset:OnClickReset", "m_buttonFlagRevert:OnButtonDownFlagRevert" }.Select(x => x.Split(':')))
			Child(aMenu, button[0]).AddComponent<UIButton>().onClick.Add(new EventDelegate(aMenu, button[1]));
		AcSequenceDebugListItem item = Get<GameObject>(aMenu, "m_prefabObject").AddComponent<AcSequenceDebugListItem>();
		UIButton play = Get<UIButton>(item, "m_buttonPlay");
		Child<UISprite>(play.gameObject, "m_spritePlay");
		Child<UILabel>(play.gameObject, "m_labelPlay");
		play.onClick.Add(new EventDelegate(item, "OnButtonDownPlay"));
		Get<UIButton>(item, "m_buttonPhase").onClick.Add(new EventDelegate(item, "OnButtonDownPhase"));
		GameObject dialog = Get<GameObject>(aMenu, "m_prefabPhaseSelectDialog");
		dialog.AddComponent<UIPanel>();
		AcSequenceDebugSelectPhaseDialog phase = dialog.AddComponent<AcSequenceDebugSelectPhaseDialog>();
		foreach (string button in new[] { "Left", "Right", "Ok" })
			Get<UIButton>(phase, "m_button" + button).onClick.Add(new EventDelegate(phase, "OnClick" + button + "Button"));
	}

	// The Dungeon scene holds one object for each of its scene singletons (the dungeon's managers, GUI and windows).
	static void BuildDungeon()
	{
		foreach (Type t in s_game.GetTypes().Where(x => x.Name.StartsWith("AcDg") && !x.IsAbstract && !x.ContainsGenericParameters && IsSceneSingleton(x)))
			if (Object.FindObjectOfType(t) == null) PlaceWindowContents(Build(t.Name));
		// The hero status's backgrounds (the first one's colour is the one blinking returns to).
		Fill(Find("AcDgGuiHeroStatus"), "m_spBgList", 1);
		// The fader's tween calls it back at its end.
		Component fader = Find("AcDgGuiFader");
		Get<TweenAlpha>(fader, "m_twAlpha").onFinished.Add(new EventDelegate((MonoBehaviour)fader, "OnTweenEnd"));
		// The help panel prefab that the GUI system puts up: a panel with a collider, its background fading.
		GameObject help = Resources.Load<GameObject>("HelpPanel");
		help.AddComponent<UIPanel>();
		help.AddComponent<BoxCollider>();
		AcHelpPanel panel = help.AddComponent<AcHelpPanel>();
		Get<UISprite>(panel, "m_spriteBg").gameObject.AddComponent<TweenColor>().onFinished.Add(new EventDelegate(panel, "OnFadeFinished"));
		// Its view (HelpView).
		HelpView(panel);
		Set(Find("AcDgGuiSystem"), "m_prefabHelpPanel", help);
		// The result screen's widgets sit under its root, which it shows and hides.
		Component result = Find("AcDgGuiResult");
		foreach (string w in new[] { "m_lbExitReason", "m_lbFloor", "m_lbGold", "m_lbItem", "m_btnClose" })
			Get<Component>(result, w).transform.SetParent(Get<GameObject>(result, "m_goRoot").transform, false);
		// The life text's colours (normal, at or below half, at or below a quarter) and the six block colours (0: none).
		Set(Find("AcDgGuiHeroStatus"), "m_textColorList", new[] { Color.white, Color.yellow, Color.red });
		Color[] blocks = { Color.white, Color.red, Color.blue, Color.green, Color.yellow, Color.magenta, Color.cyan };
		Set(Find("AcDgBlockColorDefine"), "m_blockColorList", blocks);
		Set(Find("AcDgBlockColorDefine"), "m_blockColorListCorrect", blocks);
		Set(Find("AcBlockColorDefineGui"), "m_blockColorList", blocks);
		Set(Find("AcBlockColorDefineGui"), "m_blockColorListCorrect", blocks);
		// The attack line's grid select effect: a sprite under its root.
		Component line = Find("AcDgAttackLine");
		Set(line, "m_spSelectGridEffect", Child<UISprite>(Get<GameObject>(line, "m_goSelectGridEffectRoot"), "m_spSelectGridEffect"));
		// The floor clear effect: its animation tells the effect its end; its buttons go on and escape, each with its collider.
		GameObject star = Get<GameObject>(Find("AcDgGuiFloorStarGet"), "m_pfbFloorStarGetClearEffect");
		star.AddComponent<AcLwfPlayer>().m_eventReceiver = star;
		AcDgGuiFloorStarGetEffect effect = star.AddComponent<AcDgGuiFloorStarGetEffect>();
		UIButton[] starButtons = new[] { "OnButtonForward", "OnButtonEscape" }.Select(x => Child(effect, "m_btn" + x.Substring(8)).AddComponent<UIButton>()).ToArray();
		for (int i = 0; i < starButtons.Length; i++) starButtons[i].onClick.Add(new EventDelegate(effect, i == 0 ? "OnButtonForward" : "OnButtonEscape"));
		Set(effect, "m_btnList", starButtons);
		Set(effect, "m_colButtonList", starButtons.Select(x => (Collider)x.gameObject.AddComponent<BoxCollider>()).ToArray());
		// The bag button opens the item window, whose rows (its prefab) use their item by their select button and show one skill icon.
		Component bag = Find("AcDgGuiItemWindowButton");
		Get<UIButton>(bag, "m_btnOpen").onClick.Add(new EventDelegate((MonoBehaviour)bag, "OnButtonClick"));
		Component items = Find("AcDgGuiWindowItemNew");
		ItemRow(Get<GameObject>(items, "m_prefabContentsObject"));
		// The item window's close and discard buttons (each with its collider).
		foreach (string button in new[] { "m_btmClose:OnButtonClose", "m_btnTrush:OnButtonTrush" })
		{
			UIButton b = Get<UIButton>(items, button.Split(':')[0]);
			b.gameObject.AddComponent<BoxCollider>();
			b.onClick.Add(new EventDelegate((MonoBehaviour)items, button.Split(':')[1]));
		}
		// The skill gauges: a button each for the weapon's, the shield's and the friend's skill, opening the confirm window
		// (its opening and closing fades tell it their end), whose use and cancel buttons (each with its collider) answer it.
		Component skillGui = Find("AcDgGuiSkill");
		AcDgGuiSkillButton[] skillButtons = new[] { ESkillOwner.WEAPON, ESkillOwner.SHIELD, ESkillOwner.FRIEND }.Select(x =>
		{
			AcDgGuiSkillButton button = Child(skillGui, "m_guiSkillButton" + x).AddComponent<AcDgGuiSkillButton>();
			button.SkillOwner = x;
			UIButton use = Get<UIButton>(button, "m_btnUse");
			use.name = "m_btnSkill" + x;
			use.onClick.Add(new EventDelegate(button, "OnButtonUse"));
			return button;
		}).ToArray();
		Set(skillGui, "m_guiSkillButtonList", skillButtons);
		Component confirm = Find("AcDgGuiSkillConfirmWindow");
		foreach (string tweens in new[] { "m_multiTweenOpen", "m_multiTweenClose" })
		{
			TweenAlpha fade = Get<AcNguiMultiTween>(confirm, tweens).gameObject.AddComponent<TweenAlpha>();
			fade.enabled = false;
			fade.onFinished.Add(new EventDelegate((MonoBehaviour)confirm, "FinishedTween"));
			Get<AcNguiMultiTween>(confirm, tweens).AddTween(fade);
		}
		foreach (string answer in new[] { "m_btnUse:OnButtonYes", "m_btnCancel:OnButtonNo" })
		{
			UIButton button = Get<UIButton>(confirm, answer.Split(':')[0]);
			button.gameObject.AddComponent<BoxCollider>();
			button.onClick.Add(new EventDelegate((MonoBehaviour)confirm, answer.Split(':')[1]));
		}
		// The option button (its collider the one it switches) opens the option window, whose buttons slide in, each with
		// its collider: the quest list, help, settings, retire and return; and its debug button.
		Component optionButton = Find("AcDgGuiOptionButton");
		UIButton openOption = Child(optionButton, "m_btnOption").AddComponent<UIButton>();
		openOption.onClick.Add(new EventDelegate((MonoBehaviour)optionButton, "OnButtonOption"));
		Set(optionButton, "m_collider", openOption.gameObject.AddComponent<BoxCollider>());
		Component option = Find("AcDgGuiOptionNew");
		UIButton[] entries = new[] { "QuestList", "Help", "Setting", "Retire", "Return" }.Select(x =>
		{
			UIButton button = Child(Get<GameObject>(option, "m_contentsObject").transform, "m_btn" + x).AddComponent<UIButton>();
			button.onClick.Add(new EventDelegate((MonoBehaviour)option, "OnButton" + x));
			return button;
		}).ToArray();
		Set(option, "m_buttonList", entries.Select(x => x.gameObject).ToArray());
		Set(option, "m_colButtonList", entries.Select(x => (Collider)x.gameObject.AddComponent<BoxCollider>()).ToArray());
		Get<GameObject>(option, "m_goDebugButton").AddComponent<UIButton>().onClick.Add(new EventDelegate((MonoBehaviour)option, "OnButtonDebug"));
		// Its settings window (a prefab): its toggles and sliders tell it their change, its close button closes it.
		AcDgGuiWindowGameConfig config = Get<GameObject>(option, "m_prefabOptionMenu").AddComponent<AcDgGuiWindowGameConfig>();
		foreach (string toggle in new[] { "QuiqMode", "ColorCorrection", "PowerSave" })
			Get<UIToggle>(config, "m_tgl" + toggle).onChange.Add(new EventDelegate(config, "OnToggle" + toggle));
		foreach (string slider in new[] { "Bgm", "Se" })
			Get<UISlider>(config, "m_slider" + slider + "Volume").onChange.Add(new EventDelegate(config, "OnSliderVolume" + slider));
		Child(config, "m_btnConfigClose").AddComponent<UIButton>().onClick.Add(new EventDelegate(config, "OnButtonClose"));
		PlaceWindowContents(config.gameObject);
		// The help panel's list, as the Map's.
		HelpList(Get<GameObject>(panel, "m_prefabHelpList"));
		// The quest panel that the GUI system puts up (a panel): its window's tabs scroll, its OK button.
		GameObject questPanel = Get<GameObject>(Find("AcDgGuiSystem"), "m_prefabQuestPanel");
		questPanel.AddComponent<UIPanel>();
		AcQuestWindow questWindow = Get<GameObject>(questPanel.AddComponent<AcQuestPanel>(), "m_prefabQuestWindow").AddComponent<AcQuestWindow>();
		QuestTabs(questWindow);
		Get<UIPanel>(questWindow, "m_tabPanel").gameObject.AddComponent<UIDraggablePanel>();
		Get<UIButton>(questWindow, "m_buttonOk").onClick.Add(new EventDelegate(questWindow, "OnPressOkButton"));
		// A progress bar sits on its slider.
		foreach (ProgressBar bar in Object.FindObjectsOfType<ProgressBar>())
			if (bar.GetComponent<UISlider>() == null) Set(bar, "slider", bar.gameObject.AddComponent<UISlider>());
	}

	static T Child<T>(GameObject aParent, string aName) where T : Component
	{
		GameObject go = new GameObject(aName);
		go.transform.SetParent(aParent.transform, false);
		return go.AddComponent<T>();
	}

	// An array field that a scene file would fill: aCount new children, each holding the element's component.
	static void Fill(Component aOwner, string aField, int aCount)
	{
		if (aOwner == null) return;
		FieldInfo f = Field(aOwner, aField);
		Type element = f.FieldType.GetElementType();
		Array items = Array.CreateInstance(element, aCount);
		for (int i = 0; i < aCount; i++)
		{
			GameObject go = new GameObject(aField + i);
			go.transform.SetParent(aOwner.transform, false);
			items.SetValue(element == typeof(GameObject) ? (object)go : go.AddComponent(element), i);
		}
		f.SetValue(aOwner, items);
	}

	static bool IsSceneSingleton(Type aType)
	{
		for (Type t = aType.BaseType; t != null; t = t.BaseType)
			if (t.IsGenericType && t.GetGenericTypeDefinition().Name.StartsWith("Singleton") && t.GetGenericArguments()[0] == aType) return true;
		return false;
	}

	static Component Find(string aScript)
	{
		Type t = s_game.GetType(aScript);
		return t == null ? null : (Component)Object.FindObjectOfType(t);
	}

	// One root object holding the named scripts; a script that no part holds is told and left out.
	static GameObject Build(string aRoot, bool aActive = true)
	{
		string[] names = aRoot.Split('+');
		GameObject go = new GameObject(names[0]);
		go.SetActive(aActive);
		foreach (string name in names)
		{
			Type t = s_game.GetType(name) ?? typeof(UICamera).Assembly.GetType(name) ?? typeof(HSPCore).Assembly.GetType(name) ?? typeof(Camera).Assembly.GetType("UnityEngine." + name);
			if (t == null) Console.WriteLine("[Player] no script " + name + " (not in the build)");
			else go.AddComponent(t);
		}
		return go;
	}

	// A window's widgets sit under its contents object, which it shows and hides (not the windows its script made, clones beside it).
	static void PlaceWindowContents(GameObject aRoot)
	{
		foreach (Component c in aRoot.GetComponentsInChildren<MonoBehaviour>(true))
		{
			FieldInfo f = AllFields(c.GetType()).FirstOrDefault(x => x.Name == "m_contentsObject");
			GameObject contents = f == null ? null : f.GetValue(c) as GameObject;
			if (contents == null) continue;
			Transform window = c.transform;
			foreach (Transform child in Enumerable.Range(0, window.childCount).Select(window.GetChild).ToList())
				if (child.gameObject != contents && !child.name.EndsWith("(Clone)")) child.SetParent(contents.transform, false);
		}
	}

	// Map's scene, before its Awake: the colliders and tweens that the scripts take from their own objects.
	static void WireMap()
	{
		Fill<AcHelpPanel>(x =>
		{
			x.gameObject.AddComponent<BoxCollider>();
			Get<UISprite>(x, "m_spriteBg").gameObject.AddComponent<TweenColor>();
		});
		Fill<AcMapCamera>(x => x.gameObject.AddComponent<Animation>());
		Fill<AcMapBottomMenu>(x => x.gameObject.AddComponent<UIPanel>());
		// The stage in the middle of the stage select scroll is tapped.
		Fill<AcMapMenuSystem>(x =>
			Child(Get<AcMapStageSelectMenu>(x, "m_stageSelectMenu"), "m_buttonStage").AddComponent<UIButton>().onClick.Add(new EventDelegate(x, "ClickSelectedItem")));
		// The stage select's item prefab: a button with the stage's name.
		Fill<AcMapMenuSystem>(x => Child<UILabel>(Get<GameObject>(x, "m_prefabStageItem").AddComponent<UIButton>().gameObject, "m_labelStageName"));
		// The floor select's item prefab: its button picks its floor.
		Fill<AcMapFloorSelectMenu>(x =>
		{
			AcMapFloorSelectMenuItem item = Get<GameObject>(x, "m_prefabListItem").AddComponent<AcMapFloorSelectMenuItem>();
			Get<UIButton>(item, "m_button").onClick.Add(new EventDelegate(item, "OnClickButton"));
		});
		// The status bar's stamina pips.
		Fill<AcHomeStatusMenu>(x => Fill(x, "m_spriteStaminaList", 5));
		// The stage info window's yes and no.
		Fill<AcStageInfoWindow>(x =>
		{
			Child(x, "m_buttonStageYes").AddComponent<UIButton>().onClick.Add(new EventDelegate(x, "OnClickButtonYes"));
			Child(x, "m_buttonStageNo").AddComponent<UIButton>().onClick.Add(new EventDelegate(x, "OnClickButtonNo"));
			// The event info panel's enter (the window's yes), ranking and reward buttons.
			AcStageInfoEventInfoPanel info = Get<AcStageInfoEventInfoPanel>(x, "m_uiEvent");
			Get<UIButton>(info, "m_buttonEnter").onClick.Add(new EventDelegate(x, "OnClickButtonYes"));
			Get<UIButton>(info, "m_buttonRanking").onClick.Add(new EventDelegate(info, "OnClickRankingButton"));
			Get<UIButton>(info, "m_buttonReward").onClick.Add(new EventDelegate(info, "OnClickRewardButton"));
		});
		// The event ranking window's prefab: its three tabs (own, world, friends).
		Fill<AcStageInfoEventInfoPanel>(x =>
		{
			GameObject prefab = Get<GameObject>(x, "m_prefabRankingWindow");
			AcStageInfoEventRankingPanel ranking = prefab.AddComponent<AcStageInfoEventRankingPanel>();
			Set(ranking, "m_buttonTabs", Enumerable.Range(0, 3).Select(i => Child(ranking, "m_buttonTab" + i).AddComponent<UIButton>()).ToArray());
			Set(ranking, "m_spriteTabsBg", Enumerable.Range(0, 3).Select(i => Child(ranking, "m_spriteTabBg" + i).AddComponent<UISprite>()).ToArray());
			Lists(Get<AcMultiListMenu>(ranking, "m_listMenu"), 3);
			// Its rows (one account each); the info panel's own row, its avatar's rarity star with its atlas (blank).
			Get<GameObject>(ranking, "m_prefabRankingItem").AddComponent<AcStageInfoEventRankingItem>();
			Get<UISprite>(Get<AcUserAvatarIcon>(Get<AcStageInfoEventRankingItem>(x, "m_ownRankingItem"), "m_userIcon"), "m_spriteAvaterRare").atlas = new GameObject("Atlas").AddComponent<UIAtlas>();
		});
		// The events facility's list prefab: a tab menu (running, results).
		Fill<AcMapTownMenuSystem>(x =>
		{
			AcTownEventActionSelectMenu events = Get<GameObject>(Get<AcTownFacilityMenuEvent>(x, "m_prefabMenuEvent"), "m_prefabActionSelectMenu").AddComponent<AcTownEventActionSelectMenu>();
			Set(events, "m_buttonTabs", Enumerable.Range(0, 2).Select(i => Child(events, "m_buttonTab" + i).AddComponent<UIButton>()).ToArray());
			Set(events, "m_spriteTabsBg", Enumerable.Range(0, 2).Select(i => Child(events, "m_spriteTabBg" + i).AddComponent<UISprite>()).ToArray());
			Lists(Get<AcMultiListMenu>(events, "m_listMenu"), 2);
		});
		WireTown();
		Fill<AcMapTownMenuSystem>(x =>
		{
			WirePub(Get<AcTownFacilityMenuPub>(x, "m_prefabMenuPub"));
			WireRebirth(Get<AcTownFacilityMenuRebirth>(x, "m_prefabMenuRebirth"));
			WireDailyMission(Get<AcTownFacilityMenuDailyMission>(x, "m_prefabMenuMission"));
			WireWelcome(Get<AcTownFacilityMenuWelcome>(x, "m_prefabMenuWelcome"));
		});
		WireMenuFacility();
		WireMapWindows();
	}

	// The Map's other players' heroes, bag, purchase menu's back and help view.
	static void WireMapWindows()
	{
		// The other players' hero prefab: tapped through its collider; its name under its UI root, which follows it on screen.
		Fill<AcMatchingHeroManager>(x =>
		{
			GameObject prefab = Get<GameObject>(x, "m_prefabMatchingHero");
			prefab.AddComponent<BoxCollider>();
			AcMatchingHero hero = prefab.AddComponent<AcMatchingHero>();
			Get<UILabel>(hero, "m_labelName").transform.SetParent(Get<Transform>(hero, "m_uiRoot"), false);
		});
		// The bag button's script opens the item window, whose rows are the Dungeon's; its close and discard buttons.
		Fill<AcMapBottomMenu>(x => Get<UIButton>(x, "m_buttonBag").gameObject.AddComponent<AcMapBottomItemButton>());
		Fill<AcItemWindowDefault>(x =>
		{
			ItemRow(Get<GameObject>(x, "m_prefabContentsObject"));
			Child(x, "m_btnClose").AddComponent<UIButton>().onClick.Add(new EventDelegate(x, "OnButtonClose"));
			Get<UIButton>(x, "m_btnTrush").onClick.Add(new EventDelegate(x, "OnButtonTrush"));
		});
		// The purchase menu's back button.
		Fill<AcPurchaseMenu>(x => Child(x, "m_buttonBack").AddComponent<UIButton>().onClick.Add(new EventDelegate(x, "OnClickBack")));
		Fill<AcHelpPanel>(HelpView);
	}

	// An item window's row prefab: its item used by its select button (with its collider); one skill icon.
	static void ItemRow(GameObject aPrefab)
	{
		AcItemRecord row = aPrefab.AddComponent<AcItemRecord>();
		UIButton select = Get<UIButton>(row, "m_btnSelect");
		select.gameObject.AddComponent<BoxCollider>();
		select.onClick.Add(new EventDelegate(row, "OnButtonSelect"));
		Fill(row, "m_spSkillIconList", 1);
	}

	// The town: the bottom menu's buttons, each facility's (locked below level 2) and the town's menu, daily missions and events.
	static void WireTown()
	{
		Fill<AcMapBottomMenu>(x =>
		{
			Get<UIButton>(x, "m_buttonBag").gameObject.AddComponent<BoxCollider>();
			foreach (EMapMenu id in new[] { EMapMenu.Item, EMapMenu.Blacksmith, EMapMenu.Gacha, EMapMenu.Friend, EMapMenu.Rebirth })
			{
				AcMapBottomMenuItem item = Child(x, "m_item" + id).AddComponent<AcMapBottomMenuItem>();
				Set(item, "m_menuId", id);
				Get<UIButton>(item, "m_button").name = "m_button" + id;
			}
			foreach (EMapMenu id in new[] { EMapMenu.Menu, EMapMenu.Mission, EMapMenu.Event })
				Child(x, "m_button" + id).AddComponent<UIButton>().onClick.Add(new EventDelegate(() => x.onClickTownMenu((int)id)));
		});
		// The status bar's buy buttons (stamina, gold, gems) and the purchase menu's items (the button that buys them).
		Fill<AcHomeStatusMenu>(x =>
		{
			foreach (string money in new[] { "Stamina", "Gold", "Gem" })
				Child(x, "m_buttonBuy" + money).AddComponent<UIButton>().onClick.Add(new EventDelegate(x, "ClickBuy" + money + "Button"));
		});
		Fill<AcPurchaseMenu>(x =>
		{
			AcPurchaseMenuItem item = Prefab<AcPurchaseMenuItem>(x, "m_prefabListItem");
			Child(item, "m_buttonBuy").AddComponent<UIButton>().onClick.Add(new EventDelegate(item, "OnClickButton"));
		});
		Fill<AcMapTownMenuSystem>(x =>
		{
			// The facility menus' pools of list items hold a list's worth.
			foreach (FieldInfo f in AllFields(x.GetType()).Where(f => f.Name.StartsWith("m_prefabMenu")))
				foreach (LcGameObjectPool pool in ((Component)f.GetValue(x)).GetComponentsInChildren<LcGameObjectPool>(true))
					pool.m_maxCount = 20;
			// The shop: its lists' items (a skill icon, the button that takes them), its dialogs' skill icons.
			AcTownFacilityMenuGeneralShop shop = Get<AcTownFacilityMenuGeneralShop>(x, "m_prefabMenuShop");
			foreach (string pool in new[] { "m_poolListItem", "m_poolCheckListItem" })
			{
				AcTownShopListItem item = Prefab<AcTownShopListItem>(Get<LcGameObjectPool>(shop, pool), "m_prefabLink", "m_spriteSkill");
				Child(item, "m_buttonExec").AddComponent<UIButton>().onClick.Add(new EventDelegate(item, "OnExecButtonClick"));
			}
			Prefab<AcTownShopAskDialog>(shop, "m_prefabAskDialog", "m_spriteSkill");
			// Its sell and cloak lists: the bag's and the warehouse's panels, their buttons (sell; move; tabs; a bigger warehouse).
			MultiList(shop, "m_prefabSellListMenu", typeof(AcTownShopSellListMenu), 2);
			MonoBehaviour cloak = MultiList(shop, "m_prefabCloakListMenu", typeof(AcTownCloakListMenu), 2);
			Child(cloak, "m_buttonExtendWarehouse").AddComponent<UIButton>().onClick.Add(new EventDelegate(cloak, "OnClickExtendWarehouse"));
			// Its bag extension's dialogs: yes and no, the result's close.
			AcTownShopBagAskDialog bagAsk = Prefab<AcTownShopBagAskDialog>(shop, "m_prefabBagAskDialog");
			foreach (string answer in new[] { "Yes", "No" })
				Child(Get<GameObject>(bagAsk, "m_contentsObject").transform, "m_buttonBag" + answer).AddComponent<UIButton>().onClick.Add(new EventDelegate(bagAsk, "OnClick" + answer));
			AcTownShopBagResultDialog bagResult = Prefab<AcTownShopBagResultDialog>(shop, "m_prefabBagResultDialog");
			Child(Get<GameObject>(bagResult, "m_contentsObject").transform, "m_buttonBagClose").AddComponent<UIButton>().onClick.Add(new EventDelegate(bagResult, "OnClickNo"));
			// The daily missions' and the events' menus: two tabs over a list of two panels.
			foreach (string facility in new[] { "m_prefabMenuMission", "m_prefabMenuEvent" })
			{
				Component tabbed = Get<GameObject>(Get<Component>(x, facility), "m_prefabActionSelectMenu")
					.GetComponent(facility == "m_prefabMenuMission" ? typeof(AcTownDailyMissionActionSelectMenu) : typeof(AcTownEventActionSelectMenu));
				Fill(tabbed, "m_buttonTabs", 2);
				Fill(tabbed, "m_spriteTabsBg", 2);
				Fill(Get<AcMultiListMenu>(tabbed, "m_listMenu"), "m_draggablePanel", 2);
				Fill(Get<AcMultiListMenu>(tabbed, "m_listMenu"), "m_listGrid", 2);
			}
			// The blacksmith: its list (recommended, favourites, eight item categories), its items, the combine dialog's materials.
			AcTownFacilityMenuBlacksmith smith = Get<AcTownFacilityMenuBlacksmith>(x, "m_prefabMenuBlacksmith");
			MonoBehaviour smithList = MultiList(smith, "m_prefabListMenu", typeof(AcTownBlacksmithListMenu), 10);
			Fill(smithList, "m_buttonTabs", 10);
			Fill(smithList, "m_spriteTabsBg", 10);
			Set(smithList, "m_strTabInfoKeyList", Enumerable.Repeat(string.Empty, 10).ToArray());
			BlacksmithItem(Get<LcGameObjectPool>(smith, "m_poolListItem"), "m_prefabLink");
			BlacksmithItem(Prefab<AcTownBlacksmithCombineAskDialog>(smith, "m_prefabCombineAskDialog"), "m_prefabListItem");
		});
	}

	// A list menu of tabbed panels (bag and warehouse; the blacksmith's tabs) with its script aMenu, whose list it is, and that script's buttons.
	static MonoBehaviour MultiList(Component aOwner, string aField, Type aMenu, int aPanels)
	{
		AcMultiListMenu lists = Prefab<AcMultiListMenu>(aOwner, aField, "m_draggablePanel:" + aPanels, "m_listGrid:" + aPanels);
		MonoBehaviour menu = (MonoBehaviour)lists.gameObject.AddComponent(aMenu);
		Object.Destroy(Get<AcMultiListMenu>(menu, "m_listMenu").gameObject);
		Set(menu, "m_listMenu", lists);
		foreach (string button in new[] { "Sell", "Trans", "Bag", "Warehouse", "Combine" }.Where(x => AllFields(aMenu).Any(f => f.Name == "m_button" + x)))
			Get<UIButton>(menu, "m_button" + button).onClick.Add(new EventDelegate(menu, "OnClick" + button));
		return menu;
	}

	// The blacksmith's list item: its skill and material icons, the button that takes it.
	static void BlacksmithItem(Component aOwner, string aField)
	{
		AcTownBlacksmithListItem item = Prefab<AcTownBlacksmithListItem>(aOwner, aField, "m_spriteSkill", "m_spriteResourceIcons:5", "m_spriteResourceIconBgs:5");
		Get<UIButton>(item, "m_buttonExec").onClick.Add(new EventDelegate(item, "OnExecButtonClick"));
	}

	// The prefab that aOwner's aField names: its script T, with T's arrays that the prefab fills (NAME or NAME:COUNT, one element by default).
	static T Prefab<T>(Component aOwner, string aField, params string[] aArrays) where T : Component
	{
		Object prefab = Get<Object>(aOwner, aField);
		T script = (prefab as GameObject ?? ((Component)prefab).gameObject).GetComponent<T>();
		foreach (string[] array in aArrays.Select(a => a.Split(':')))
			Fill(script, array[0], array.Length > 1 ? int.Parse(array[1]) : 1);
		return script;
	}

	// The welcome's menu prefab: a list of news banners, each banner a button with its collider.
	static void WireWelcome(AcTownFacilityMenuWelcome aWelcome)
	{
		AcTownWelcomeActionSelectMenu menu = Get<GameObject>(aWelcome, "m_prefabActionSelectMenu").AddComponent<AcTownWelcomeActionSelectMenu>();
		AcTownWelcomeActionSelectItem item = Get<GameObject>(menu, "m_prefabItem").AddComponent<AcTownWelcomeActionSelectItem>();
		Get<UIButton>(item, "m_button").gameObject.AddComponent<BoxCollider>();
	}

	// The daily missions' menu prefab: two tabs (the days' missions, the week's friends), each a list.
	static void WireDailyMission(AcTownFacilityMenuDailyMission aMission)
	{
		AcTownDailyMissionActionSelectMenu menu = Get<GameObject>(aMission, "m_prefabActionSelectMenu").AddComponent<AcTownDailyMissionActionSelectMenu>();
		AcMultiListMenu lists = Get<AcMultiListMenu>(menu, "m_listMenu");
		Fill(lists, "m_draggablePanel", 2);
		Fill(lists, "m_listGrid", 2);
		Fill(menu, "m_buttonTabs", 2);
		Fill(menu, "m_spriteTabsBg", 2);
	}

	// The rebirth's job window prefab: four rows of one job icon (the job master's jobs scroll through them); its yes
	// (change job, or read the book) and colour buttons.
	static void WireRebirth(AcTownFacilityMenuRebirth aRebirth)
	{
		GameObject window = Get<GameObject>(aRebirth, "m_prefabRebirthMenu");
		AcTownRebirthMenu menu = window.AddComponent<AcTownRebirthMenu>();
		for (int i = 1; i <= 4; i++) Fill(menu, "m_iconList" + i, 1);
		Get<UIButton>(menu, "m_buttonYes").onClick.Add(new EventDelegate(menu, "OnClickYes"));
		Get<UIButton>(menu, "m_buttonColorChange").onClick.Add(new EventDelegate(menu, "OnClickColorChange"));
		PlaceWindowContents(window);
	}

	// The pub's friend search prefab: a list menu of two tabs (Facebook, followers), each a list, and the friend code field;
	// its friend window's widgets under the window's contents.
	static void WirePub(AcTownFacilityMenuPub aPub)
	{
		GameObject info = Get<GameObject>(aPub, "m_prefabFriendInfoWindow");
		info.AddComponent<AcTownFriendInfoWindow>();
		PlaceWindowContents(info);
		GameObject search = Get<GameObject>(aPub, "m_prefabFriendSearchMenu");
		AcMultiListMenu lists = search.AddComponent<AcMultiListMenu>();
		Fill(lists, "m_draggablePanel", 2);
		Fill(lists, "m_listGrid", 2);
		AcTownFriendSearchMenu menu = search.AddComponent<AcTownFriendSearchMenu>();
		Set(menu, "m_listMenu", lists);
		Fill(menu, "m_buttonTabs", 2);
		Set(menu, "m_spriteTabsBg", Enumerable.Range(0, 2).Select(i => Child(menu, "m_spriteTabBg" + i).AddComponent<UISprite>()).ToArray());
		UILabel code = Get<UILabel>(menu, "m_labelSerial");
		code.gameObject.AddComponent<UIInput>().label = code;
		// Its list rows (friends, candidates) come from its pool: as many as the most friends (All: NET_FRIEND_MAX).
		LcGameObjectPool pool = Get<LcGameObjectPool>(aPub, "m_poolListItem");
		pool.m_prefabLink.AddComponent<AcTownFriendListMenuItem>();
		pool.m_maxCount = 20;
	}

	// The messages' result window closes with its button; the menu facility's windows.
	static void WireMenuFacility()
	{
		Fill<AcMapInfoMessageResultWindow>(x => Child(x, "m_buttonResultClose").AddComponent<UIButton>().onClick.Add(new EventDelegate(x, "WindowClose")));
		// The help panel is a panel (its list and views go above it), its fade's end told; its list's prefab (HelpList).
		Fill<AcHelpPanel>(x =>
		{
			x.gameObject.AddComponent<UIPanel>();
			Get<UISprite>(x, "m_spriteBg").GetComponent<TweenColor>().onFinished.Add(new EventDelegate(x, "OnFadeFinished"));
			HelpList(Get<GameObject>(x, "m_prefabHelpList"));
		});
		// The menu facility's prefab: the options' language menu has a toggle for each language, one radio group.
		Fill<AcMapTownMenuSystem>(x =>
		{
			GameObject option = Get<GameObject>(Get<AcTownFacilityMenuMenu>(x, "m_prefabMenuMenu"), "m_prefabOptionMenu");
			AcTownLanguageMenu language = Get<GameObject>(option.AddComponent<AcTownOptionMenu>(), "m_prefabLanguageMenu").AddComponent<AcTownLanguageMenu>();
			Set(language, "m_toggleLanguage", Enum.GetValues(typeof(Protocol.LanguageType)).Cast<Protocol.LanguageType>().Select(l =>
			{
				UIToggle toggle = Child(language, "m_toggle" + l).AddComponent<UIToggle>();
				toggle.group = 1;
				toggle.onChange.Add(new EventDelegate(language, "OnChangeLanguage"));
				return toggle;
			}).ToArray());
		});
		// The quest window's prefab: its tabs scroll, its OK button.
		Fill<AcQuestPanel>(x =>
		{
			AcQuestWindow window = Get<GameObject>(x, "m_prefabQuestWindow").AddComponent<AcQuestWindow>();
			QuestTabs(window);
			Get<UIPanel>(window, "m_tabPanel").gameObject.AddComponent<UIDraggablePanel>();
			Get<UIButton>(window, "m_buttonOk").onClick.Add(new EventDelegate(window, "OnPressOkButton"));
		});
	}

	// The quest window's tabs: one for each quest category (the Stage master's dungeons of the map), titled by that stage.
	static void QuestTabs(AcQuestWindow aWindow)
	{
		Set(aWindow, "m_tabIdToDungeonIdKey", new List<int> { 1, 2 });
		Set(aWindow, "m_tabIdToDungeonIdValue", new List<int> { 1, 2 });
	}

	// A list menu of tabs: a grid and a draggable panel for each.
	static void Lists(AcMultiListMenu aMenu, int aCount)
	{
		Fill(aMenu, "m_listGrid", aCount);
		Fill(aMenu, "m_draggablePanel", aCount);
	}

	// Sets on every such script of the scene, active or not yet, what its scene file would.
	static void Fill<T>(Action<T> aFill) where T : Component
	{
		foreach (T c in Engine.AllObjects().SelectMany(x => x.GetComponents<T>()).ToList()) aFill(c);
	}

	static GameObject Child(Component aParent, string aName)
	{
		GameObject go = new GameObject(aName);
		go.transform.SetParent(aParent.transform, false);
		return go;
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
		Component panelEnd = end.AddComponent(s_game.GetType("AcCharaMakePanelEnd"));
		Set(aController, "m_PanelEnd", panelEnd);
		Object.Destroy(blank.gameObject);
		// The opening's messages (the message table's ids), played before the tutorial.
		Set(panelEnd, "m_MessageIds", new[] { 1, 2 });
	}

	// What the prefabs and materials whose art is not here hold, as far as the scripts read them.
	static Object Asset(string aPath)
	{
		string folder = aPath.Substring(0, aPath.LastIndexOf('/') + 1);
		string name = aPath.Substring(folder.Length);
		if (folder.Length == 0) return null;
		// The sounds (BGM, jingles, SE, voices) are clips.
		if (folder.StartsWith("Sound/")) return new AudioClip { name = name };
		if (folder == AcMasterDataText.GetText("PATH_D_MAP_WORLD")) return WorldMap(name);
		if (folder == AcMasterDataText.GetText("PATH_D_HERO_EQUIP")) return new Material((Shader)null) { name = name };
		if (folder == AcMasterDataText.GetText("PATH_D_TOWN_FACILITY") && name.StartsWith("tw_vase")) return Vase(aPath, name);
		// The hero's base prefab: the animation that the bodies' clips come from.
		if (folder == AcMasterDataText.GetText("PATH_D_HERO")) return Engine.Prefab(name).AddComponent<Animation>().gameObject;
		if (folder == AcMasterDataText.GetText("PATH_D_DG_SATAN")) return Satan(name);
		if (folder == AcMasterDataText.GetText("PATH_D_HERO_PREFAB"))
		{
			// The avatar's body (its list of animations): one part a material slot that the equipment is copied into.
			GameObject avatar = Engine.Prefab(name);
			avatar.AddComponent<AcHeroAnimType>();
			foreach (string slot in new[] { "avatar__uvpos_png", "weapon__uvpos_png", "shield__uvpos_png", "mask__uvpos_png" })
			{
				GameObject part = new GameObject(slot);
				part.transform.SetParent(avatar.transform, false);
				part.AddComponent<SkinnedMeshRenderer>().sharedMaterial = new Material((Shader)null) { name = slot };
			}
			return avatar;
		}
		return null;
	}

	// A help list's prefab: a window with its two lists (index, helps; each a panel that its root moves), its close button
	// and the index's titles (the Help master's category 1).
	static void HelpList(GameObject aPrefab)
	{
		aPrefab.AddComponent<UIPanel>();
		aPrefab.AddComponent<AcWindowTweener>();
		AcHelpList list = aPrefab.AddComponent<AcHelpList>();
		Set(list, "m_listController", new[] { "m_listIndex", "m_listHelp" }.Select(n => Child<UIPanel>(Child(list, n + "Root"), n).gameObject.AddComponent<AcHelpListController>()).ToArray());
		UIButton close = Get<UIButton>(list, "m_buttonClose");
		Child<UILabel>(close.gameObject, "m_labelCloseButton");
		close.onClick.Add(new EventDelegate(list, "OnClickCloseButton"));
		Set(list, "m_helpParamList", new List<AcHelpList.AcHelpParam> { new AcHelpList.AcHelpParam { CategoryId = 1, TitleKey = "TX_HELP_001_IDX" } });
	}

	// A help panel's view prefab: a window that opens with a tween; its close button, labelled, closes it.
	static void HelpView(AcHelpPanel aPanel)
	{
		GameObject view = Get<GameObject>(aPanel, "m_prefabViewLwf");
		view.AddComponent<UIPanel>();
		view.AddComponent<AcWindowTweener>();
		AcHelpViewLwf lwf = view.AddComponent<AcHelpViewLwf>();
		UIButton close = Get<UIButton>(lwf, "m_buttonClose");
		Child<UILabel>(close.gameObject, "m_labelCloseButton");
		close.onClick.Add(new EventDelegate(lwf, "OnClickCloseButton"));
	}

	// The boss ("Satan") of the floor being set up: its settings for each of its attack motions (the Satan master's), the hit at once, no side step.
	static Object Satan(string aPrefab)
	{
		GameObject satan = Engine.Prefab(aPrefab);
		List<AcDgSatanAttackAnimationInfoParam> attacks = Get<List<AcDgSatanAttackAnimationInfoParam>>(satan.AddComponent<AcDgSatanAttackAnimationInfo>(), "m_paramList");
		foreach (AcMasterDataSatanRecordPattern pattern in AcDgInfoManager.GetCurrentDungeonFloorInfo().SatanRecordLink.PatternList)
			foreach (AcMasterDataSatanRecordPatternAction action in pattern.ActionList.Where(x => x.ActionId == 320 || x.ActionId == 420))
				attacks.AddRange(action.MotionIdList.Select(x => new AcDgSatanAttackAnimationInfoParam { AnimationName = AcMasterDataFileId.GetFileName(x) }));
		return satan;
	}

	// A pot that breaks when tapped: a collider and the model it links to (the break's animation and particles).
	static Object Vase(string aPath, string aName)
	{
		GameObject vase = Engine.Prefab(aName);
		if (aName.EndsWith("_model"))
		{
			Child(vase.transform, "Animation").AddComponent<Animation>();
			Child(vase.transform, "Particle").AddComponent<ParticleSystem>();
			return vase;
		}
		vase.AddComponent<BoxCollider>();
		Set(vase.AddComponent<LcLinkModel>(), "m_modelPath", aPath + "_model");
		vase.AddComponent<AcMapVase>();
		return vase;
	}

	// A world map: its stages (the Stage master's rows of the map) in a line, each linked to the next for the hero's walk.
	static Object WorldMap(string aPrefab)
	{
		AcMasterDataMap maps = Singleton<AcMasterDataMap>.Instance;
		int mapId = Enumerable.Range(1, maps.Count).FirstOrDefault(i => maps.GetRecord(i).PrefabName == aPrefab);
		if (mapId == 0) return null;
		GameObject map = Engine.Prefab(aPrefab);
		GameObject astar = new GameObject("AStar");
		astar.transform.SetParent(map.transform, false);
		astar.AddComponent<AStarLinkList>();
		AcMapStageManager manager = astar.AddComponent<AcMapStageManager>();
		List<AcMapStageNode> nodes = Get<List<AcMapStageNode>>(manager, "m_stageNodes");
		AcMasterDataStage stages = Singleton<AcMasterDataStage>.Instance;
		for (int i = 0; i < stages.Count; i++)
		{
			if (stages[i].MapId != mapId) continue;
			GameObject go = new GameObject("Stage" + stages[i].Id);
			go.transform.SetParent(astar.transform, false);
			go.transform.localPosition = new Vector3(nodes.Count * 10, 0, 0);
			AcMapStageNode node = go.AddComponent<AcMapStageNode>();
			Set(node, "m_StageId", (int)stages[i].Id);
			if (nodes.Count > 0)
			{
				nodes[nodes.Count - 1].StarNode.Links.Add(node.StarNode);
				node.StarNode.Links.Add(nodes[nodes.Count - 1].StarNode);
			}
			nodes.Add(node);
		}
		// The pots' places (as many as md_townpot's largest day's count) and the other players' heroes' places, beside the stages.
		int pots = Get<List<AcMasterDataTownPotRecord>>(Singleton<AcMasterDataTownPot>.Instance, "m_recordList").Max(x => (int)x.Count);
		foreach (AcMapStageNode node in nodes)
		{
			for (int i = nodes.IndexOf(node); i < pots; i += nodes.Count) Get<List<Transform>>(manager, "m_vasePoints").Add(Child(node.transform, "VasePoint").transform);
			Get<List<Transform>>(manager, "m_matchingPoints").Add(Child(node.transform, "MatchingPoint").transform);
		}
		return map;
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

	// The active labels, buttons, toggles and text fields, and what OnGUI drew.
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
			foreach (UIToggle toggle in scripts.OfType<UIToggle>().Where(x => x.enabled)) Console.WriteLine("toggle: " + go.name + " = " + (toggle.value ? "on" : "off"));
			if (input != null) Console.WriteLine("input: " + go.name + " = " + input.value);
			else if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) Console.WriteLine("label: " + go.name + " = " + label.text);
		}
		foreach (string shown in Engine.GuiShown) Console.WriteLine(shown.Replace("\n", "\\n"));
		// The Map's people who have a message, at their screen points (where tap X,Y finds them).
		foreach (AcMapNpc npc in Object.FindObjectsOfType<AcMapNpc>().Where(x => x.IsSetMessage()))
		{
			Vector3 at = Singleton<AcMapController>.Instance.Camera.GetComponent<Camera>().WorldToScreenPoint(npc.transform.position);
			Console.WriteLine("npc: " + npc.name + " at " + Mathf.RoundToInt(at.x) + "," + Mathf.RoundToInt(at.y));
		}
		if (Singleton<AcDgGridManager>.IsValid && AcDgGridManager.GetGridList() != null) ShowBoard();
	}

	// A dungeon's floor as its screen shows it, a row a line from the top, a column a cell from the left (x,y of drag):
	// "." open, bN a block of colour N, MID:LIFE a monster and its life, IID an item, GID:ARG a gimmick, EXIT, COFFIN, HERO.
	static void ShowBoard()
	{
		int width = AcDgGridManager.GetGridMaxX(), height = AcDgGridManager.GetGridMaxY();
		string[][] rows = Enumerable.Range(0, height).Select(y => Enumerable.Range(0, width).Select(x => AcDgGridManager.GetGrid(x, y)).Select(g =>
			g == null || g.ObjectList.Count == 0 ? "." : string.Join("+", g.ObjectList.Select(o =>
				o is AcDgFloorHero ? "HERO" : o is AcDgFloorEnemy ? "M" + ((AcDgFloorEnemy)o).RecordLink.Id + ":" + o.Life : o is AcDgFloorItem ? "I" + ((AcDgFloorItem)o).RecordLink.Id
				: o is AcDgFloorExitDoor ? "EXIT" : o is AcDgFloorGimmick ? "G" + ((AcDgFloorGimmick)o).GimmickId + ":" + ((AcDgFloorGimmick)o).Arg : o is AcDgFloorBlock ? "b" + o.ColorType
				: o is AcDgFloorCoffin ? "COFFIN" : o.FloorObjectType.ToString()).OrderBy(x => x, StringComparer.Ordinal))).ToArray()).ToArray();
		int cell = rows.SelectMany(r => r).Select(c => c.Length).DefaultIfEmpty(1).Max() + 1;
		Console.WriteLine("board " + width + "x" + height + ":");
		Console.WriteLine("   " + string.Concat(Enumerable.Range(0, width).Select(x => x.ToString().PadRight(cell))));
		for (int y = 0; y < height; y++) Console.WriteLine(y.ToString().PadRight(3) + string.Concat(rows[y].Select(c => c.PadRight(cell))));
	}
}
