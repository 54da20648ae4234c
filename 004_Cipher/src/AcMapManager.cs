/*
 * Runs the map scene. Start waits for master data and sound, then a chain of coroutines loads the
 * home model, the vase prefab, the world map, each map's stage data and scores, the facility
 * prefabs, the hero and the NPC prefab. StateStartStage then places everything and branches on
 * AcMapDataProxy.Level. The shared m_mode field is the state machine: Update acts only in
 * STAGE_SELECT and WAIT_SELECT_ENTER, menu callbacks registered by EndInit check it, and waiting
 * coroutines set it and usually restore STAGE_SELECT. Several coroutines are started by string
 * name so a matching StopCoroutine string can end them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// Model,Prefab管理
/// </summary>
public class AcMapManager : Singleton<AcMapManager>
{
	/// <summary>
	/// These four constants are text keys, not paths. AcMasterDataText.GetText resolves each one to
	/// a folder prefix, and the loaders append a prefab file name to that result.
	/// </summary>
	private const string WORLD_PREFAB_PATH = "PATH_D_MAP_WORLD";
	private const string HOME_PREFAB_PATH = "PATH_D_MAP_HOME";
	private const string NPC_PREFAB_PATH = "PATH_F_NPC_TW_PEOPLE";
	private const string TOWN_PREFAB_PATH = "PATH_D_TOWN_FACILITY";

	/// <summary>
	/// Starts at INIT through BeginInit. Update returns at once while INIT, so nothing reacts to
	/// input until EndInit sets END_INIT after the open transition.
	/// </summary>
	private MODE m_mode;
	/// <summary>
	/// The map index is clamped into the master map range by StateLoadMap before use and written
	/// back to AcMapDataProxy.MapId.
	/// </summary>
	private int m_selectedMap;
	/// <summary>
	/// StateChangeChapterModel compares this value with its own copy every frame. Any assignment
	/// here, such as the one in callbackCentered, makes it hide and reposition the floor, ranking
	/// and treasure views.
	/// </summary>
	private int m_selectedStage;
	private GameObject m_goMap;
	private GameObject m_goHero;
	[SerializeField]
	private float m_npcTapDistance = 30f;
	/// <summary>
	/// Set by the first RegistStageIcon call. StateStartStage may call that method twice on the
	/// opening path and again when it reruns, and this flag keeps the stage list in the menu from
	/// being built more than once.
	/// </summary>
	private bool m_isRegistedStageIcon = false;
	private List<GameObject> m_goMissionIcon = new List<GameObject>();
	/// <summary>
	/// Filled by StateLoadVase before StateLoadMap starts. CreateDailyVase instantiates copies of
	/// it at free vase points.
	/// </summary>
	private GameObject m_prefabTownVase;
	/// <summary>
	/// Keyed by town record Id. StateLoadTownFacility clears and refills it, and StateWaitTownMenu
	/// instantiates the prefab for the facility being entered. A failed load stores null under the
	/// key.
	/// </summary>
	private Dictionary<uint, GameObject> m_dictPrefabTownFacility = new Dictionary<uint, GameObject>();
	/// <summary>
	/// The Map facility level used for the current home. Update compares it with the live level
	/// every frame and rebuilds the home when they differ. StateCreateHome refreshes it first, so
	/// the check settles once a rebuild starts.
	/// </summary>
	private int m_homeLevel;
	/// <summary>
	/// CreateDailyVase sets this to null before each request and polls until
	/// OnGetDestroyPotCountCallback stores the reply header. A non-null value is the signal that
	/// m_getDestroyPotCountData holds the matching reply.
	/// </summary>
	private AcReceiveHeader m_getDestroyPotCountHeader = null;
	private Protocol.S2C_GetDestroyPotCount m_getDestroyPotCountData;

	/// <summary>
	/// Null until StateLoadNpcPrefab finishes. StateLoadChapter and StateLoadHero use null to
	/// decide whether that load is still needed, and setMapNpcProc returns early while it is null.
	/// </summary>
	private GameObject m_prefabNpc = null;
	/// <summary>
	/// The NPCs currently on the map, in creation order. CheckTapNpc scans this list, and
	/// setMapNpcProc rebuilds it, keeping matching NPCs and destroying the rest.
	/// </summary>
	private List<AcMapNpc> m_listMapNpc = new List<AcMapNpc>();
	/// <summary>
	/// Stage ids of the nodes where an NPC was placed. It is cleared and refilled together with
	/// m_listMapNpc.
	/// </summary>
	private HashSet<int> m_setMapNpcExist = new HashSet<int>();
	/// <summary>
	/// True while a tutorial or menu unlock coroutine is running. The sequence and NPC message wait
	/// loops keep waiting while it is set, so they cannot restore the menus underneath a tutorial.
	/// </summary>
	private bool m_isTutorial = false;

	/// <summary>
	/// Set by NotifyMappingAccountTrig and consumed once by StateWaitSequcenMessage, which may then
	/// show the account mapping dialog.
	/// </summary>
	private bool m_isMappingAccountInfoTrig = false;
	private bool m_isClickMessageWindow = false;

	/// <summary>
	/// Set when Update first sees the item window open and cleared when StateOpenItemWindow ends.
	/// It stops a second watcher from starting, and it makes IsOpenOtherMenu report an overlay.
	/// </summary>
	private bool m_isOpenItemWindow = false;

	/// <summary>
	/// ステージ選択画面かどうか
	/// </summary>
	/// <returns></returns>
	public bool IsStageSelectMode()
	{
		// Stage-select handling in Update, CallbackPushTownMenu and CallbackPushBanner goes
		// through this check. Taps made while any overlay from IsOpenOtherMenu is showing are
		// therefore ignored even though m_mode is STAGE_SELECT.
		return ((m_mode == MODE.STAGE_SELECT) && (IsOpenOtherMenu() == false));
	}

	/// <summary>
	/// True if any blocking UI is up or busy: the item window, matching-hero processing, the
	/// purchase menu, a stage unlock animation, a dungeon start, an open help panel or an open
	/// yes/no window. The help panel and the yes/no window are tested with IsValid first, so a
	/// missing singleton of those two counts as closed.
	/// </summary>
	public bool IsOpenOtherMenu()
	{
		// スタミナ回復の選択画面、課金画面、キャラ変更前のアニメを再生済み
		return (m_isOpenItemWindow) || (AcMatchingHero.IsProcessing) || Singleton<AcPurchaseMenu>.Instance.IsOpen() ||
			Singleton<AcPurchaseMenu>.Instance.IsActive() || Singleton<AcMapStageSelectMenu>.Instance.IsUnlockPlaying() ||
			Singleton<AcStageInfoWindow>.Instance.IsDungeonStarting() ||
			(Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsOpen) ||
			(Singleton<AcYesNoWindow>.IsValid && Singleton<AcYesNoWindow>.Instance.IsOpen());
	}

	/// <summary>
	/// 階層選択画面かどうか
	/// </summary>
	/// <returns></returns>
	public bool IsLevelSelectMode()
	{
		// The same gate as IsStageSelectMode, for the floor (level) selection mode set by
		// StateSelectLevel.
		return ((m_mode == MODE.LEVEL_SELECT) && (IsOpenOtherMenu() == false));
	}

	/// <summary>
	/// 初回Update直前処理
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		// Registered in Awake rather than Start so the pot-count callback is in place before
		// CreateDailyVase sends its first request. OnDestroy removes it.
		AcNetworkManager.RegistNetworkCallbackGetDestroyPotCount(OnGetDestroyPotCountCallback);
	}

	/// <summary>
	/// 初回Update直前処理
	/// </summary>
	void Start()
	{
		// BeginInit puts the mode in INIT and shows the activity indicator. EndInit hides it
		// again.
		this.BeginInit();
		// Each registration binds a tutorial type to a method that sets m_isTutorial and starts
		// the matching coroutine. When the sequence manager singleton is absent, no tutorial can
		// open this map's menus.
		if (SingletonDontDestroyGameObject<AcSequenceManager>.IsValid)
		{
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.RegistTutorialOpenAction(MasterDataSequence.ETutorialType.Gacha,
				this.OpenGachaTutorial);
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.RegistTutorialOpenAction(MasterDataSequence.ETutorialType.Rebirth,
				this.OpenRebirthTutorial);
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.RegistTutorialOpenAction(MasterDataSequence.ETutorialType.Blacksmith,
				this.OpenBlacksmithTutorial);
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.RegistTutorialOpenAction(MasterDataSequence.ETutorialType.Gacha_Unlock,
				this.OpenMenuUnlockGacha);
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.RegistTutorialOpenAction(MasterDataSequence.ETutorialType.Item_Unlock,
				this.OpenMenuUnlockItem);
		}
		// Starts the loading chain. Each state coroutine starts the next one, ending in
		// StateStartStage.
		this.StartCoroutine(this.StateWaitLoadMasterData());

		// ばら撒きが失敗したので計測項目を追加
		AcAdEffectMeasure.SetResultsPointTutorialBreakthrough();
	}

	/// <summary>
	/// オブジェクト破棄直前処理
	/// </summary>
	void OnDestroy()
	{
		// Undoes the Awake registration. The sequence manager's event receiver is cleared only if
		// it still points at this object, so a receiver set by another object stays. Of the
		// tutorial actions, only the Gacha one is removed here.
		AcNetworkManager.UnregistNetworkCallbackGetDestroyPotCount(OnGetDestroyPotCountCallback);
		if (SingletonDontDestroyGameObject<AcSequenceManager>.IsValid)
		{
			if (SingletonDontDestroyGameObject<AcSequenceManager>.Instance.m_eventReceiver == this.gameObject)
			{
				SingletonDontDestroyGameObject<AcSequenceManager>.Instance.m_eventReceiver = null;
			}
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.UnregistTutorialOpenAction(MasterDataSequence.ETutorialType.Gacha);
		}
	}

	/// <summary>
	/// 初期化開始
	/// </summary>
	void BeginInit()
	{
		m_mode = MODE.INIT;
		AcActivityIndicator.Begin();
	}

	/// <summary>
	/// 初期化終了
	/// </summary>
	IEnumerator EndInit()
	{
		// The INIT check makes EndInit run its body only once. StateStartStage and
		// StateMessageSequence call it on several paths, and every later call, or any call made
		// after the mode has already moved off INIT, does nothing.
		if (m_mode == MODE.INIT)
		{
			if (AcMapDataProxy.Level != AcMapData.ELevel.TITLE && AcMapDataProxy.Level != AcMapData.ELevel.OPENING)
			{
				// The title overlay is hidden except on the title and opening levels, where
				// StateStartStage plays the title clouds on it.
				Singleton<AcMapController>.Instance.TitleManager.gameObject.SetActive(false);
			}

			Singleton<SceneManager>.Instance.PlayOpenTransition();
			AcActivityIndicator.End();
			// Menu callbacks are registered only after the one-second wait that follows the open
			// transition, so menu taps made during the transition have no handler.
			Resources.UnloadUnusedAssets();
			yield return new WaitForSeconds(1.0f);

			this.RegistMenuCallback();
			// END_INIT lets Update run. StateStartStage later checks for this exact value to pick
			// the full entry message sequence.
			m_mode = MODE.END_INIT;
		}
	}

	IEnumerator StateWaitLoadMasterData()
	{
		// Polls once per frame until all five master data tables report ready, then waits the same
		// way for the sound component, since the BGM chosen below needs it.
		while (!SingletonDontDestroyGameObject<AcMasterDataIsReadyCommon>.Instance.IsReady()
			|| !Singleton<AcMasterDataDungeonBase>.Instance.IsReady()
			|| !Singleton<AcMasterDataDungeonOriginal>.Instance.IsReady()
			|| !Singleton<AcMasterDataTown>.Instance.IsReady()
			|| !Singleton<AcMasterDataTownPot>.Instance.IsReady())
		{
			yield return null;
		}
		while (!Singleton<AcMapController>.Instance.Sound.IsReady())
		{
			yield return null;
		}

		// The friend request starts early. StateStartStage later waits on IsEndFollowerCountCheck,
		// and the request can run while the assets load.
		Singleton<AcMapFriendManager>.Instance.StartRequestAllFriendInfo();

		m_selectedMap = AcMapDataProxy.MapId;
		m_selectedStage = AcMapDataProxy.StageId;
		// A nonzero event id replaces the selected stage with the user's current stage and writes
		// that value back into the proxy, so later lookups use it too.
		if (AcMapDataProxy.EventId != 0)
		{
			m_selectedStage = AcMapDataProxy.StageId = AcMapDataProxy.UserCurrentStageId;
		}

		//寄付街に来たら寄付街BGM再生
		if (AcMapDataProxy.Level != AcMapData.ELevel.TITLE && AcMapDataProxy.Level != AcMapData.ELevel.OPENING)
		{
			// An unknown stage id falls back to the first OtherWorld-type stage in master order.
			// An OtherWorld stage plays the home BGM and any other type plays the map BGM. If no
			// OtherWorld stage exists, stage_record stays null and the map BGM plays.
			AcMasterDataStageRecord stage_record = Singleton<AcMasterDataStage>.Instance.GetRecord(m_selectedStage);
			// 寄付街
			if (null == stage_record)
			{
				// 暫定的に寄付街のIDを取得する
				int all_num = Singleton<AcMasterDataStage>.Instance.Count;
				for (int i = 0; i < all_num; ++i)
				{
					AcMasterDataStageRecord record = Singleton<AcMasterDataStage>.Instance[i];
					if (null != record && (uint)MasterDataStage.EStageType.OtherWorld == record.Type)
					{
						stage_record = record;
						break;
					}
				}
			}
			if ((null != stage_record) && (uint)MasterDataStage.EStageType.OtherWorld == stage_record.Type)
			{
				Singleton<AcMapController>.Instance.Sound.PlayBGMHome(false);
			}
			else
			{
				Singleton<AcMapController>.Instance.Sound.PlayBGMMap(false);
			}
		}

		// MessageWindowClickを拾えるようにReceiverをセットする
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.m_eventReceiver = this.gameObject;

		// The home must exist before the rest of the chain. The vase load is then started without
		// waiting, and it starts StateLoadMap itself when it finishes.
		yield return this.StartCoroutine(this.StateCreateHome());
		this.StartCoroutine(this.StateLoadVase());
	}

	IEnumerator StateCreateHome()
	{
		// ホームレベル
		m_homeLevel = AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Map);

		// The Map facility's record and the current home level pick the prefab file. When
		// GetFacilityFileName returns null or empty, the fixed name "mp_home00" is appended
		// instead.
		AcMasterDataTownRecord town_record = Singleton<AcMasterDataTown>.Instance.GetRecord((uint)MasterDataTown.EFacilityType.Map);

		// ホーム作成
		string prefab_path = AcMasterDataText.GetText(HOME_PREFAB_PATH);
		string prefab_name = AcGameUtility.GetFacilityFileName(town_record, m_homeLevel);
		if (string.IsNullOrEmpty(prefab_name))
		{
			prefab_path += "mp_home00";
		}
		else
		{
			prefab_path += prefab_name;
		}
		bool isEnd = false;
		// isEnd is set before CreateHome runs, so the wait loop below ends even when instantiation
		// fails. In that case the error is logged and the controller's home is not set.
		LcAssetBundleLoader.Instance.Load(prefab_path, (Object aObject) =>
			{
				isEnd = true;
				GameObject go = this.CreateHome(aObject);
				if (go == null)
				{
					LcLogger.Error("failed to create Home.");
					return;
				}
				// The component is added at runtime when the prefab lacks it, so SetHome always
				// receives an AcMapHome.
				AcMapHome mapHome = go.GetComponent<AcMapHome>();
				if (mapHome == null)
				{
					mapHome = go.AddComponent<AcMapHome>();
				}
				Singleton<AcMapController>.Instance.SetHome(mapHome);
			}
			, false
			);

		while (!isEnd)
		{
			yield return null;
		}
	}
	GameObject CreateHome(Object aObject)
	{
		// Setting transform.parent keeps the world transform. Copying the prefab's local position,
		// rotation and scale afterwards makes the home sit relative to ObjectRoot the way the
		// prefab was authored.
		GameObject goPrefab = aObject as GameObject;

		GameObject go = Object.Instantiate(goPrefab) as GameObject;
		if (go == null)
		{
			LcLogger.Error("failed to create Home.");
			return null;
		}

		Transform trans = go.transform;
		trans.parent = Singleton<AcMapController>.Instance.ObjectRoot;
		trans.localPosition = goPrefab.transform.localPosition;
		trans.localRotation = goPrefab.transform.localRotation;
		trans.localScale = goPrefab.transform.localScale;

		return go;
	}
	/// <summary>
	/// Update starts this when the home level changes. It waits until a home exists, destroys it,
	/// rebuilds the home at the new level, then reloads the facility prefabs, because their file
	/// names also depend on m_homeLevel.
	/// </summary>
	IEnumerator StateRecreateHome()
	{
		while (Singleton<AcMapController>.Instance.Home == null)
		{
			yield return null;
		}

		// ホーム破棄
		Object.Destroy(Singleton<AcMapController>.Instance.Home.gameObject);

		yield return this.StartCoroutine(this.StateCreateHome());
		yield return this.StartCoroutine(this.StateLoadTownFacility());
	}

	IEnumerator StateLoadVase()
	{
		string prefab_path = AcMasterDataText.GetText(TOWN_PREFAB_PATH);
		// The file name comes from town record 1100 and the Pot facility level. An empty result
		// falls back to "tw_vase01".
		AcMasterDataTownRecord record = Singleton<AcMasterDataTown>.Instance.GetRecord(1100);
		int level = AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Pot);
		string prefab_name = AcGameUtility.GetFacilityFileName(record, level);
		if (string.IsNullOrEmpty(prefab_name))
		{
			prefab_path += "tw_vase01";
		}
		else
		{
			prefab_path += prefab_name;
		}
		bool isEnd = false;
		LcAssetBundleLoader.Instance.Load(prefab_path, (Object aObject) =>
			{
				// A failed load leaves m_prefabTownVase null. The chain still continues once isEnd
				// is set.
				m_prefabTownVase = aObject as GameObject;
				isEnd = true;
			}
			, false
			);

		while (!isEnd)
		{
			yield return null;
		}

		this.StartCoroutine(this.StateLoadMap());
	}
	IEnumerator StateLoadMap()
	{
		// SelectedMapIDが上限を超えていたら、一番上のマップに指定しなおす
		if (m_selectedMap >= Singleton<AcMasterDataMap>.Instance.Count)
		{
			m_selectedMap = Singleton<AcMasterDataMap>.Instance.Count - 1;
		}
		// SelectedMapIDが下限以下は、１番上のマップに指定しなおす
		if (m_selectedMap <= 0)
		{
			m_selectedMap = 1;
		}
		// SelectedMapID設定
		if (AcMapDataProxy.MapId != m_selectedMap)
		{
			// Keeps the proxy in step with the clamped index, so later scenes read the same map.
			AcMapDataProxy.MapId = m_selectedMap;
		}

		int id = m_selectedMap;
		AcMasterDataMapRecord record = Singleton<AcMasterDataMap>.Instance.GetRecord(id);
		if (record == null)
		{
			LcLogger.Error("Invalid World ID[ " + id + " ]");
			yield break;
		}

		string prefab_name = record.PrefabName;

		//背景を生成
		if (m_goMap == null)
		{
			// The world map is instantiated only when m_goMap is null, so a rerun of this state
			// keeps the existing map. The loop below ends only when callbackLoadMap assigns
			// m_goMap.
			if (prefab_name == null)
			{
				LcLogger.Error("Invalid World ID[ " + id + " ]");
				yield break;
			}

			string prefab_path = AcMasterDataText.GetText(WORLD_PREFAB_PATH) + prefab_name;
			LcAssetBundleLoader.Instance.Load(prefab_path, callbackLoadMap, false);

			while (m_goMap == null)
			{
				yield return null;
			}
		}

		// The path graph comes from the map's children. StateWaitTownMenu swaps it for a
		// facility's graph while a town menu is open and restores this one afterwards.
		AStarLinkList astar = m_goMap.GetComponentInChildren<AStarLinkList>();
		Singleton<AcMapController>.Instance.SetAStar(astar);

		// StageIDがデータにない場合は寄付街
		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
		yield return null;
		{
			// When the selected stage has no node on this map, or on the title level, the first
			// node whose master record is OtherWorld type becomes the selection and is written to
			// the proxy. If none matches, the selection is unchanged.
			AcMapStageNode stage_node = stage_manager.FindStage(m_selectedStage);
			if (null == stage_node || AcMapDataProxy.Level == AcMapData.ELevel.TITLE)
			{
				int stage_num = stage_manager.StageCount;
				for (int i = 0; i < stage_num; ++i)
				{
					stage_node = stage_manager.GetNodeByIndex(i);
					// 対象のステージ
					AcMasterDataStageRecord record_stage = Singleton<AcMasterDataStage>.Instance.GetRecord(stage_node.StageId);
					if (null != record_stage)
					{
						if ((uint)MasterDataStage.EStageType.OtherWorld == record_stage.Type)
						{
							m_selectedStage = AcMapDataProxy.StageId = (int)record_stage.Id;
							break;
						}
					}
				}
			}
		}

		{
			// Collects the distinct map ids of all stage nodes, so LoadStageData is requested once
			// per map. Every request is then awaited. For example, nodes on maps 1, 1 and 2 send
			// two requests.
			HashSet<uint> requested_map_ids = new HashSet<uint>();
			{
				int stage_num = stage_manager.StageCount;
				for (int i = 0; i < stage_num; ++i)
				{
					AcMapStageNode stage_node = stage_manager.GetNodeByIndex(i);
					AcMasterDataStageRecord record_stage = Singleton<AcMasterDataStage>.Instance.GetRecord(stage_node.StageId);
					if (!requested_map_ids.Contains(record_stage.MapId))
					{
						AcMapDataProxy.LoadStageData(record_stage.MapId);
						requested_map_ids.Add(record_stage.MapId);
					}
				}
			}
			foreach (uint request_id in requested_map_ids)
			{
				while (!AcMapDataProxy.IsReadyStageData(request_id))
				{
					yield return null;
				}
			}
		}
		int num = stage_manager.StageCount;
		{
			{
				// A second pass asks for scores only for maps whose nodes already have stage data,
				// again deduplicated by map id, and waits until each map's scores are ready.
				HashSet<uint> requested_map_ids = new HashSet<uint>();
				for (int i = 0; i < num; ++i)
				{
					AcMapStageNode stage_node = stage_manager.GetNodeByIndex(i);
					if (stage_node == null)
					{
						continue;
					}

					Protocol.StageData stage_data = AcMapDataProxy.GetStageData((uint)stage_node.StageId);
					if (null != stage_data)
					{
						AcMasterDataStageRecord record_stage = Singleton<AcMasterDataStage>.Instance.GetRecord(stage_node.StageId);
						if (!requested_map_ids.Contains(record_stage.MapId))
						{
							AcMapDataProxy.RequestStageScore(record_stage.MapId);
							requested_map_ids.Add(record_stage.MapId);
						}
					}
				}
				foreach (uint requst_id in requested_map_ids)
				{
					while (!AcMapDataProxy.IsReadyStageScore(requst_id))
					{
						yield return null;
					}
				}
			}
		}

		// Level_MAP→いきなりマップが表示された時のレベルをステージに変更
		if (AcMapDataProxy.Level == AcMapData.ELevel.MAP)
		{
			// The MAP level is used only for arrival and becomes STAGE here, so the branches in
			// StateStartStage never see it.
			AcMapDataProxy.Level = AcMapData.ELevel.STAGE;
		}

		this.StartCoroutine(this.StateLoadChapter());
	}
	void callbackLoadMap(Object aObject)
	{
		//Load
		GameObject goPrefab = aObject as GameObject;
		// A failed asset load logs the selected map's prefab name and leaves m_goMap null.
		if (goPrefab == null)
		{
			int id = m_selectedMap;
			AcMasterDataMapRecord record = Singleton<AcMasterDataMap>.Instance.GetRecord(id);

			LcLogger.Error("AcMapManager : Cant Load Map prefab[ " + record.PrefabName + " ]");
			return;
		}

		//生成
		GameObject go = Object.Instantiate(goPrefab) as GameObject;
		if (go == null)
		{
			LcLogger.Error("failed created Map prefab[ " + goPrefab.name + " ]");
			return;
		}

		Transform trans = go.transform;
		// The prefab's own local scale is read before reparenting and restored afterwards, so
		// parenting under a scaled ObjectRoot does not change it. The position is zeroed against
		// the root.
		Vector3 scale = trans.localScale;
		trans.parent = Singleton<AcMapController>.Instance.ObjectRoot;
		trans.localPosition = Vector3.zero;
		trans.localScale = scale;

		m_goMap = go;
	}

	IEnumerator StateLoadChapter()
	{
		// A CHAPTER level is folded into STAGE before the scene starts.
		if (AcMapDataProxy.Level == AcMapData.ELevel.CHAPTER)
		{
			AcMapDataProxy.Level = AcMapData.ELevel.STAGE;
		}

		// Facility prefabs are awaited first. After that only the first missing step runs: the
		// hero, else the NPC prefab, else the stage start. A rerun after everything is loaded goes
		// straight to StateStartStage.
		yield return this.StartCoroutine(this.StateLoadTownFacility());

		//ヒーロー生成
		if (m_goHero == null)
		{
			this.StartCoroutine(this.StateLoadHero());
		}
		else
		{
			if (m_prefabNpc == null)
			{
				this.StartCoroutine(this.StateLoadNpcPrefab());
			}
			else
			{
				this.StartCoroutine(this.StateStartStage());
			}
		}
	}

	IEnumerator StateLoadTownFacility()
	{
		while (!Singleton<AcMasterDataTown>.IsValid)
		{
			yield return null;
		}

		// Cleared first because Dictionary.Add throws on a repeated key. A rebuild after a home
		// level change would otherwise fail on the first facility.
		m_dictPrefabTownFacility.Clear();
		string path = AcMasterDataText.GetText(TOWN_PREFAB_PATH);
		// Every EMapMenu value is mapped to a facility id. Unmapped values (0), the Map facility,
		// facilities with no master record and empty file names are skipped. The file name uses
		// the home level, not each facility's own level, and loads run one after another.
		foreach (EMapMenu id in System.Enum.GetValues(typeof(EMapMenu)))
		{
			MasterDataTown.EFacilityType facility_id = AcGameUtility.ConvertMapMenuIdToTownFacilityId(id);
			if (facility_id == 0 || facility_id == MasterDataTown.EFacilityType.Map)
			{
				continue;
			}

			AcMasterDataTownRecord record = Singleton<AcMasterDataTown>.Instance.GetRecord((uint)facility_id);
			if (record == null)
			{
				continue;
			}
			int level = m_homeLevel;
			string prefab_name = AcGameUtility.GetFacilityFileName(record, level);
			if (string.IsNullOrEmpty(prefab_name))
			{
				continue;
			}

			GameObject prefab = null;
			bool isLoaded = false;
			LcAssetBundleLoader.Instance.Load(path + prefab_name,
				(Object aObj) => { prefab = aObj as GameObject; isLoaded = true; }, false);
			while (!isLoaded)
			{
				yield return null;
			}
			// Two menu ids that map to the same facility would make Add throw, so the mapping must
			// give each facility to one menu id. A failed load stores null, which
			// StateWaitTownMenu checks before use.
			m_dictPrefabTownFacility.Add(record.Id, prefab);
		}
	}

	/// <summary>
	/// Hero生成
	/// </summary>
	IEnumerator StateLoadHero()
	{
		//すでに生成されているなら破棄
		if (m_goHero != null)
		{
			// An existing hero is destroyed first, and m_goHero is reset to null so the wait loop
			// below waits for the new one.
			Destroy(m_goHero);
		}
		m_goHero = null;

		uint job_id = AcMapDataProxy.JobId;
		Protocol.GenderType sex = AcMapDataProxy.Sex;
		int color_id = AcMapDataProxy.ColorId;

		// These are the avatar file names used when nothing is equipped. CallbackEquipItem uses
		// the same names for unequipping.
		string weapon_name = "hr_no_weapon";
		string shield_name = "hr_no_shield";

		if (null != AcMapDataProxy.EquipWeapon)
		{
			weapon_name = AcMapDataProxy.EquipWeapon.ItemRecordLink.AvatarFileName;
		}
		if (null != AcMapDataProxy.EquipShield)
		{
			shield_name = AcMapDataProxy.EquipShield.ItemRecordLink.AvatarFileName;
		}
		// A shield whose category is RICH_MASK is built through the mask path, with its avatar
		// file name passed in the shield slot. Every other case uses the weapon-and-shield
		// builder.
		if (null != AcMapDataProxy.EquipShield && (uint)MasterDataItem.EShieldCategory.RICH_MASK == AcMapDataProxy.EquipShield.ItemRecordLink.Category)
		{
			SingletonDontDestroyGameObject<AcHeroFactory>.Instance.CreateWithWeaponAndMask(
				job_id, sex, color_id, weapon_name, shield_name, this.StateWaitLoadHero);
		}
		else
		{
			SingletonDontDestroyGameObject<AcHeroFactory>.Instance.CreateWithWeaponAndShield(
				job_id, sex, color_id, weapon_name, shield_name, this.StateWaitLoadHero);
		}

		// StateWaitLoadHero sets m_goHero when the factory succeeds. The hero object is then
		// shared with the controller and, if it exists, the message player.
		while (m_goHero == null)
		{
			yield return null;
		}
		Singleton<AcMapController>.Instance.Hero.SetHeroObject(m_goHero);
		if ( Singleton<AcMessagePlayer>.IsValid ) {
			Singleton<AcMessagePlayer>.Instance.SetHeroObject(m_goHero);
		}

		// The NPC prefab is loaded only once. Later passes go straight to the stage start.
		if (m_prefabNpc == null)
		{
			this.StartCoroutine(this.StateLoadNpcPrefab());
		}
		else
		{
			this.StartCoroutine(this.StateStartStage());
		}
	}
	IEnumerator StateLoadNpcPrefab()
	{
		bool isEnd = false;
		string path = AcMasterDataText.GetText(NPC_PREFAB_PATH);
		LcAssetBundleLoader.Instance.Load(path, (Object obj) =>
			{
				// The callback may store null. isEnd still ends the wait, and setMapNpcProc then
				// places no NPCs.
				this.m_prefabNpc = obj as GameObject;
				isEnd = true;
			},
			false
			);

		while (!isEnd)
		{
			yield return null;
		}
		this.StartCoroutine(this.StateStartStage());
	}

	/// <summary>
	/// Heroロード待ち
	/// </summary>
	void StateWaitLoadHero(EResultCodeLibrary result, GameObject go)
	{
		// A failed factory result leaves m_goHero null and only logs.
		if (result != EResultCodeLibrary.SUCCESS)
		{
			LcLogger.Error("failed created Hero[ " + 100 + " ]");
			return;
		}

		//生成
		GameObject goHero = go;
		Transform trans = goHero.transform;
		// The hero is parented under ObjectRoot with its scale preserved and its position and
		// rotation reset.
		Vector3 scale = trans.localScale;
		trans.parent = Singleton<AcMapController>.Instance.ObjectRoot;
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.identity;
		trans.localScale = scale;
		goHero.layer = 8;

		// Setting layer on the root changes only that object, so the same layer is pushed down the
		// whole hierarchy.
		ChangeLayersRecursively(trans, goHero.layer);

		//ステータス
		m_goHero = goHero;
	}
	/// <summary>
	/// Depth-first. Each child gets the layer and then its own children are visited.
	/// </summary>
	void ChangeLayersRecursively(Transform aTrans, int layer)
	{
		foreach (Transform child in aTrans)
		{
			child.gameObject.layer = layer;
			ChangeLayersRecursively(child, layer);
		}
	}

	/// <summary>
	/// ステージ開始待ち
	/// </summary>
	IEnumerator StateStartStage()
	{
		//生成済みオブジェクトを表示
		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
		// If the selected stage has no node, the first DUNGEON node is chosen. For example, nodes
		// [town, dungeon A, dungeon B] give dungeon A. If no node is a dungeon, the loop leaves
		// the last node. The chosen id becomes m_selectedStage.
		AcMapStageNode node = stage_manager.FindStage(m_selectedStage);
		if (null == node)
		{
			AcMapStageNode stage = null;
			int stage_num = stage_manager.StageCount;
			for (int i = 0; i < stage_num; ++i)
			{
				stage = stage_manager.GetNodeByIndex(i);
				if (null != stage)
				{
					AcMasterDataStageRecord record = Singleton<AcMasterDataStage>.Instance.GetRecord(stage.StageId);
					if (null != record && (uint)MasterDataStage.EStageType.DUNGEON == record.Type)
					{
						break;
					}
				}
			}
			node = stage;
			m_selectedStage = stage.StageId;
		}
		// The floor, ranking and treasure views are anchored to the chosen node.
		// StateChangeChapterModel re-anchors them whenever the selection changes.
		Singleton<AcMapFloorNumberView>.Instance.SetBasePositionTransform(node.transform);
		Singleton<AcMapRankingView>.Instance.SetBasePositionTransform(node.transform);
		Singleton<AcMapTreasureView>.Instance.SetBasePositionTransform((null != node) ? node.transform : null);

		// タウンカメラを非表示にしておきます。
		Singleton<AcMapController>.Instance.TownCamera.SetActiveRender(false);

		// This record of the selected stage decides the BGM, the hero placement and whether the
		// dungeon views and the level select are used below.
		AcMasterDataStageRecord stage_record = Singleton<AcMasterDataStage>.Instance.GetRecord(m_selectedStage);

		{
			yield return null;
		}

		// スキップ出来るようにMapCheckから移動
		this.setMapNpc();

		//酒場がタウンレベル1ではないときは、マッチングヒーロー生成開始
		if (AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Pub) > 1)
		{
			// Matching heroes are placed only when the Pub facility is above level 1. The previous
			// string-started run is stopped first, so only one placement runs.
			this.StopCoroutine("CreateMatchingHero");
			this.StartCoroutine("CreateMatchingHero");
		}

		//壺の生成開始
		this.StopCoroutine("CreateDailyVase");
		// The vase coroutine restarts itself after every server round, so it is stopped first to
		// keep a single loop alive.
		this.StartCoroutine("CreateDailyVase");

		//ステージアイコンを登録
		this.RegistStageIcon();

		yield return null;

		// A locked stage centers the menu on index 0, and an unlocked one centers it on its own
		// stage id.
		Protocol.StageData stage_data = AcMapDataProxy.GetStageData((uint)node.StageId);
		if (stage_data.IsStageLock())
		{
			Singleton<AcMapController>.Instance.SetCenterdItemByIndex(0);
		}
		else
		{
			Singleton<AcMapController>.Instance.SetCenterdItemById(node.StageId);
		}

		//ダンジョンから戻ったら、初回はウェルカム情報を表示
		bool isShowWelcomeInfo = SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.IsResumeDungeonExit;
		// Read then cleared, so the welcome info follows only the first map entry after a dungeon
		// exit.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.IsResumeDungeonExit = false;

		// HOME_TO_MAP goes straight to stage select. TITLE and OPENING play the title intro first.
		// Any other level keeps its current mode and is sorted by the condition after the intro
		// branches.
		if (AcMapDataProxy.Level == AcMapData.ELevel.HOME_TO_MAP)
		{
			m_mode = MODE.TO_STAGE_SELECT;
		}
		else if (AcMapDataProxy.Level == AcMapData.ELevel.TITLE)
		{
			Singleton<AcMapController>.Instance.Sound.PlayBGMTitle(false);

			//Heroを冒険者の酒場に配置
			int stage_num = stage_manager.StageCount;
			// The first non-dungeon node is where the title camera starts. If every node is a
			// dungeon, the loop leaves the last node.
			AcMapStageNode home_node = null;
			for (int i = 0; i < stage_num; ++i)
			{
				home_node = stage_manager.GetNodeByIndex(i);
				if (null != home_node)
				{
					AcMasterDataStageRecord stage_record_node = Singleton<AcMasterDataStage>.Instance.GetRecord(home_node.StageId);
					if (null != stage_record_node && (uint)MasterDataStage.EStageType.DUNGEON != stage_record_node.Type)
					{
						break;
					}
				}
			}

			Singleton<AcMapController>.Instance.SetInitialSelect(node, home_node);

			// EndInit is held back until the title manager is ready, so the open transition plays
			// on a prepared title.
			while (!Singleton<AcMapController>.Instance.TitleManager.IsReady())
			{
				yield return null;
			}

			Singleton<AcMapController>.Instance.SetMenuActive(false, true);
			Singleton<AcMapController>.Instance.HeroNameContainer.Hide();

			yield return this.StartCoroutine(this.EndInit());

			Singleton<AcMapController>.Instance.Camera.SetTitleAnimation();

			Singleton<AcMapController>.Instance.TitleManager.PlayCloud();
			// The cloud animation ends when the title object is deactivated. The camera animation
			// stops only after that.
			while (Singleton<AcMapController>.Instance.TitleManager.gameObject.activeSelf)
			{
				yield return null;
			}
			Singleton<AcMapController>.Instance.Camera.StopAnimation();

			// ダンジョン以外は始まりの街か
			{
				var isDungeon = ((uint)MasterDataStage.EStageType.DUNGEON == stage_record.Type);
				if (isDungeon)
				{
					Singleton<AcMapController>.Instance.Sound.PlayBGMMap(false);
				}
				else
				{
					Singleton<AcMapController>.Instance.Sound.PlayBGMHome(false);
				}
				Singleton<AcMapController>.Instance.SetPlayerMoveStage(node, isDungeon, 0.0f);
			}

			yield return new WaitForSeconds(1.0f);

			// ウェルカムクエストをクリア済みならウェルカム情報を表示
			int welcom_open_questid = Singleton<AcMasterDataAll>.Instance.GetValue("WELCOME_OPEN_QUESTID");
			if (AcMapDataProxy.IsQuestCleared(welcom_open_questid))
			{
				isShowWelcomeInfo = true;
			}

			m_mode = MODE.TO_STAGE_SELECT;
		}
		else if (AcMapDataProxy.Level == AcMapData.ELevel.OPENING)
		{
			Singleton<AcMapController>.Instance.Sound.PlayBGMTitle(false);

			//Heroを冒険者の酒場に配置
			int stage_num = stage_manager.StageCount;
			AcMapStageNode home_node = null;
			for (int i = 0; i < stage_num; ++i)
			{
				home_node = stage_manager.GetNodeByIndex(i);
				if (null != home_node)
				{
					AcMasterDataStageRecord stage_record_node = Singleton<AcMasterDataStage>.Instance.GetRecord(home_node.StageId);
					if (null != stage_record_node && (uint)MasterDataStage.EStageType.DUNGEON != stage_record_node.Type)
					{
						break;
					}
				}
			}

			Singleton<AcMapController>.Instance.SetInitialSelect(node, home_node);
			Singleton<AcMapController>.Instance.Camera.SetTitleAnimation();
			// Stage icons are registered here before the opening messages. The flag in
			// RegistStageIcon makes the earlier and later calls no-ops.
			this.RegistStageIcon();

			yield return null;

			Singleton<AcMapController>.Instance.SetMenuActive(false, true);
			Singleton<AcMapController>.Instance.HeroNameContainer.Hide();

			yield return this.StartCoroutine(this.EndInit());

			Singleton<AcMapController>.Instance.TitleManager.PlayCloud();
			while (Singleton<AcMapController>.Instance.TitleManager.gameObject.activeSelf)
			{
				yield return null;
			}

			{
				// ダンジョン以外は始まりの街か
				Singleton<AcMapController>.Instance.Camera.StopAnimation();

				var isDungeon = ((uint)MasterDataStage.EStageType.DUNGEON == stage_record.Type);
				if (isDungeon)
				{
					Singleton<AcMapController>.Instance.Sound.PlayBGMMap(false);
				}
				else
				{
					Singleton<AcMapController>.Instance.Sound.PlayBGMHome(false);
				}
				Singleton<AcMapController>.Instance.SetPlayerMoveStageEvent(node, isDungeon);
			}

			// The opening runs the full entry message sequence, then marks the mode for stage
			// select.
			m_mode = MODE.WAIT_SEQUENCE_END;
			yield return this.StartCoroutine(this.StateWaitSequcenMessage(node, stage_record));

			m_mode = MODE.TO_STAGE_SELECT;
		}

		//ステージ変更イベント
		this.StopCoroutine("StateChangeChapterModel");
		// Restarts the watcher that refreshes the stage views when m_selectedStage changes.
		this.StartCoroutine("StateChangeChapterModel");

		//ステージ選択へ
		if (m_mode == MODE.TO_STAGE_SELECT || AcMapDataProxy.Level == 0 || stage_record.Type != (uint)MasterDataStage.EStageType.DUNGEON)
		{

			{
				//Hero配置
				float ranking_pos = 0;
				// The hero is lifted by the best floor times the floor spacing, passed as a
				// negative offset. For example, best_floor 12 with a spacing of 0.5 gives -6.
				// Without a score the offset is 0.
				Protocol.StarData score = AcMapDataProxy.GetStageScore((uint)m_selectedStage);
				if (null != score)
				{
					ranking_pos = score.best_floor * AcMapDataProxy.SpaceHeightFloorUI;
				}
				Singleton<AcMapController>.Instance.SetPlayerMoveStage(node, stage_record.Type == (uint)MasterDataStage.EStageType.DUNGEON, -ranking_pos);
			}

			//ダンジョンのみ各ウィンドウを開く
			if (stage_record.Type == (uint)MasterDataStage.EStageType.DUNGEON)
			{
				// Only dungeons open the ranking, floor number and treasure views, with the
				// treasure view keyed to the cleared floor. Other stages hide all three.
				Singleton<AcMapRankingView>.Instance.Open(stage_record.MapId, stage_record.Id, stage_record.Id);
				Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(true);

				Protocol.StarData star_data = AcMapDataProxy.GetStageScore(stage_record.Id);
				int best_floor = AcGameUtility.GetClearedFloor(star_data);
				Singleton<AcMapTreasureView>.Instance.Open(stage_record.Id, best_floor);
			}
			else
			{
				//街に戻ってきた時と寄付街なら全部隠す

				Singleton<AcMapRankingView>.Instance.SetVisibilityState(false);
				Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(false);
				Singleton<AcMapTreasureView>.Instance.SetVisibilityState(false);
			}
			Singleton<AcMapController>.Instance.HeroNameContainer.Show();

			// EndInit does nothing here when the title or opening path already ran it or when the
			// mode is no longer INIT.
			yield return this.StartCoroutine(this.EndInit());

			//総階数実績解除
			AcAchievementController.TotalFloor(AcMapDataProxy.UserTotalFloor);

			//職業数実績解除
			AcAchievementController.JobCount(AcMapDataProxy.GetJobCount());

			if (AcMapDataProxy.IsQuestCleared(102))
			{
				AcAchievementController.QuestClear(102);
			}

			//ダンジョン初回時
			if (stage_record.Type == (uint)MasterDataStage.EStageType.DUNGEON)
			{
				// The first time a dungeon is shown, the help page is opened after one second,
				// unless it was already read, and the flow waits until it closes.
				uint help_id = (uint)HELP_ID.ID_80410_MAP_ROULETTE;
				if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id))
				{
					yield return new WaitForSeconds(1.0f);
					Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
					while (Singleton<AcHelpPanel>.Instance.IsOpen)
					{
						yield return null;
					}
				}
			}

			//リターンオブザデット
			if (AcMapDataProxy.IsDieReturn())
			{
				uint id = (uint)HELP_ID.ID_80440_MAP_RETURN_OF_THE_DEAD;
				if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(id))
				{
					Singleton<AcHelpPanel>.Instance.OpenHelp(id);
					while (Singleton<AcHelpPanel>.Instance.IsOpen)
					{
						yield return null;
					}
				}
			}

			//棺回復ポップアップ表示
			if (AcMapDataProxy.RecoverCoffinStamina > 0)
			{
				// The coffin stamina popup shows the recovered count and waits for its only
				// button. The count is then zeroed so the popup is not repeated.
				bool isEnd = false;
				string title = AcGameUtility.ConvertText("TX_COFFIN_BONUS_TITLE");
				string text = AcGameUtility.ConvertText("TX_COFFIN_BONUS_TEXT", "count", AcMapDataProxy.RecoverCoffinStamina.ToString());
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool obj) => { isEnd = true; });
				Singleton<AcMapSoundManager>.Instance.PlayJingleRewardGet();
				while (!isEnd)
				{
					yield return null;
				}
				AcMapDataProxy.RecoverCoffinStamina = 0;
			}

			// END_INIT is seen here only when EndInit ran for the first time in this pass. That
			// case and the title level play the full map entry sequence. The others play only the
			// in-type event messages.
			if (m_mode == MODE.END_INIT || AcMapDataProxy.Level == AcMapData.ELevel.TITLE)
			{
				m_mode = MODE.WAIT_SEQUENCE_END;
				yield return this.StartCoroutine(this.StateWaitSequcenMessage(node, stage_record));
			}
			else
			{
				m_mode = MODE.WAIT_SEQUENCE_END;
				yield return this.StartCoroutine(this.StateWaitSequcenMessagePhaseStart(node, stage_record));
			}

			// Each pending daily mission update is sent to the controller, then the proxy's list
			// is cleared so it is not sent again.
			List<Protocol.DailyMissionInfo> dungeon_update_list = AcMapDataProxy.GetDungeonUpdateMissionList();
			int num = dungeon_update_list.Count;
			for (int i = 0; i < num; ++i)
			{
				Singleton<AcMapController>.Instance.RequestDailyResult(dungeon_update_list[i]);
			}
			dungeon_update_list.Clear();

			// Waits for the friend check started in StateWaitLoadMasterData. If the friend cap
			// grew, the flag is reset and a popup shows the new follower and friend limits.
			while (!Singleton<AcMapFriendManager>.Instance.IsEndFollowerCountCheck())
			{
				yield return null;
			}
			if (Singleton<AcMapFriendManager>.Instance.IsUpdateMaxFriendCount)
			{
				Singleton<AcMapFriendManager>.Instance.ResetUpdateMaxFriendCountFlag();
				bool isEnd = false;
				string title = AcGameUtility.ConvertText("TX_MP_MN_443100");
				int follower_count = AcGameUtility.GetFriendLimitFollowerCount(Singleton<AcMapFriendManager>.Instance.MaxFriendCount, true);
				string key_follower = "follower";
				string key_friend = "friend";
				string text = AcGameUtility.ConvertText("TX_MP_MN_444100",
					key_follower, follower_count.ToString(), key_friend, Singleton<AcMapFriendManager>.Instance.MaxFriendCount.ToString());

				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool result) => { isEnd = true; });
				while (!isEnd)
				{
					yield return null;
				}
			}

			Singleton<AcMapController>.Instance.SetMenuActive(true, true);

			// Stage select becomes live from here: Update starts handling back keys and NPC taps.
			m_mode = MODE.STAGE_SELECT;
			AcMapDataProxy.Level = AcMapData.ELevel.STAGE;

			// If the selected stage has a map message, control passes to StateMessageSequence.
			// That coroutine plays the message and reruns StateStartStage.
			MasterDataSequence.LcDataMapMessage mapMessage = Singleton<AcMapMessagePlayer>.Instance.GetMapMessage((uint)m_selectedStage);
			if (null != mapMessage)
			{
				m_mode = MODE.TO_LEVEL_SELECT;
				StartCoroutine(this.StateMessageSequence());
			}

			//ウェルカム情報を表示
			if (isShowWelcomeInfo)
			{
				// CallbackPushTownMenu acts only in stage select mode. When a map message has just
				// switched the mode to TO_LEVEL_SELECT, the welcome menu does not open.
				CallbackPushTownMenu((int)EMapMenu.Welcome);
			}

			yield break;
		}

		//階層選択へ
		yield return this.StartCoroutine(this.EndInit());
		// Remaining case: a dungeon entered from another level goes straight to floor selection.
		this.StartCoroutine("StateSelectLevel");
	}

	IEnumerator StateMessageSequence()
	{
		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
		AcMapStageNode node = stage_manager.FindStage(m_selectedStage);
		AcMasterDataStageRecord record = Singleton<AcMasterDataStage>.Instance.GetRecord(m_selectedStage);
		// The proxy is synced to the selection before the message plays. The dungeon id is taken
		// from the stage record.
		if (AcMapDataProxy.StageId != m_selectedStage)
		{
			AcMapDataProxy.StageId = m_selectedStage;
			AcMapDataProxy.DungeonId = (int)record.Id;
			AcMapDataProxy.UserCurrentStageId = m_selectedStage;
		}
		Singleton<AcMapRankingView>.Instance.SetVisibilityState(false);
		Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(false);
		Singleton<AcMapTreasureView>.Instance.SetVisibilityState(false);
		Singleton<AcMapController>.Instance.SetPlayerMoveStageEvent(node, record.Type == ((uint)MasterDataStage.EStageType.DUNGEON));
		MasterDataSequence.LcDataMapMessage mapMessage = Singleton<AcMapMessagePlayer>.Instance.GetMapMessage((uint)m_selectedStage);
		if (null != mapMessage)
		{
			// EndInit runs first so the message plays after the open transition. The wait lasts
			// until the message callback fires and the sequence manager stops running.
			yield return this.StartCoroutine(this.EndInit());

			m_mode = MODE.WAIT_SEQUENCE_END;
			bool isFinish = false;
			Singleton<AcMapMessagePlayer>.Instance.PlayMessage(mapMessage, () =>
				{
					isFinish = true;
				});

			while (!isFinish || SingletonDontDestroyGameObject<AcSequenceManager>.Instance.IsRunning)
			{
				yield return null;
			}
		}
		// StateStartStage reruns from the top. The guards on loaded assets and on stage icon
		// registration keep the rerun from duplicating them.
		m_mode = MODE.TO_STAGE_SELECT;
		StartCoroutine(this.StateStartStage());
	}

	IEnumerator StateSelectLevel()
	{
		// A warehouse holding more items than its size blocks floor selection. After the popup,
		// control returns to stage select through StartStageFromLevel.
		if (AcMapDataProxy.ItemCountInWarehouse > AcMapDataProxy.WarehouseSize)
		{
			string title = AcGameUtility.ConvertText("TX_MAP_WAREHOUSE_OVER_TITLE");
			string text = AcGameUtility.ConvertText("TX_MAP_WAREHOUSE_OVER_TEXT");
			bool isEnd = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool result) => { isEnd = true; });
			while (!isEnd)
			{
				yield return null;
			}
			this.StartStageFromLevel();
			yield break;
		}

		//常にインベントリボタンを表示させる
		Singleton<AcMapController>.Instance.Menu.ShowBottomBagButton();

		// The best floor in the proxy is zeroed while selecting. It is set again before the info
		// window opens.
		AcMapDataProxy.BestFloor = 0;
		m_mode = MODE.LEVEL_SELECT;

		Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(false);
		Singleton<AcMapRankingView>.Instance.HideText();

		AcMasterDataStageRecord record = Singleton<AcMasterDataStage>.Instance.GetRecord(m_selectedStage);

		// Waits until the scores of the stage's map are loaded, because the cleared floor decides
		// whether a floor menu is needed.
		while (!AcMapDataProxy.IsReadyStageScore(record.MapId))
		{
			yield return null;
		}

		Protocol.StarData star_data = AcMapDataProxy.GetStageScore((uint)m_selectedStage);
		int best_floor = AcGameUtility.GetClearedFloor(star_data);

		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
		AcMapStageNode node = stage_manager.FindStage(m_selectedStage);
		Singleton<AcMapController>.Instance.SetLevelSelect(node, best_floor,
			record.Type == (uint)MasterDataStage.EStageType.DUNGEON);

		bool isSelectFloor = false;
		int selected_floor = 0;
		int selected_cost = 0;

		// The step size is stored in the proxy. Update reads it back when the stage info window
		// closes.
		int step_floor = AcMapDataProxy.StepFloorCount = (int)record.StepFloor;
		int max_floor = AcMapDataProxy.MaxFloor;
		uint[] cost_list = AcGameUtility.GetUseStaminaList(record.Id, (uint)step_floor);

		{
			// Example: best floor 25 with a step of 10 gives 25/10+1 = 3, which opens the floor
			// menu. Best floor 5 gives 1, which starts at floor 1 at zero cost without a menu. Max
			// keeps the count at least 1.
			int step_num = Mathf.Max((best_floor / step_floor) + 1, 1);

			if (step_num > 1)
			{
				Singleton<AcMapController>.Instance.Menu.OpenFloorSelectMenu(best_floor, step_floor,
					max_floor, cost_list, node.transform, (int aFloor, int aCost) =>
				   {
					   isSelectFloor = true;
					   selected_floor = aFloor;
					   selected_cost = aCost;
				   });
				while (!isSelectFloor)
				{
					yield return null;
				}
			}
			else
			{
				selected_floor = 1;
				selected_cost = 0;
			}
		}

		//スタミナ不足
		if (AcMapDataProxy.Stamina < selected_cost)
		{
			// When stamina is below the chosen cost, a help page is shown once if unread. The info
			// window still opens afterwards.
			uint id = (uint)HELP_ID.ID_80430_MAP_SAME_STAGE;
			if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(id))
			{
				Singleton<AcHelpPanel>.Instance.OpenHelp(id);
				while (Singleton<AcHelpPanel>.Instance.IsOpen)
				{
					yield return null;
				}
			}
		}

		// The floor menu is closed and the chosen floor is recorded as the dungeon's start option
		// before the launch data is filled in.
		Singleton<AcMapController>.Instance.Menu.CloseFloorSelectMenu();
		//ステージ情報ウィンドウ表示時にインベントリボタンを隠す
		Singleton<AcMapController>.Instance.Menu.HideBottomBagButton();

		// ランダムダンジョンは指定のレベルをオプション登録しておく
		AcMapDataProxy.SetDungeonOptionStartFloor((uint)selected_floor);

		// Camera drag is locked and the proxy is filled with the launch data: the map, dungeon and
		// stage ids from the record, the step, the STAGE level, the best floor and event id 0.
		Singleton<AcMapController>.Instance.Camera.CanDrag = false;
		AcMapDataProxy.MapId = (int)record.MapId;
		AcMapDataProxy.DungeonId = (int)record.Id;
		AcMapDataProxy.StageId = (int)record.Id;
		AcMapDataProxy.StepId = (int)record.StepFloor;
		AcMapDataProxy.Level = AcMapData.ELevel.STAGE;
		AcMapDataProxy.BestFloor = best_floor;
		AcMapDataProxy.EventId = 0;

		Singleton<AcMapController>.Instance.OpenStageInfoWindow(record.MapId, record.Id, record.Id, selected_floor, selected_cost);
		// WAIT_SELECT_ENTER lets Update detect that the info window closed without entering the
		// dungeon.
		m_mode = MODE.WAIT_SELECT_ENTER;
	}

	/// <summary>
	/// 更新処理
	/// </summary>
	void Update()
	{
		if (m_mode == MODE.INIT)
		{
			return;
		}

		// Starts one watcher when the item window first opens. The flag blocks another start until
		// that watcher finishes.
		if (!m_isOpenItemWindow && Singleton<AcItemWindowDefault>.Instance.IsOpen())
		{
			m_isOpenItemWindow = true;
			this.StartCoroutine(this.StateOpenItemWindow());
		}

		// ホームレベルが変わったらホームを作り直す
		if (m_homeLevel != AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Map))
		{
			// Any running home, facility or recreate loaders are stopped before a fresh rebuild
			// starts.
			this.StopCoroutine("StateRecreateHome");
			this.StopCoroutine("StateCreateHome");
			this.StopCoroutine("StateLoadTownFacility");
			this.StartCoroutine(this.StateRecreateHome());
		}

		switch (m_mode)
		{
			case MODE.STAGE_SELECT:
				if (IsStageSelectMode())
				{
					// In stage select, the Escape or Menu key opens a confirm dialog when none is
					// open. Yes sets the TITLE level and reloads the Map scene. No re-enables the
					// menus.
					if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))
					{
						if (!Singleton<AcYesNoWindow>.Instance.IsOpen())
						{
							Singleton<AcMapController>.Instance.SetMenuActive(false, true);
							string a = AcGameUtility.ConvertText("TX_MP_MN_691000");
							string b = AcGameUtility.ConvertText("TX_MP_MN_692000");
							Singleton<AcYesNoWindow>.Instance.OpenYesNo(a, b,
								(bool ret) =>
								{
									// はいを押したら暗転>リスタートの流れにする
									if (ret)
									{
										AcMapDataProxy.Level = AcMapData.ELevel.TITLE;

										// リスタート
										Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Map");
										// TO_NEXT_SCENE makes Update ignore further input while
										// the scene reloads.
										m_mode = MODE.TO_NEXT_SCENE;
									}
									else
									{
										Singleton<AcMapController>.Instance.SetMenuActive(true, true);
									}
								});
							// Returning here skips the NPC tap check for the frame in which the
							// dialog opened.
							return;
						}
					}
					// A tapped NPC starts its message, and StateWaitNpcMessage holds the menus
					// until the message ends.
					AcMapNpc mapNpc = this.CheckTapNpc();
					if (mapNpc != null)
					{
						mapNpc.OnTap();
						this.StartCoroutine(StateWaitNpcMessage());
					}
				}
				break;
			case MODE.WAIT_SELECT_ENTER:
				// When the info window closes without entering, the step count is recomputed the
				// same way as in StateSelectLevel. More than one step goes back to floor
				// selection, and one step goes back to stage select.
				if (!Singleton<AcStageInfoWindow>.Instance.IsActive())
				{
					Protocol.StarData star_data = AcMapDataProxy.GetStageScore((uint)m_selectedStage);
					int best_floor = AcGameUtility.GetClearedFloor(star_data);
					int step_floor = AcMapDataProxy.StepFloorCount;
					int step_num = Mathf.Max(best_floor / step_floor + 1, 1);
					if (step_num > 1)
					{
						m_mode = MODE.TO_LEVEL_SELECT;
						this.StartCoroutine("StateSelectLevel");
					}
					else
					{
						StartStageFromLevel();
					}
				}
				break;
		}
	}

	IEnumerator StateOpenItemWindow()
	{
		// Records which of the camera drag, ranking, treasure and floor select views were active,
		// turns them off, then turns back on only those once the item window closes.
		bool isCanDrag = Singleton<AcMapController>.Instance.Camera.CanDrag;
		if (isCanDrag)
		{
			Singleton<AcMapController>.Instance.Camera.CanDrag = false;
		}

		bool isRanking = Singleton<AcMapRankingView>.Instance.IsVisible;
		if (isRanking)
		{
			Singleton<AcMapRankingView>.Instance.SetVisibilityState(false);
		}

		bool isTreasure = Singleton<AcMapTreasureView>.Instance.IsVisible;
		if (isTreasure)
		{
			Singleton<AcMapTreasureView>.Instance.SetVisibilityState(false);
		}

		bool isFloorSelect = Singleton<AcMapFloorSelectMenu>.Instance.IsVisible;
		if (isFloorSelect)
		{
			Singleton<AcMapFloorSelectMenu>.Instance.SetVisibilityState(false);
		}

		while (Singleton<AcItemWindowDefault>.Instance.IsOpen())
		{
			yield return null;
		}

		if (isCanDrag)
		{
			Singleton<AcMapController>.Instance.Camera.CanDrag = true;
		}

		if (isRanking)
		{
			Singleton<AcMapRankingView>.Instance.SetVisibilityState(true);
		}

		if (isTreasure)
		{
			Singleton<AcMapTreasureView>.Instance.SetVisibilityState(true);
		}

		if (isFloorSelect)
		{
			Singleton<AcMapFloorSelectMenu>.Instance.SetVisibilityState(true);
		}

		m_isOpenItemWindow = false;
	}

	/// <summary>
	/// ステージ変更処理
	/// </summary>
	IEnumerator StateChangeChapterModel()
	{
		// Runs until a map message takes over. Each change of m_selectedStage hides the views,
		// waits 0.2 seconds and then reads the selection again, so several quick changes settle on
		// the last one.
		int current_stage = m_selectedStage;

		while (true)
		{
			while (current_stage == m_selectedStage)
			{
				yield return null;
			}

			Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(false);
			Singleton<AcMapRankingView>.Instance.SetVisibilityState(false);
			Singleton<AcMapTreasureView>.Instance.SetVisibilityState(false);

			yield return new WaitForSeconds(0.2f);

			current_stage = m_selectedStage;

			AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
			AcMapStageNode node = stage_manager.FindStage(m_selectedStage);
			AcMasterDataStageRecord stage_record = Singleton<AcMasterDataStage>.Instance.GetRecord(node.StageId);
			Singleton<AcMapFloorNumberView>.Instance.SetBasePositionTransform((null != node) ? node.transform : null);
			Singleton<AcMapRankingView>.Instance.SetBasePositionTransform((null != node) ? node.transform : null);
			Singleton<AcMapTreasureView>.Instance.SetBasePositionTransform((null != node) ? node.transform : null);

			if (stage_record.Type == (uint)MasterDataStage.EStageType.DUNGEON)
			{
				Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(true);
				// Only dungeons get the views back. Ranking and treasure use the record's map and
				// stage ids and the cleared floor.
				Singleton<AcMapRankingView>.Instance.Open(stage_record.MapId, stage_record.Id, stage_record.Id);

				Protocol.StarData star_data = AcMapDataProxy.GetStageScore(stage_record.Id);
				int best_floor = AcGameUtility.GetClearedFloor(star_data);
				Singleton<AcMapTreasureView>.Instance.Open(stage_record.Id, best_floor);
			}

			MasterDataSequence.LcDataMapMessage mapMessage = Singleton<AcMapMessagePlayer>.Instance.GetMapMessage((uint)m_selectedStage);
			if (null != mapMessage)
			{
				// A map message for the new stage hands off to StateMessageSequence and ends this
				// watcher. StateStartStage starts a new watcher when it reruns.
				m_mode = MODE.TO_LEVEL_SELECT;
				StartCoroutine(this.StateMessageSequence());
				yield break;
			}
		}
	}

	/// <summary>
	/// NPCをタップしたか確認
	/// </summary>
	AcMapNpc CheckTapNpc()
	{
		Camera cam = Singleton<AcMapController>.Instance.Camera.gameObject.GetComponent<Camera>();
		Vector3 pos = Vector3.zero;
		// Only a single touch in its Ended phase counts. Mouse clicks and multi-touch never hit an
		// NPC.
		if (Input.touchCount != 1) return null;
		Touch t = Input.touches[0];
		if (t.phase != TouchPhase.Ended) return null;
		pos = new Vector3(t.position.x, t.position.y, 0);

		foreach (AcMapNpc mapNpc in m_listMapNpc)
		{
			if (mapNpc == null) continue;

			//ワールド座標から2次元座標に変換
			Vector3 npcPos = cam.WorldToScreenPoint(mapNpc.transform.position);
			// Zeroing depth makes the distance a flat pixel distance. For example, a touch at
			// (100,200) and an NPC drawn at (120,215) are 25 apart, which is under the default 30.
			npcPos.z = 0;

			//タッチしたと座標との距離を求める
			float distance = Vector3.Distance(pos, npcPos);
			// The first NPC in list order that is within range and has a message wins. NPCs
			// without a message are passed over even when closer.
			if (distance < m_npcTapDistance && mapNpc.IsSetMessage())
			{
				return mapNpc;
			}
		}

		return null;
	}

	/// <summary>
	/// リソース破棄
	/// </summary>
	void ReleaseResource()
	{
		Singleton<AcMapController>.Instance.Clear();

		if (m_goMap != null)
		{
			GameObject.Destroy(m_goMap);
			m_goMap = null;
		}

		m_listMapNpc.Clear();
		m_setMapNpcExist.Clear();

		if (m_goHero != null)
		{
			GameObject.Destroy(m_goHero);
			m_goHero = null;
		}
		Singleton<AcMapController>.Instance.Hero.SetHeroObject(null);

		m_goMissionIcon.Clear();
	}

	/// <summary>
	/// マップに依存されたリソース破棄
	/// </summary>
	void ReleaseStageResource()
	{
		if (m_goHero != null) Object.Destroy(m_goHero);
		Singleton<AcMapController>.Instance.Hero.SetHeroObject(null);
		m_goHero = null;

		m_goMissionIcon.Clear();

		m_listMapNpc.Clear();
		m_setMapNpcExist.Clear();
	}

	/// <summary>
	/// マップに依存されたリソース破棄
	/// </summary>
	void ReleaseMapResource()
	{
	}


	//=========================================================================

	void callbackClickMenu(int aIndex)
	{
		// Only in stage select does a menu click act. A positive stage id with unlocked stage data
		// starts floor selection, and locked or unknown ids are ignored.
		switch (m_mode)
		{
			case MODE.STAGE_SELECT:
				if (aIndex > 0)
				{
					Protocol.StageData stage_data = null;
					stage_data = AcMapDataProxy.GetStageData((uint)aIndex);
					if (null != stage_data && false == stage_data.IsStageLock())
					{
						m_mode = MODE.TO_LEVEL_SELECT;
						StartCoroutine("StateSelectLevel");
					}
				}
				break;
		}
	}

	/// <summary>
	/// メニューのコールバックを登録
	/// </summary>
	void RegistMenuCallback()
	{
		// Registered at the end of EndInit, so no menu, town, banner, back or equip callback fires
		// while the scene is still loading.
		Singleton<AcMapController>.Instance.RegistMenuCallback(this.callbackClickMenu, this.callbackCentered);
		Singleton<AcMapController>.Instance.RegistTownMenuCallback(this.CallbackPushTownMenu);
		Singleton<AcMapController>.Instance.RegistEventBannerCallback(this.CallbackPushBanner);
		Singleton<AcMapController>.Instance.RegistBackCallback(new EventDelegate(this.CallbackPushBackButton));
		Singleton<AcItemWindowDefault>.Instance.OnEquipItemCallback = CallbackEquipItem;
	}
	void UnregistMenuCallback()
	{
		Singleton<AcMapController>.Instance.UnregistMenuCallback();
		Singleton<AcItemWindowDefault>.Instance.OnEquipItemCallback = null;
	}

	//ステージボタンを中央に移動
	void callbackCentered(int aIndex)
	{
		switch (m_mode)
		{
			case MODE.STAGE_SELECT:
				if (aIndex > 0)
				{
					AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
					AcMapStageNode node = stage_manager.FindStage(aIndex);
					// The new id is stored first, so StateChangeChapterModel refreshes the views.
					// The hero then moves to the node with the same best-floor offset used in
					// StateStartStage, and any open info window closes.
					m_selectedStage = aIndex;

					float pos = 0;
					Protocol.StarData score = AcMapDataProxy.GetStageScore((uint)m_selectedStage);
					if (null != score)
					{
						pos = score.best_floor * AcMapDataProxy.SpaceHeightFloorUI;
					}
					AcMasterDataStageRecord stage_record = Singleton<AcMasterDataStage>.Instance.GetRecord(aIndex);
					if (null != stage_record)
					{
						Singleton<AcMapController>.Instance.SetPlayerMoveStage(node, stage_record.Type == (uint)MasterDataStage.EStageType.DUNGEON, -pos);
					}
					Singleton<AcMapController>.Instance.CloseStageInfoWindow();
				}
				break;
			case MODE.LEVEL_SELECT:

				break;
		}

	}

	/// <summary>
	/// ステージ関連処理
	/// </summary>
	public void CallbackPushBackButton()
	{
		switch (m_mode)
		{
			case MODE.STAGE_SELECT:

				break;
			case MODE.LEVEL_SELECT:

				// Back during floor selection cancels it and returns to stage select. The other
				// modes ignore the back button.
				this.StartStageFromLevel();
				break;
		}
	}
	/// <summary>
	/// タウンメニュー
	/// </summary>
	/// <param name="aIndex"></param>
	public void CallbackPushTownMenu(int aIndex)
	{
		if (IsStageSelectMode())
		{
			// The menu index is cast directly to EMapMenu and opened only when stage select is
			// live with no overlay.
			StartCoroutine(StateWaitTownMenu((EMapMenu)aIndex));
		}
	}

	/// <summary>
	/// お知らせバナーから機能移動
	/// </summary>
	/// <param name="aInfo"></param>
	public void CallbackPushBanner(AcMasterDataInfomationRecord aInfo)
	{
		if (IsStageSelectMode())
		{
			MoveTownMenu((int)aInfo.MovePosition, aInfo.text);
		}
	}

	public void MoveTownMenu(int aMovePosition, string aUrl)
	{
		// Banner positions 1 to 7 open a town menu with an OK sound, 8 to 10 open the stamina,
		// gold and gem purchase popups, 11 asks before launching an external community app, and 12
		// asks before opening a URL. Other values do nothing.
		switch (aMovePosition)
		{
			case 1:	// ガチャ
				AcUISoundController.PlayOK();
				StartCoroutine(StateWaitTownMenu(EMapMenu.Gacha));
				break;

			case 2:	// ピラミット
				AcUISoundController.PlayOK();
				StartCoroutine(StateWaitTownMenu(EMapMenu.ChallengeFloor));
				break;

			case 3:	// 冒険者の酒場
				AcUISoundController.PlayOK();
				StartCoroutine(StateWaitTownMenu(EMapMenu.Adventurer));
				break;

			case 4:	// ギルド
				AcUISoundController.PlayOK();
				StartCoroutine(StateWaitTownMenu(EMapMenu.Guild));
				break;

			case 5:	// 装備・強化
				AcUISoundController.PlayOK();
				StartCoroutine(StateWaitTownMenu(EMapMenu.Item));
				break;

			case 6:	// 転職
				AcUISoundController.PlayOK();
				StartCoroutine(StateWaitTownMenu(EMapMenu.Rebirth));
				break;

			case 7:	// ランキング
				AcUISoundController.PlayOK();
				StartCoroutine(StateWaitTownMenu(EMapMenu.GlobalRanking));
				break;

			case 8:	// スタミナ回復ポップアップ
				Singleton<AcHomeStatusMenu>.Instance.ClickBuyStaminaButton();
				break;

			case 9:	// ゴールド回復ポップアップ
				Singleton<AcHomeStatusMenu>.Instance.ClickBuyGoldButton();
				break;

			case 10:	// 課金ポップアップ
				Singleton<AcHomeStatusMenu>.Instance.ClickBuyGemButton();
				break;

			case 11:	// ロビィ起動
				StartCoroutine(this.StateConfirmLaunchLobi());
				break;

			case 12:	// URL起動
				string web_url = AcGameUtility.ConvertText(aUrl);
				// The banner text is a key. When it converts to "0", no URL prompt is shown.
				if (web_url != "0")
				{
					StartCoroutine(this.StateConfirmLaunchURL(web_url));
				}
				break;
		}
	}

	IEnumerator StateWaitTownMenu(EMapMenu aIndex, bool aTutorial = false)
	{
		// WAIT_TOWN_MENU stops stage select handling, and the camera is put in town look mode
		// while the menu is up.
		m_mode = MODE.WAIT_TOWN_MENU;
		Singleton<AcMapController>.Instance.Camera.IsTownLookMode = true;

		// 建物を表示
		uint facility_id = (uint)AcGameUtility.ConvertMapMenuIdToTownFacilityId(aIndex);
		GameObject prefabFacility = null;
		GameObject goFacility = null;
		AcTownFacility townFacility = null;
		// A facility is shown only when its prefab loaded. It is placed at the TownRoot origin and
		// may supply its own path graph for the inner-town walk.
		if (m_dictPrefabTownFacility.TryGetValue(facility_id, out prefabFacility) && prefabFacility != null)
		{
			goFacility = Object.Instantiate(prefabFacility) as GameObject;
			if (goFacility != null)
			{
				Transform transFacility = goFacility.transform;
				transFacility.parent = Singleton<AcMapController>.Instance.TownRoot;
				transFacility.localPosition = Vector3.zero;
				transFacility.localRotation = Quaternion.identity;
				transFacility.localScale = Vector3.one;

				townFacility = goFacility.GetComponent<AcTownFacility>();
			}
		}

		// プレイヤー設定
		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
		AcMapTownNode town_node = stage_manager.FindTownNode(aIndex);
		if (null != town_node)
		{
			Singleton<AcMapController>.Instance.SetPlayerMoveTown(town_node);
		}

		// The town menu is opened before the inner-town warp and before the help panel wait, so
		// its own opening can start.
		Singleton<AcMapController>.Instance.TownMenu.ClickCallback((int)aIndex, aTutorial);

		// Asterを差し替え
		AStarLinkList old_astar = Singleton<AcMapController>.Instance.AStar;

		// The map's path graph is captured first and restored when the menu closes. The warp, when
		// started, replaces it with the facility's graph.
		if (townFacility != null)
		{
			this.StartCoroutine(this.StatePlayerWarpToInnerTown(townFacility));
		}

		// ヘルプパネルの開始を遅らせる
		yield return null;

		// ヘルプパネルが表示されていたら待つ
		while (Singleton<AcHelpPanel>.Instance.IsOpen)
		{
			// A help panel raised by the menu is allowed to finish before the town camera is shown
			// and the map views are saved and hidden.
			yield return null;
		}
		Singleton<AcMapController>.Instance.TownCamera.SetActiveRender(true);

		bool canDrag = Singleton<AcMapController>.Instance.Camera.CanDrag;
		if (canDrag)
		{
			Singleton<AcMapController>.Instance.Camera.CanDrag = false;
		}

		bool isRanking = Singleton<AcMapRankingView>.Instance.IsVisible;
		if (isRanking)
		{
			Singleton<AcMapRankingView>.Instance.SetVisibilityState(false);
		}

		bool isTreasure = Singleton<AcMapTreasureView>.Instance.IsVisible;
		if (isTreasure)
		{
			Singleton<AcMapTreasureView>.Instance.SetVisibilityState(false);
		}

		bool isFloor = Singleton<AcMapFloorNumberView>.Instance.IsVisible;
		if (isFloor)
		{
			Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(false);
		}

		// Tutorial openings leave the hero name, scroll menu, menu activity and mode alone, so the
		// tutorial flow keeps control of them.
		if (!aTutorial)
		{
			Singleton<AcMapController>.Instance.HeroNameContainer.Hide();
			Singleton<AcMapController>.Instance.Menu.SetScrollMenuActive(false);
		}

		// 街の中ではBottomButtonを消しておく
		Singleton<AcMapController>.Instance.Menu.HideBottomBagButton();

		//待機
		while (Singleton<AcMapController>.Instance.TownMenu.IsActive())
		{
			// Blocks until the town menu closes. Teardown then runs in reverse order of setup.
			yield return null;
		}

		// 街の中を移動中だったらとまる。
		this.StopCoroutine("StatePlayerWarpToInnerTown");
		// The map graph and billboard mode come back, and the hero is put on the town node's path
		// node before it walks back to the selected stage.
		Singleton<AcMapController>.Instance.SetAStar(old_astar);
		Singleton<AcMapController>.Instance.Hero.SetBillboardModeMap();

		if (null != town_node)
		{
			Singleton<AcMapController>.Instance.Hero.SetPos(town_node.StarNode);
		}

		AcMapStageNode node = stage_manager.FindStage(m_selectedStage);
		Singleton<AcMapController>.Instance.ReturnPlayerMoveMap(node);

		// 施設を破棄
		if (goFacility != null)
		{
			GameObject.Destroy(goFacility);
			goFacility = null;
		}

		Singleton<AcMapController>.Instance.Camera.IsTownLookMode = false;

		// Dungeon stages rebuild the treasure view. The views, camera drag and menus recorded
		// before opening are restored afterwards.
		AcMasterDataStageRecord record = Singleton<AcMasterDataStage>.Instance.GetRecord(node.StageId);

		if (record.Type == (uint)MasterDataStage.EStageType.DUNGEON)
		{
			Singleton<AcMapTreasureView>.Instance.Recreate();
		}

		Singleton<AcMapController>.Instance.TownCamera.SetActiveRender(false);
		if (canDrag)
		{
			Singleton<AcMapController>.Instance.Camera.CanDrag = true;
		}

		if (isRanking)
		{
			Singleton<AcMapRankingView>.Instance.SetVisibilityState(true);
		}

		if (isTreasure)
		{
			Singleton<AcMapTreasureView>.Instance.SetVisibilityState(true);
		}

		if (isFloor)
		{
			Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(true);
		}

		// 街の中でもBottomButtonを表示する
		Singleton<AcMapController>.Instance.Menu.ShowBottomTownMenu();
		Singleton<AcMapController>.Instance.Menu.ShowBottomBagButton();

		if (!aTutorial)
		{
			Singleton<AcMapController>.Instance.SetMenuActive(true, true);
			Singleton<AcMapController>.Instance.HeroNameContainer.Show();
			Singleton<AcMapController>.Instance.Menu.SetScrollMenuActive(true);
			m_mode = MODE.STAGE_SELECT;
		}
	}

	IEnumerator StatePlayerWarpToInnerTown(AcTownFacility aTown)
	{
		/* 施設開く演出後、フェードが開いた時点でプレイヤーを中に居る位置に持っていきます。
         * 不快にならない程度にFPS表示でカクつかない後に動作するようyield return nullを挟みます */
		yield return null;
		// Two frames pass after the open effect, then the warp waits until the hero stops walking.
		yield return null;

		// 歩行中であれば歩行が止まるまで待つ
		while (Singleton<AcMapController>.Instance.Hero.IsMove)
		{
			yield return null;
		}

		// 施設が用意していない場合も無視
		if (aTown.AStar == null || aTown.StartNode == null || aTown.GoalNode == null)
		{
			// Facilities without a graph or a start or goal node keep the hero outside.
			yield break;
		}

		// 中を表示中なのでマップのアスターは切っておく。
		Singleton<AcMapController>.Instance.SetAStar(aTown.AStar);
		Singleton<AcMapController>.Instance.Hero.SetBillboardModeTown();
		Singleton<AcMapController>.Instance.Hero.SetPos(aTown.StartNode);
		Singleton<AcMapController>.Instance.Hero.SetTarget(aTown.GoalNode);
	}

	IEnumerator StateConfirmLaunchLobi()
	{
		string title = AcGameUtility.ConvertText("TX_CONFIRM_LAUNCH_TITLE");
		string text = AcGameUtility.ConvertText("TX_CONFIRM_LAUNCH_TEXT");

		bool isEnd = false;
		bool result = false;
		Singleton<AcYesNoWindow>.Instance.OpenYesNo(title, text, (bool aResult) =>
			{
				result = aResult;
				isEnd = true;
			});
		// Nothing launches until the dialog returns. A Yes hands both the web URL and the app URL
		// text to the launch bridge.
		while (!isEnd)
		{
			yield return null;
		}

		if (result)
		{
			// （ご注意点）開こうとするアプリが端末上にインストールされていない場合はブラウザを使ってWeb URLが開かれます。
			string web_url = AcMasterDataText.GetText("TX_URL_COMMUNITY_00");
			string app_url = AcMasterDataText.GetText("TX_URL_LOBI_LAUNCH");
			LobiBridge.Launch(web_url, app_url);
		}
	}

	IEnumerator StateConfirmLaunchURL(string aUrl)
	{
		string title = AcGameUtility.ConvertText("TX_CONFIRM_LAUNCH_TITLE");
		string text = AcGameUtility.ConvertText("TX_CONFIRM_LAUNCH_TEXT");

		bool isEnd = false;
		bool result = false;
		Singleton<AcYesNoWindow>.Instance.OpenYesNo(title, text, (bool aResult) =>
			{
				result = aResult;
				isEnd = true;
			});
		while (!isEnd)
		{
			yield return null;
		}

		if (result)
		{
			// The URL is opened only after the user answers Yes.
			Application.OpenURL(aUrl);
		}
	}

	/// <summary>
	/// アイテムウィンドウが閉じる、アイテムを装備した
	/// </summary>
	/// <param name="aItemOwn"></param>
	public void CallbackEquipItem(AcItemOwn aItemOwn)
	{
		// Equip changes are applied only when the hero, the item and its record all exist.
		if (null == m_goHero)
		{
			return;
		}
		if (null == aItemOwn)
		{
			return;
		}
		if (null == aItemOwn.ItemRecordLink)
		{
			return;
		}

		// 要求従って、盾をマスクなどに変更したりしない、装備を切り替えるだけ
		if (false == aItemOwn.IsEquipped)
		{
			// 武器か盾
			if (aItemOwn.IsWeapon())
			{
				// Unequipping puts back the empty avatar file for the slot. Shields of categories
				// other than SHIELD and RICH_MASK leave the hero unchanged.
				SingletonDontDestroyGameObject<AcHeroFactory>.Instance.EquipWeapon(m_goHero, "hr_no_weapon", null);
			}
			else if (aItemOwn.IsShield())
			{
				if ((uint)MasterDataItem.EShieldCategory.SHIELD == aItemOwn.ItemRecordLink.Category)
				{
					SingletonDontDestroyGameObject<AcHeroFactory>.Instance.EquipShield(m_goHero, "hr_no_shield", null);
				}
				else if ((uint)MasterDataItem.EShieldCategory.RICH_MASK == aItemOwn.ItemRecordLink.Category)
				{
					SingletonDontDestroyGameObject<AcHeroFactory>.Instance.EquipMask(m_goHero, "hr_no_mask", null);
				}
			}
		}
		else
		{
			// 武器か盾
			if (aItemOwn.IsWeapon())
			{
				// Equipping uses the item's avatar file. RICH_MASK shields go to the mask slot,
				// matching how StateLoadHero builds the hero.
				SingletonDontDestroyGameObject<AcHeroFactory>.Instance.EquipWeapon(m_goHero, aItemOwn.ItemRecordLink.AvatarFileName, null);
			}
			else if (aItemOwn.IsShield())
			{
				if ((uint)MasterDataItem.EShieldCategory.SHIELD == aItemOwn.ItemRecordLink.Category)
				{
					SingletonDontDestroyGameObject<AcHeroFactory>.Instance.EquipShield(m_goHero, aItemOwn.ItemRecordLink.AvatarFileName, null);
				}
				else if ((uint)MasterDataItem.EShieldCategory.RICH_MASK == aItemOwn.ItemRecordLink.Category)
				{
					SingletonDontDestroyGameObject<AcHeroFactory>.Instance.EquipMask(m_goHero, aItemOwn.ItemRecordLink.AvatarFileName, null);
				}
			}
		}
	}

	/// <summary>
	/// マップにステージアイコンを登録
	/// </summary>
	private void RegistStageIcon()
	{
		if (m_isRegistedStageIcon == true)
		{
			return;
		}
		m_isRegistedStageIcon = true;

		AcMapMenuSystem system = Singleton<AcMapController>.Instance.Menu;
		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;

		system.BeginAddStage();
		for (int i = 0; i < stage_manager.StageCount; i++)
		{
			AcMapStageNode node = stage_manager.GetNodeByIndex(i);
			int index = node.StageId;

			// Node ids of 0 or less are skipped, and ids without a master record are logged and
			// skipped.
			if (index <= 0) continue;

			AcMasterDataStageRecord record = Singleton<AcMasterDataStage>.Instance.GetRecord(index);
			if (record == null)
			{
				LcLogger.Error("Invalid Stage ID[ " + index + " ]");
				continue;
			}

			Protocol.StageData stage_data = AcMapDataProxy.GetStageData((uint)index);

			bool isDungeon = (record.Type == (uint)MasterDataStage.EStageType.DUNGEON);

			// Each stage is added with its lock state, a dungeon flag and its quest category,
			// between BeginAddStage and EndAddStage.
			system.AddStage(index, record.NameKey, record.InfoKey, stage_data.IsStageLock(), isDungeon, (int)record.QuestCategory);
		}
		system.EndAddStage();
	}

	private void StartStageFromLevel()
	{
		// The string-started floor selection is stopped first, so it cannot open the info window
		// after returning to stage select.
		StopCoroutine("StateSelectLevel");
		StartCoroutine(_StartStageFromLevel());
	}

	IEnumerator _StartStageFromLevel()
	{
		AcMapStageNode node = Singleton<AcMapController>.Instance.StageManager.FindStage(m_selectedStage);
		// The hero goes back to the stage node with no floor offset, the info window closes and
		// the views and bag button hidden for floor selection come back.
		Singleton<AcMapController>.Instance.SetPlayerMoveStage(node, true, 0);
		Singleton<AcMapController>.Instance.CloseStageInfoWindow();

		//ステージ情報ウィンドウを閉じる時に表示しとく
		Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(true);
		Singleton<AcMapRankingView>.Instance.ShowText();
		Singleton<AcMapController>.Instance.Menu.ShowBottomBagButton();

		m_mode = MODE.STAGE_SELECT;
		yield break;
	}

	IEnumerator CreateMatchingHero()
	{
		// 通信が終わるまで・・・
		Singleton<AcMatchingHeroManager>.Instance.RequestMatching();

		// Waits for the matching request to finish before reading how many heroes are available.
		while (!Singleton<AcMatchingHeroManager>.Instance.IsReady())
		{
			yield return null;
		}

		// すでに立っている人がいるノードの数はスキップ
		AcMapStageManager stage_manager = Singleton<AcMapController>.instance.StageManager;
		if (stage_manager == null)
		{
			yield break;
		}

		int point_num = stage_manager.GetMatchingPointCount;
		List<Transform> candidate_list = new List<Transform>();
		for (int i = 0; i < point_num; ++i)
		{
			Transform node = stage_manager.GetMatchingPoint(i);
			if (0 == node.childCount)
			{
				candidate_list.Add(node);
			}
		}
		// Points that already have a child count as occupied by heroes placed in an earlier pass.
		// Only empty points are candidates, and their order is shuffled by swapping each entry
		// with a random one.
		int already_num = point_num - candidate_list.Count;

		// ノードシャッフル
		for (int i = 0; i < candidate_list.Count; ++i)
		{
			int swap = Random.Range(0, candidate_list.Count);
			Transform temp = candidate_list[i];
			candidate_list[i] = candidate_list[swap];
			candidate_list[swap] = temp;
		}

		// どっちか小さい値
		int num = Mathf.Min(
			Singleton<AcMatchingHeroManager>.Instance.GetMatchingHeroNum() - already_num,
			candidate_list.Count);

		// 生成
		for (int i = 0; i < num; ++i)
		{
			// Example: 6 points with 2 occupied give 4 candidates and already_num 2. With 5
			// matching heroes, min(5-2, 4) = 3, so hero objects 2, 3 and 4 fill the first three
			// shuffled points. A negative count places none.
			GameObject goMatchingHero = Singleton<AcMatchingHeroManager>.Instance.GetMatchingHeroObject(already_num + i);
			Transform trans = goMatchingHero.transform;
			trans.parent = candidate_list[i].transform;
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale = Vector3.one;
			goMatchingHero.SetActive(true);

			// モーションを止める
			AcHeroAnim anim = goMatchingHero.GetComponentInChildren<AcHeroAnim>();
			// Each placed hero is held on the WAIT00 animation and gets an AcMapMatchingHero
			// component.
			anim.PlayAnim(EHeroAnim.WAIT00);

			goMatchingHero.AddComponent<AcMapMatchingHero>();
		}
	}

	IEnumerator CreateDailyVase()
	{
		int level = AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Pot);
		AcMasterDataTownPotRecord record_pot = AcMasterDataTownPot.GetRecord((uint)level);
		// The vase count comes from the pot record for the Pot level, or 0 without a record. Vases
		// already destroyed are then subtracted, down to a floor of 0.
		int pot_num = (int)(record_pot != null ? record_pot.Count : 0);
		// すでに立っている人がいるノードの数はスキップ
		AcMapStageManager stage_manager = Singleton<AcMapController>.instance.StageManager;
		if (stage_manager == null)
		{
			yield break;
		}
		int point_num = stage_manager.GetVasePointCount;

		// 個数制限
		pot_num = Mathf.Max(0, pot_num - AcMapDataProxy.DestroyVaseCount);

		// 配置実施
		List<Transform> candidate_list = new List<Transform>();
		// Example: a count of 8 with 3 destroyed leaves 5. With 6 points, 2 of which already hold
		// vases, 4 are free and min(5-2, 4) = 3 new vases are placed.
		for (int i = 0; i < point_num; ++i)
		{
			Transform node = stage_manager.GetVasePoint(i);
			if (0 == node.childCount)
			{
				candidate_list.Add(node);
			}
		}
		int already_num = point_num - candidate_list.Count;

		// ノードシャッフル
		for (int i = 0; i < candidate_list.Count; ++i)
		{
			int swap = Random.Range(0, candidate_list.Count);
			Transform temp = candidate_list[i];
			candidate_list[i] = candidate_list[swap];
			candidate_list[swap] = temp;
		}

		// どっちか小さい値
		int num = Mathf.Min(
			pot_num - already_num,
			candidate_list.Count);

		// 生成
		for (int i = 0; i < num; ++i)
		{
			// Each vase is an instance of the prefab loaded by StateLoadVase, placed at the origin
			// of its point.
			GameObject goVase = GameObject.Instantiate(m_prefabTownVase) as GameObject;
			if (goVase != null)
			{
				Transform trans = goVase.transform;
				trans.parent = candidate_list[i].transform;
				trans.localPosition = Vector3.zero;
				trans.localRotation = Quaternion.identity;
				trans.localScale = Vector3.one;
			}
		}

		// 携帯の日付が不正そうなら特定時間内はリクエストが禁止されている可能性が高い。
		// 特定時間内は通信が出来ないのでWebAPIを叩かない。
		if (0 < AcMapDataProxy.RestResetVaseCountTime)
		{
			System.TimeSpan since = AcMapDataProxy.ServerTime - AcMapDataProxy.ReciveDestroyPotCountDate;
			// The remaining wait is the reset time plus one second minus the time elapsed since
			// the last reply. For example, a reset time of 300 with 120 seconds elapsed waits 181
			// seconds before the next request.
			int wait_time = AcMapDataProxy.RestResetVaseCountTime + 1 - (int)since.TotalSeconds;
			if (0 < wait_time)
			{
				// リクエスト出来ないので待つ
				yield return new WaitForSeconds(wait_time);
			}
		}

		// API叩く前に毎回nullにしておく
		m_getDestroyPotCountHeader = null;
		// The request is sent with a null argument, and the reply arrives through
		// OnGetDestroyPotCountCallback.
		AcNetworkManager.RequestNetworkGetDestroyPotCount(null);
		while (null == m_getDestroyPotCountHeader)
		{
			yield return null;
		}
		// Reset info is applied only on success. Either way the coroutine then restarts itself by
		// string name, so StopCoroutine("CreateDailyVase") in StateStartStage can end the loop.
		if (m_getDestroyPotCountHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			// 指定時間分のインスタンス生成後、リフレッシュ
			AcMapDataProxy.ApplyResetVaseCountInfo(m_getDestroyPotCountData);
		}

		// ルーチン通信するため再生成の処理は崩さない
		this.StartCoroutine("CreateDailyVase");
	}

	/// <summary>
	/// シーケンスメッセージ待機(マップに入った時)
	/// </summary>
	IEnumerator StateWaitSequcenMessage(AcMapStageNode aNode, AcMasterDataStageRecord aRecord)
	{
		// MapSceneMessageの再生開始
		bool isEndSequence = false;
		// If the sequence manager finishes at once and calls back during this call, isEndSequence
		// is already true and the menu and hero handling below is skipped.
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.StartMapSceneInMessage(() =>
			{
				isEndSequence = true;
			});

		if (false == isEndSequence)
		{
			Singleton<AcMapController>.Instance.SetMenuActive(false, true);

			//Heroを最終位置に移動させてからメッセージ再生
			Singleton<AcMapController>.Instance.SetPlayerMoveStageEvent(aNode, aRecord.Type == ((uint)MasterDataStage.EStageType.DUNGEON));

			// メッセージ再生中か、タップ演出中か、シーン開始演出中か
			do
			{
				// Waits until the callback has fired, the sequence manager stops running and no
				// tutorial is active.
				yield return false;
			} while (!isEndSequence || SingletonDontDestroyGameObject<AcSequenceManager>.Instance.IsRunning || m_isTutorial);

			// MappingAccountTrigが届いていたらダイアログが出ていたかチェック。
			if (m_isMappingAccountInfoTrig)
			{
				// The flag is consumed here. The account mapping dialog is shown only when the
				// login type equals the enum's default value.
				m_isMappingAccountInfoTrig = false;

				// プレイヤーマッピングのダイアログを出す
				if (default(ELOGIN_TYPE) == AcMapDataProxy.LoginType)
				{
					bool isEnd = false;
					Singleton<AcMappingToAccountWindow>.Instance.Open(() =>
					{
						isEnd = true;
					});
					while (!isEnd)
					{
						yield return null;
					}
				}
			}

			// The menus come back and the hero returns from the event position to its stage
			// position.
			Singleton<AcMapController>.Instance.SetMenuActive(true, true);

			//Heroを階層位置に戻す
			Singleton<AcMapController>.Instance.SetPlayerMoveStage(aNode, aRecord.Type == ((uint)MasterDataStage.EStageType.DUNGEON));
		}
		yield break;
	}

	IEnumerator StateWaitNpcMessage()
	{
		// The mode leaves STAGE_SELECT while the NPC message plays, so Update ignores further
		// taps. It waits for tutorials too, then restores the menus and stage select.
		m_mode = MODE.WAIT_SEQUENCE_END;
		Singleton<AcMapController>.Instance.SetMenuActive(false, true);
		do
		{
			yield return null;
		} while (Singleton<AcMessagePlayer>.Instance.IsPlaying || m_isTutorial);
		Singleton<AcMapController>.Instance.SetMenuActive(true, true);
		m_mode = MODE.STAGE_SELECT;
	}

	/// 特に理由がなかったので、再生開始地点を移動
	IEnumerator StateWaitSequcenMessagePhaseStart(AcMapStageNode aNode, AcMasterDataStageRecord aRecord)
	{
		// Unlike StateWaitSequcenMessage, this starts no sequence. It only waits out in-type event
		// messages already queued, and does nothing when there are none.
		List<MasterDataSequence.LcDataMapMessage> messageList =
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetMapEventMessageList(
			MasterDataSequence.EConditionsType.MSG_TYPE_IN);

		// メッセージが無ければインの演出をしない
		if (null == messageList || 0 == messageList.Count)
		{
			yield break;
		}

		Singleton<AcMapController>.Instance.SetMenuActive(false, true);
		Singleton<AcMapController>.Instance.SetPlayerMoveStageEvent(aNode, aRecord.Type == ((uint)MasterDataStage.EStageType.DUNGEON));
		// メッセージ再生中か、タップ演出中か、シーン開始演出中か
		do
		{
			// The hero stays at the event position until the sequence and any tutorial finish.
			yield return false;
		} while (SingletonDontDestroyGameObject<AcSequenceManager>.Instance.IsRunning || m_isTutorial);

		Singleton<AcMapController>.Instance.SetMenuActive(true, true);
		Singleton<AcMapController>.Instance.SetPlayerMoveStage(aNode, aRecord.Type == ((uint)MasterDataStage.EStageType.DUNGEON));
	}

	AcMapNpc createMapNpc(NpcDefine.LcMapNpcInfo aInfo)
	{
		// A NPC that fails to instantiate is dropped. Otherwise it is positioned before being
		// returned to setMapNpcProc.
		AcMapNpc mapNpc = this.CreateNpc(aInfo);
		if (mapNpc == null)
		{
			return null;
		}
		this.SetNpcPosition(mapNpc, aInfo);
		return mapNpc;
	}
	void SetNpcPosition(AcMapNpc npc, NpcDefine.LcMapNpcInfo aInfo)
	{
		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
		AcMapStageNode node = stage_manager.FindStage(aInfo.StageId);
		// The NPC is parented only when its stage has a node. Without a node it keeps its current
		// parent and position and is only rescaled.
		AcMasterDataStageRecord record = (node != null) ? Singleton<AcMasterDataStage>.Instance.GetRecord(node.StageId) : null;

		if (node != null)
		{
			Transform trans = npc.transform;
			trans.parent = node.transform;

			// Dungeon nodes use the fixed offset table. Town stages parent the NPC to a home point
			// chosen by aInfo.Position.
			if (MasterDataStage.EStageType.DUNGEON == ((MasterDataStage.EStageType)record.Type))
			{
				trans.localPosition = this.GetNpcPositionAtStage(aInfo.Position);
			}
			else
			{
				// 街のステージのエリアにそのまま配置する
				Transform point_trans = stage_manager.GetHomePoint(aInfo.Position);
				trans.parent = point_trans;
				trans.localPosition = Vector3.zero;

				AcMapNpcPoint mapnpcPoint = point_trans.GetComponent<AcMapNpcPoint>();

				if (mapnpcPoint != null)
				{
					// リストに設定があるならリストを使う
					if (false == LcUtility.IsNullOrEmptyArray(mapnpcPoint.AnimationList))
					{
						// A point's animation list takes priority over its single animation name.
						// A named animation starts at a random offset between 0 and 3 seconds, so
						// NPCs sharing a name are out of step.
						npc.SetAnimationInfoList(mapnpcPoint.AnimationList);
					}
					// リストが無くアニメーション名があればそれを再生する
					else if (false == string.IsNullOrEmpty(mapnpcPoint.AnimationName))
					{
						npc.NpcController.StartAnimation(mapnpcPoint.AnimationName, Random.Range(0.0f, 3.0f));
					}
				}

			}
			trans.localRotation = Quaternion.identity;
			npc.SetDirection(aInfo.Direction);

			// Only NPCs that were parented to a stage node record their stage id here.
			m_setMapNpcExist.Add(aInfo.StageId);
		}
		// Every NPC is scaled to match the hero's x scale, so the hero must be loaded before NPCs
		// are placed, which the load order guarantees.
		float scale = m_goHero.transform.localScale.x;
		npc.SetScale(scale);
	}
	Vector3 GetNpcPositionAtStage(int aPosition)
	{	
		// ステージの配置図
		Vector3[] NPC_STAGE_POSITION = new Vector3[]{
			// 前列
			new Vector3(-1.0f, 0.0f, 0.0f),
			new Vector3(-2.0f, 0.0f, 0.0f),
			new Vector3(-3.0f, 0.0f, 0.0f),
			new Vector3(-4.0f, 0.0f, 0.0f),
			new Vector3(-5.0f, 0.0f, 0.0f),

			new Vector3(1.0f, 0.0f, 0.0f),
			new Vector3(2.0f, 0.0f, 0.0f),
			new Vector3(3.0f, 0.0f, 0.0f),
			new Vector3(4.0f, 0.0f, 0.0f),
			new Vector3(5.0f, 0.0f, 0.0f),
			new Vector3(1.5f,1.5f, 0.0f),
			// 後列
			new Vector3(-1.5f, 0.0f, -0.5f),
			new Vector3(-2.5f, 0.0f, -0.5f),
			new Vector3(-3.5f, 0.0f, -0.5f),
			new Vector3(-4.5f, 0.0f, -0.5f),
			new Vector3(-5.5f, 0.0f, -0.5f),

			new Vector3(1.5f, 0.0f, -0.5f),
			new Vector3(2.5f, 0.0f, -0.5f),
			new Vector3(3.5f, 0.0f, -0.5f),
			new Vector3(4.5f, 0.0f, -0.5f),
			new Vector3(5.5f, 0.0f, -0.5f),
		};

		// Position ids are 1-based. For example, id 3 becomes index 2, which is (-3,0,0). Id 0
		// picks a random slot. An id that IsRange rejects against the table length logs a warning
		// and also picks a random slot.
		int id = aPosition;
		if (id == 0)
		{
			id = Random.Range(0, NPC_STAGE_POSITION.Length);
		}
		else if (LcUtility.IsRange(id, 0+1, NPC_STAGE_POSITION.Length ) == false)
		{
			LcLogger.Warning("MapManager : Npc PositionID is Wrong[ " + aPosition + " ]");
			id = Random.Range(0, NPC_STAGE_POSITION.Length);
		}
		else
		{
			--id;//ポジションIDは1始まりなのでインデックスに変換
		}

		return NPC_STAGE_POSITION[id];
	}

	void setMapNpc()
	{
		StartCoroutine(this.setMapNpcProc());
	}

	IEnumerator setMapNpcProc()
	{
		// prefabがなければ処理終了
		if (this.m_prefabNpc == null)
		{
			// Without an NPC prefab nothing is placed and the existing list is left untouched.
			yield break;
		}

		// いなくなったやつを消す部分
		// 今までいた者達用
		List<AcMapNpc> listAfterNpc = new List<AcMapNpc>(this.m_listMapNpc);
		// n人まで生成(今リストに入っているものはなし)
		this.m_listMapNpc.Clear();
		// The current NPCs are copied aside and the live list and set are cleared. The master NPC
		// list then rebuilds them, reusing each old NPC whose sequence id and id both match.
		this.m_setMapNpcExist.Clear();

		//------------------------------------
		// Npc(EventId無し)
		// マスター
		NpcDefine.LcMapNpcInfo[] npcInfoArray = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetMapNpcArray();

		// A null master array places no NPCs. Every old NPC is then destroyed by the loop below.
		if (null != npcInfoArray)
		{
			// 生成したやつ
			foreach (NpcDefine.LcMapNpcInfo npcInfo in npcInfoArray)
			{
				// 新規よりも先に前回から存在している方でチェック
				AcMapNpc findAfterNpc = listAfterNpc.FirstOrDefault(x => x.MapNpcInfo.SequenceId == npcInfo.SequenceId
					&& x.MapNpcInfo.Id == npcInfo.Id);

				// 残存
				if (findAfterNpc != null)
				{
					// リストに詰めて、いなくならないようにしておく
					this.m_listMapNpc.Add(findAfterNpc);
					// A kept NPC is repositioned, because its stage or slot may have changed since
					// the last pass.
					this.m_setMapNpcExist.Add(findAfterNpc.MapNpcInfo.StageId);

					// 位置の更新
					this.SetNpcPosition(findAfterNpc, npcInfo);
				}
					// 新規
				else
				{
					// 新規NPC生成
					AcMapNpc newNpc = this.createMapNpc(npcInfo);
					// A NPC is newly created only when no old one matched.
					if (newNpc != null)
					{
						this.m_listMapNpc.Add(newNpc);
					}
				}
			}
		}

		//既存のNPCの更新をする(いなくなっているやつを消す部分)
		foreach (AcMapNpc npc in listAfterNpc)
		{
			// まだいるか
			AcMapNpc find = this.m_listMapNpc.FirstOrDefault(x => x.MapNpcInfo.SequenceId == npc.MapNpcInfo.SequenceId
				&& x.MapNpcInfo.Id == npc.MapNpcInfo.Id);
			// 消す
			if (null == find)
			{
				// Old NPCs that no longer appear in the rebuilt list are destroyed.
				GameObject.Destroy(npc.gameObject);
			}
		}
	}
	/// <summary>
	/// シーケンス中に変化したものを伝える
	/// </summary>
	/// <param name="aValue">値</param>
	void SequenceStageUnlock(object aValue)
	{
		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;

		//キャストしたデータを取得
		if (stage_manager == null) return;
		// The value must be a boxed uint. Unboxing any other type throws.
		uint stage_id = (uint)aValue;
		AcMapStageNode stageNode = stage_manager.FindStage((int)stage_id);

		if (stageNode != null)
		{
			// The node's path node stops acting as a wall, and the stage data and the menu entry
			// are unlocked, so the stage becomes reachable and selectable.
			stageNode.StarNode.wall = false;
			Protocol.StageData stage_data = AcMapDataProxy.GetStageData((uint)stageNode.StageId);
			stage_data.StageUnlock();
			Singleton<AcMapController>.Instance.Menu.UnlockStage(stageNode.StageId);
		}
	}

	/// <summary>
	/// シーケンス条件で変化、追加したものを反映
	/// </summary>
	void SequenceUpdate()
	{
		//NPCを更新
		this.setMapNpc();

		//イベントメッセージを更新
		if (m_mode == MODE.STAGE_SELECT)
		{
			// NPCs are always refreshed. In-type messages interrupt only while stage select is
			// live.
			List<MasterDataSequence.LcDataMapMessage> messageList =
				SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetMapEventMessageList(
				MasterDataSequence.EConditionsType.MSG_TYPE_IN);

			// 前に再生されていなかったものだけを通知
			if (messageList != null && 0 < messageList.Count)
			{
				this.StartCoroutine("StateWaitSequenceInterrupt");
			}
		}
	}

	IEnumerator StateWaitSequenceInterrupt()
	{
		// The mode leaves stage select while the hero stands at the event position, until the
		// message player stops, then the mode goes back to STAGE_SELECT.
		m_mode = MODE.WAIT_SEQUENCE_END;
		AcMapStageManager stage_manager = Singleton<AcMapController>.Instance.StageManager;
		AcMapStageNode node = stage_manager.FindStage(m_selectedStage);
		AcMasterDataStageRecord record = Singleton<AcMasterDataStage>.Instance.GetRecord(m_selectedStage);


		//Heroを最終位置に移動させてからメッセージ再生
		Singleton<AcMapController>.Instance.SetPlayerMoveStageEvent(node, record.Type == ((uint)MasterDataStage.EStageType.DUNGEON));

		// メッセージ再生中か、タップ演出中か、シーン開始演出中か
		do
		{
			yield return null;
		} while (SingletonDontDestroyGameObject<AcSequenceMessagePlayer>.Instance.IsPlay);

		//Heroを階層位置に戻す
		Singleton<AcMapController>.Instance.SetPlayerMoveStage(node, record.Type == ((uint)MasterDataStage.EStageType.DUNGEON));

		m_mode = MODE.STAGE_SELECT;
	}

	public void MessageWindowClick()
	{
		m_isClickMessageWindow = true;
	}

	AcMapNpc CreateNpc(NpcDefine.LcMapNpcInfo aNpcInfo)
	{
		GameObject go;

		//プレハブから生成
		go = GameObject.Instantiate(m_prefabNpc) as GameObject;
		// Each NPC is a new instance of the shared NPC prefab with an AcMapNpc component added,
		// and it gets its info before placement.
		if (go == null)
		{
			return null;
		}

		//コンポーネント設定
		AcMapNpc mapNpc = go.AddComponent<AcMapNpc>();
		// A failed component add destroys the instance, so no half-built NPC is left in the scene.
		if (mapNpc == null)
		{
			GameObject.Destroy(go);
			return null;
		}

		mapNpc.SetNpcInfo(aNpcInfo);

		return mapNpc;
	}

	public void NotifyMappingAccountTrig()
	{
		// StateWaitSequcenMessage reads this flag after its sequence and clears it.
		m_isMappingAccountInfoTrig = true;
	}
	/// <summary>
	/// ヘルプ表示
	/// </summary>
	/// <param name="aHelpKey"></param>
	/// <returns></returns>
	IEnumerator StateOpenHelp(string aHelpKey)
	{
		uint help_id = AcMasterDataHelp.GetRecordByIdxKey(aHelpKey);
		if (0 == help_id)
		{
			yield break;
		}

		if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id))
		{
			Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
			while (Singleton<AcHelpPanel>.Instance.IsOpen)
			{
				yield return null;
			}
		}
	}

	private void OpenGachaTutorial()
	{
		// The tutorial flag holds the sequence and NPC wait loops. After the town menu closes, the
		// sequence resumes, and the flag clears one frame later.
		m_isTutorial = true;
		StartCoroutine(this.StateOpenGachaTutorial());
	}
	IEnumerator StateOpenGachaTutorial()
	{
		Singleton<AcMapBottomMenu>.Instance.ShowMenu();
		yield return StartCoroutine(this.StateWaitTownMenu(EMapMenu.Gacha, true));
		Singleton<AcMapBottomMenu>.Instance.HideMenu();
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.ResumeSequence();
		// One frame passes after ResumeSequence before the flag is cleared, so wait loops checking
		// m_isTutorial keep waiting during that frame.
		yield return null;
		m_isTutorial = false;
	}

	private void OpenRebirthTutorial()
	{
		m_isTutorial = true;
		StartCoroutine(this.StateOpenRebirthTutorial());
	}
	IEnumerator StateOpenRebirthTutorial()
	{
		Singleton<AcMapBottomMenu>.Instance.ShowMenu();
		yield return StartCoroutine(this.StateWaitTownMenu(EMapMenu.Rebirth, true));
		Singleton<AcMapBottomMenu>.Instance.HideMenu();
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.ResumeSequence();
		yield return null;
		m_isTutorial = false;
	}

	private void OpenBlacksmithTutorial()
	{
		m_isTutorial = true;
		StartCoroutine(this.StateOpenBlacksmithTutorial());
	}
	IEnumerator StateOpenBlacksmithTutorial()
	{
		Singleton<AcMapBottomMenu>.Instance.ShowMenu();
		yield return StartCoroutine(this.StateWaitTownMenu(EMapMenu.Item, true));
		Singleton<AcMapBottomMenu>.Instance.HideMenu();
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.ResumeSequence();
		yield return null;
		m_isTutorial = false;
	}

	private void OpenMenuUnlockGacha()
	{
		m_isTutorial = true;
		StartCoroutine(this.StateOpenMenuUnlockWait(MasterDataSequence.ETutorialType.Gacha_Unlock));
	}

	private void OpenMenuUnlockItem()
	{
		m_isTutorial = true;
		StartCoroutine(this.StateOpenMenuUnlockWait(MasterDataSequence.ETutorialType.Item_Unlock));
	}

	IEnumerator StateOpenMenuUnlockWait( MasterDataSequence.ETutorialType aType )
	{
		// The tutorial is cleared first. Only Gacha_Unlock and Item_Unlock map to a menu, and any
		// other type leaves Invalid.
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.ClearTutorial(aType);
		EMapMenu id = EMapMenu.Invalid;
		switch (aType)
		{
		case MasterDataSequence.ETutorialType.Gacha_Unlock :
			id = EMapMenu.Gacha;
			break;
		case MasterDataSequence.ETutorialType.Item_Unlock :
			id = EMapMenu.Item;
			break;
		}
		//メニューを非表示にして
		AcMapBottomMenuItem item = Singleton<AcMapBottomMenu>.Instance.GetTownMenuItem(id);
		if( item != null ){
			// The menu item is disabled before the bottom menu is shown.
			item.DisableItem();
		}
		//メニューを表示(を開始して)
		Singleton<AcMapBottomMenu>.Instance.ShowMenu();
		
		//表示開始
		while( false == Singleton<AcMapBottomMenu>.Instance.IsUnlockRunning ){
			// Waits for the unlock animation to start and then to end. A bare wait for "not
			// running" would pass before it began.
			yield return null;
		}
		//解放演出終了まで
		while( true == Singleton<AcMapBottomMenu>.Instance.IsUnlockRunning ){
			yield return null;
		}
		//メニューを消す
		Singleton<AcMapBottomMenu>.Instance.HideMenu();
		//ゲームを再開
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.ResumeSequence();
		yield return null;
		m_isTutorial = false;
	}

	private ENetworkReceiveCallbackResult OnGetDestroyPotCountCallback(AcReceiveHeader aHeader, Protocol.S2C_GetDestroyPotCount aData)
	{
		// The data is stored before the header because the header is the signal CreateDailyVase
		// waits on. The data must already be in place when it is seen.
		m_getDestroyPotCountData = aData;
		m_getDestroyPotCountHeader = aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// States of the m_mode machine. INIT stops Update. STAGE_SELECT and WAIT_SELECT_ENTER are the
	/// only modes Update handles, and LEVEL_SELECT is the only mode that answers the back button.
	/// The TO_ and WAIT_ values mark transitions in which stage and floor input is ignored.
	/// </summary>
	public enum MODE
	{
		INIT,
		END_INIT,
		STAGE_SELECT,
		LEVEL_SELECT,
		TO_STAGE_SELECT,
		TO_LEVEL_SELECT,
		TO_NEXT_SCENE,
		WAIT_SELECT_ENTER,
		WAIT_SEQUENCE_END,
		WAIT_TOWN_MENU,
	}
}
