/*
 * Keeps one AcSequenceTask per sequence id, built from the sequence master data, and moves those
 * tasks forward as game events arrive. Event handlers (finished messages, tributes, quest and
 * floor clears, shop levels, tutorials) match a running task's phase-end command and parameters,
 * then call SetNextPhase. That either queues a start record for the next phase or finishes the
 * sequence, which queues a clear record. When nothing else is busy, Update drains the queue as one
 * batch, and ChangeUserSequenceStatusProc reports each record to the server and starts tasks
 * locally. Init must finish building tasks before InitializeConnection restores server state or
 * starts first-play sequences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using MasterDataCommon;
using MasterDataSequence;
using MasterDataTown;
using NpcDefine;
using UnityEngine;


/// <summary>
/// シーケンス管理
/// </summary>
public partial class AcSequenceManager : SingletonDontDestroyGameObject<AcSequenceManager>
{
	/// <summary>
	/// 定数定義
	/// </summary>
	public const uint MESSAGE_FLAG_COUNT_MAX = 256;		// 0~255
	private const uint HOME_MAP_ID = 1;

	// マスターデータ
	private Dictionary<string, AcMasterDataSequence> m_dictMasterData = new Dictionary<string, AcMasterDataSequence>();

	// シーケンス管理
	private Dictionary<int, AcSequenceTask> m_dictTask = new Dictionary<int, AcSequenceTask>();

	// カスタムイベント
	public GameObject m_eventReceiver;

	/// <summary>
	/// 検証用. 起動時に状態を初期化してスキップする.
	/// </summary>
	[SerializeField]
	private bool m_seqResetAndSkip = false;

	private System.Action<bool> m_callbackConnectState = null;

	/// <summary>
	/// チュートリアルを開くためのアクション
	/// </summary>
	private Dictionary<ETutorialType, System.Action> m_dictTutorialOpenAction = new Dictionary<ETutorialType, System.Action>();
	
	// ネットワーク処理
	private AcMasterDataMessage m_masterDataMessage = null;
	/// <summary>
	/// Created by SaveDataLoad, which Init passes to LoadData, so it stays null until the task
	/// dictionary has been built. ResetState and DebugAllResetProc delete its stored data.
	/// </summary>
	private AcSequenceSaveData m_saveData = null;
	/// <summary>
	/// Set while this manager runs a server exchange. IsConnectServer combines it with the network
	/// manager's own flag. Update, ChangeUserSequenceStatusProc and the message-flag coroutines
	/// wait while either flag is set.
	/// </summary>
	private bool m_isConnectNetwork = false;
	/// <summary>
	/// Queue of pending requests, filled by SequenceStartRequest, FacilitiesLevelUp and
	/// CallbackFinishSequence. Update copies it and clears it in one step. While it holds anything,
	/// IsRunning reports true.
	/// </summary>
	private List<LcDataConnectionBase> m_listConnectionData = new List<LcDataConnectionBase>();
	/// <summary>
	/// True only while a batch containing a record with a nonzero DuringFlag is being processed.
	/// IsDuringTalkEvent reports true for that whole time.
	/// </summary>
	private bool m_isDuringRequest = false;
	/// <summary>
	/// Set after a batch has sent at least one record to the server. Update then fires
	/// "SequenceUpdate" once, when the queue is empty and no pause is requested, and clears the
	/// flag.
	/// </summary>
	private bool m_isUpdateSequence = false;

	// 状態確認
	private bool m_isReady = false;
	/// <summary>
	/// Changed only through SetStageId. It filters NPC lookups, the NPC pop and kill callbacks,
	/// item counting and floor-clear matching.
	/// </summary>
	private int m_nowStageId = 0;

	// 停止リクエストカウンタ
	private uint m_pauseRequestCount = 0;

	// メッセージフラグ確認
	private bool[] m_messageFlagArray = new bool[MESSAGE_FLAG_COUNT_MAX];

	// シーケンス開始・終了リスト
	private List<int> m_listOpenSequenceId = new List<int>();
	/// <summary>
	/// Rebuilt from the server's ended list in InitializeConnectionProc, and extended without
	/// duplicates by CallbackFinishSequence. It is used to keep timetable event sequences that
	/// already ended from starting again.
	/// </summary>
	private List<int> m_listEndSequenceId  = new List<int>();

	// コルーチーン
	private IEnumerator m_coroutineChangeUserSequenceStatusProc = null;

	//---------------------------------
	// プロパティ
	//---------------------------------
	//	NpcPop時コールバック
	public DgNpcEvent	CallbackSetNpc
	{
		// Invoked through OnSetNpc, only for NPCs on the current stage. SceneOut sets it to null
		// when leaving a scene that has no exit message.
		get; set;
	}
	//	NpcDead時コールバック
	public DgNpcEvent	CallbackKillNpc
	{
		get; set;
	}
	//	初期化完了状態
	public bool IsReady
	{
		get
		{
			return m_isReady;
		}
	}
	//	現在いるステージID
	public int NowStageId
	{
		get
		{
			return m_nowStageId;
		}
	}
	// シーケンスステータス
	public List<int> OpenSequenceIdList
	{
		get
		{ 
			// The live list is returned, so changes made by a caller change this manager's state.
			return m_listOpenSequenceId;
		}
	}
	public List<int> EndSequenceIdList
	{
		get
		{
			return m_listEndSequenceId;
		}
	}
	public AcSequenceSaveData SaveData
	{
		get
		{
			return m_saveData;
		}
	}
	//	通信状態
	public bool IsConnectServer
	{
		get
		{
			// True if either this manager or AcSequenceNetworkManager is in the middle of a
			// request.
			return m_isConnectNetwork || SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.IsConnectServer;
		}
	}
	//	状態判定
	public bool IsRunning
	{
		// InitializeConnectionProc polls this after starting first-play sequences, so it stays
		// true until every queued start has been drained and sent and no message is playing.
		get
		{
			// メッセージ開催中
			if (Singleton<AcMessagePlayer>.IsValid && Singleton<AcMessagePlayer>.Instance.IsRunning)
			{
				return true;
			}

			// サーバーリクエスト中
			if (IsConnectServer)
			{
				return true;
			}

			// 接続情報あり
			if (m_listConnectionData.Count > 0)
			{
				return true;
			}

			// 全ての処理完了
			return false;
		}
	}


	//---------------------------------
	// メソッド
	//---------------------------------
	//	初期化実行
	public void Init()
	{
		// Any pause requests left from an earlier run are dropped, so SequenceUpdate can fire
		// again after reinitialisation.
		m_pauseRequestCount = 0;

		//	前回起動実行中の継続データが残っていたら止める
		if (m_coroutineChangeUserSequenceStatusProc != null)
		{
			// The handle stored by Update is stopped so that an earlier batch cannot keep starting
			// tasks while LoadData clears and rebuilds the dictionary.
			StopCoroutine(m_coroutineChangeUserSequenceStatusProc);
		}

		//	新規データ構築
		StartCoroutine(
			LoadData(SaveDataLoad)
		);
	}

	//	初回プレイシーケンスを開始する
	public void StartFirstPlay()
	{
		// シーンスタート
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// Only tasks marked as first-play are queued, each from phase 0 with server
			// notification. Nothing starts until Update drains the queue, and Update does nothing
			// until m_isReady is set.
			if (task.RunType != MasterDataSequence.ERunType.RUN_TYPE_FIRSTPLAY)
			{
				continue;
			}

			SequenceStartRequest(task.SequenceId);
			continue;
		}
	}

	//	サーバーと接続
	public void InitializeConnection(long aUserId, System.Action<Protocol.ResultCode> aCallback = null)
	{
		// The coroutine sets m_isConnectNetwork for its own duration, so Update does not drain the
		// queue while the user's server state is being fetched.
		StartCoroutine(
			InitializeConnectionProc(aUserId, aCallback)
		);
	}

	public void SetStageId(int aStageId)
	{
		m_nowStageId = aStageId;
	}

	public void SceneIn(System.Action aCallback = null)
	{
		// Title and Map scenes only run the callback. Every other scene name goes to
		// StartDungeonSceneInMessage, which itself tells the Dungeon scene apart from the rest.
		switch (Application.loadedLevelName)
		{
			case "Title":	//	タイトル
				if (aCallback != null)
				{
					aCallback();
				}
				break;
				
			case "Map":	//	地図
				if (aCallback != null)
				{
					aCallback();
				}
				break;

			default:
				StartDungeonSceneInMessage(aCallback);
				break;
		}
	}

	public void StartMapSceneInMessage(System.Action aCallback = null)
	{
		// Entry messages are collected from every running task without a phase filter. With none,
		// the callback runs at once; otherwise the message player receives the callback and
		// decides when to call it.
		var messageList = GetMapEventMessageList(MasterDataSequence.EConditionsType.MSG_TYPE_IN);
		if (messageList == null || messageList.Count == 0)
		{
			if (aCallback != null)
			{
				aCallback();
			}
			return;
		}

		SingletonDontDestroyGameObject<AcSequenceMessagePlayer>.Instance.StartMapMessage(messageList, aCallback);
	}
	
	public void StartDungeonSceneInMessage(System.Action aCallback = null)
	{
		List<LcNpcInfo> actInfoArray = null;
        
		// In a dungeon, candidates come from the floor NPCs, keeping entry and dungeon-tribute
		// conditions. Elsewhere they come from running tasks on the current stage, keeping entry
		// conditions only.
		if (Application.loadedLevelName == "Dungeon")
		{
			actInfoArray = GetDungeonEventNpcList();
		}
		else
		{
			actInfoArray = GetTownEventNpcList();
		}

		// 条件に合うNPC情報なし
		if (actInfoArray == null || actInfoArray.Count == 0)
		{
			if (aCallback != null)
			{
				aCallback();
			}
			return;
		}

		// メッセージ開始
		SingletonDontDestroyGameObject<AcSequenceMessagePlayer>.Instance.StartNpcEventMessage(actInfoArray, aCallback);
	}

	public List<LcDataMapMessage> GetMapEventMessageList(EConditionsType aType)
	{
		List<LcDataMapMessage> list = new List<LcDataMapMessage>();

		// The array is built by ToArray, so it is empty rather than null when nothing runs, and
		// the method then returns an empty list.
		AcSequenceTask[] taskArray = GetRunningSequence();
		if  (taskArray != null)
		{
			foreach (AcSequenceTask task in taskArray)
			{
				LcDataMapMessage[] mapMessageArray = task.GetMapMessageFromConditionsType(aType);
				foreach (LcDataMapMessage mapMessage in mapMessageArray)
				{
					list.Add(mapMessage);
				}
			}
		}

		return list;
	}
	
	public void SceneOut(System.Action aCallback = null)
	{
		// The Map case takes the stage id from DataHolderNew map data rather than m_nowStageId.
		// StartMapMessage hands even an empty list to the player together with the callback.
		switch (Application.loadedLevelName)
		{
			case "Title":	//	タイトル
				//	シーンから出る時は何もしない
				if (aCallback != null)
				{
					aCallback();
				}
				break;
				
			case "Map":	//	地図
				//	マップ上の滞在アナウンス
				uint stageId = (uint)DataHolderNew.Instance.MapData.StageId;
				StartMapMessage(stageId, EConditionsType.MSG_TYPE_OUT, aCallback);
				break;
				
			default:
				{
					List<LcNpcInfo> actInfoArray = new List<LcNpcInfo>();
					
					// Every NPC of the current stage is re-announced through OnSetNpc, including
					// NPCs that have no exit message. Only those with an exit condition are
					// collected for playback.
					LcNpcInfo[] npcArray = GetNpcArray();
					if (npcArray != null)
					{
						foreach (LcNpcInfo npc in npcArray)
						{
							if (npc.MessageInfo != null && npc.MessageInfo.ConditionsType == EConditionsType.MSG_TYPE_OUT)
							{
								actInfoArray.Add(npc);
							}
							OnSetNpc(npc);
						}
					}
					// When no exit message plays, both NPC callbacks are cleared before the caller
					// is notified, so later task NPC events are no longer forwarded.
					if (actInfoArray.Count > 0)
					{
						SingletonDontDestroyGameObject<AcSequenceMessagePlayer>.Instance.StartNpcEventMessage(actInfoArray, aCallback);
					}
					else
					{
						CallbackSetNpc = null;
						CallbackKillNpc = null;
						if (aCallback != null)
						{
							aCallback();
						}
					}
				}
				break;
		}
	}

	//	指定のシーケンスを開始する
	//	※ DBに保存されているPhaseから開始する場合
	public void SequenceStartRequest(int aSequenceId)
	{
		// Shorthand for starting at phase 0 with server notification and no talk-event flag.
		SequenceStartRequest(aSequenceId, 0, true);
	}

    //	指定のシーケンスを開始する
    //	※ 引数のPhaseから開始する場合
	public void SequenceStartRequest(int aSequenceId, int aPhaseId, bool aSendServer, int aDuringFlag = 0)
	{
		// IsClear is false, so the batch processor will call StartSequence with this phase.
		// SendServer decides whether it is reported first. A nonzero DuringFlag makes
		// IsDuringTalkEvent true while the record waits in the queue, and marks the task as in an
		// event once it starts.
		LcDataChangeUserSequenceStatus changeStatus = new LcDataChangeUserSequenceStatus()
		{
			SequenceId = aSequenceId,
			PhaseId = aPhaseId,
			DuringFlag = aDuringFlag,
			IsClear = false,
			SendServer = aSendServer,
		};
		LcDataConnectionChangeSequence data = new LcDataConnectionChangeSequence(changeStatus);

		// Only queued here. The task starts on a later frame, when Update finds the manager idle.
		m_listConnectionData.Add(data);
	}

	//	指定のシーケンスを「停止」する
	public bool StopSequence(int aSequenceId)
	{
		//	初期化が完了していない or 対象が存在しない
		if (!m_isReady || !m_dictTask.ContainsKey(aSequenceId))
		{
			// False when the manager is not ready, the id is unknown, or the task is not running.
			// True means FinishSequence was requested, with CallbackFinishSequence handed over to
			// queue the clear record.
			return false;
		}

		//	実行中じゃなければ失敗
		AcSequenceTask task = m_dictTask[aSequenceId];
		if (!task.IsRunning)
		{
			return false;
		}

		// シーケンス停止(コールバック発動)
		task.FinishSequence(CallbackFinishSequence);

		return true;
	}
	
	public LcNpcInfo[] GetNpcArray()
	{
		// Uses the stage last given to SetStageId. Before initialisation it returns null, not an
		// empty array.
		return GetNpcFromStageId(m_nowStageId);
	}
	
	public LcNpcInfo[] GetNpcFromStageId(int aStageId)
	{
		//	初期化が完了していない or 対象が存在しない
		if (!m_isReady)
		{
			return null;
		}

		// NPCs are gathered from running tasks only, in the enumeration order of the task
		// dictionary.
		List<LcNpcInfo> npcList = new List<LcNpcInfo>();

		//	全てのタスクをチェック
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}

			// NPC情報取得
			LcNpcInfo[] infoArray = task.GetNpcFromStageId(aStageId);
			foreach (LcNpcInfo info in infoArray)
			{
				// リストに追加
				npcList.Add(info);
			}
		}
		
		return npcList.ToArray();
	}
	
	public LcMapNpcInfo[] GetMapNpcArray()
	{
		//	初期化が完了していない or 対象が存在しない
		if (!m_isReady)
		{
			return null;
		}

		List<LcMapNpcInfo> npcList = new List<LcMapNpcInfo>();

		//	全てのタスクをチェック
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}

			// NPC情報取得
			LcMapNpcInfo[] infoArray = task.GetMapNpc();
			// Unlike GetNpcFromStageId, a task here may return null map NPCs, and that task is
			// skipped.
			if (infoArray == null)
			{
				continue;
			}

			foreach (LcMapNpcInfo info in infoArray)
			{
				// リストに追加
				npcList.Add(info);
			}
		}
		
		return npcList.ToArray();
	}

	public void AccomplishNpcTribute(NpcDefine.LcNpcInfo aInfo, List<AcItemOwn> aItemBag, List<AcItemOwn> aItemWarehouse)
	{
		// aInfo.SequenceId must be a loaded sequence. Outside the Town scene the call does
		// nothing.
		AcSequenceTask task = m_dictTask[aInfo.SequenceId];
		if (Application.loadedLevelName == "Town")
		{
			if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_TRIBUTE)
			{
				return;
			}

			// Params[0] of a tribute phase end holds the NPC id that must receive it. For example,
			// with Params[0] = 12, only an NPC whose Id is 12 starts ProcessTribute.
			int npcId = task.PhaseEndInfo.Params[0];
			//	npcIdが違えば反映しない
			if (npcId != aInfo.Id)
			{
				return;
			}

			LcDataNpcTribute tribute = aInfo.MessageInfo.TributeInfo;
			StartCoroutine(ProcessTribute(task, tribute, aItemBag, aItemWarehouse));
		}
	}

	public void AccomplishMapTribute(MasterDataSequence.LcDataMapMessage aMapMessage, List<AcItemOwn> aItemBag, List<AcItemOwn> aItemWarehouse)
	{
		// Unknown sequences and a null message return quietly. The tribute only counts in the Map
		// scene, while the task waits on a map tribute, and when the message carries tribute info.
		if (aMapMessage == null || !m_dictTask.ContainsKey(aMapMessage.SequenceId))
		{
			return;
		}

		AcSequenceTask task = m_dictTask[aMapMessage.SequenceId];
		if (Application.loadedLevelName == "Map")
		{
			if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_MAP_TRIBUTE)
			{
				return;
			}

			LcDataNpcTribute tribute = aMapMessage.NpcMessage.TributeInfo;
			if (tribute == null)
			{
				return;
			}

			StartCoroutine(ProcessTribute(task, tribute, aItemBag, aItemWarehouse));
		}
	}

	/// <summary>
	/// Advancing the phase depends on the server accepting the delivery. On any other result the
	/// editor is paused, m_isConnectNetwork is cleared, and the task stays in its current phase.
	/// </summary>
	IEnumerator ProcessTribute(AcSequenceTask aTask, LcDataNpcTribute aTributeData, List<AcItemOwn> aItemBag, List<AcItemOwn> aItemWarehouse)
	{
		if (aTask == null || aTributeData == null)
		{
			yield break;
		}

		// サーバーにアイテム減算処理を通知
		Protocol.ResultCode resultCode = Protocol.ResultCode.SUCCESS; // 初期値。他の処理が入っても影響がないように成功値を入れておく。
		// The lambda writes resultCode inside the nested network coroutine. Yielding on
		// StartCoroutine waits for that coroutine to end before the code is checked.
		yield return StartCoroutine(
			SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkDeliverItems(
				aItemBag, 
				aItemWarehouse,
				(Protocol.ResultCode code) =>
				{
					resultCode = code;
				}
			)
		);
		if (resultCode != Protocol.ResultCode.SUCCESS)
		{
			UnityEngine.Debug.Break();

			m_isConnectNetwork = false;
			yield break;
		}

		// 次フェーズ実行
		SetNextPhase(aTask);
	}

	public void AccomplishDungeonTribute(LcNpcInfo aInfo, AcItemOwn aItemOwn)
	{
		// No scene check and no server call here: the item is removed from the local inventory,
		// and the next phase then goes through the normal queued start request.
		AcSequenceTask task = m_dictTask[aInfo.SequenceId];
		if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_DUNGEON_TRIBUTE)
		{
			return;
		}

		int npcId = task.PhaseEndInfo.Params[0];
		//	npcIdが違えば反映しない
		if (npcId != aInfo.Id)
		{
			return;
		}

		// アイテム消費処理
		DataHolderNew.Instance.ItemInventory.SubItemOwn(aItemOwn.UniqueId, true);

		SetNextPhase(task);
	}

	public void FinishedNpcMessage(LcNpcInfo aInfo)
	{
		// aInfo.SequenceId must be a loaded sequence. For dungeon message-count events, talking to
		// the target NPC only raises NowCount. ClearDungeonProc later compares that count with
		// TargetCount.
		AcSequenceTask task = m_dictTask[aInfo.SequenceId];

		// 設置数を満たしているかチェック
		if (Application.loadedLevelName == "Dungeon" &&
			task.DungeonEventData.FlagType == EDungeonEventFlagType.SEQ_DUNGEON_EVENT_FLAG_MESSAGE)
		{
			// 設置対象出ない場合は設置数を増やさない
			if (task.DungeonEventData.TargetId != aInfo.Id)
			{
				return;
			}
			task.DungeonEventData.NowCount++;
		}
		else
		{
			// 終了しているかチェック
			if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_MESSAGE)
			{
				return;
			}

			int npcId = task.PhaseEndInfo.Params[0];
			//	npcIdが違えば反映しない
			if (npcId != aInfo.Id)
			{
				return;
			}
			SetNextPhase(task);
		}
	}

	public void FinishedMapMessage(MasterDataSequence.LcDataMapMessage aMapMessage)
	{
		// aMapMessage.SequenceId must be loaded. The match uses the message's NpcId against
		// Params[0].
		AcSequenceTask task = m_dictTask[aMapMessage.SequenceId];
		
		// 終了しているかチェック
		if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_MAP_MESSAGE)
		{
			return;
		}

		int npcId = task.PhaseEndInfo.Params[0];
		//	npcIdが違えば反映しない
		if (npcId != aMapMessage.NpcId)
		{
			return;
		}
		SetNextPhase(task);
	}

	//	メッセージフラグ用
	public void InitMessageFlag(List<int> aIndexList)
	{
		// Flags are only set, never cleared, and no server request is sent. Indices below 0 or at
		// 256 and above are ignored.
		foreach (int index in aIndexList)
		{
			if (index < 0 || index >= MESSAGE_FLAG_COUNT_MAX)
			{
				continue;
			}
			m_messageFlagArray[index] = true;
		}
	}
	public bool GetMessageFlag(uint aIndex)
	{
		// Out-of-range indices read as false.
		if (aIndex >= MESSAGE_FLAG_COUNT_MAX)
		{
			return false;
		}
		return m_messageFlagArray[aIndex];
	}
	public void SetMessageFlag(uint aIndex, bool aValue)
	{
		if (aIndex >= MESSAGE_FLAG_COUNT_MAX)
		{
			return;
		}
		// Unchanged values return without a request. A change is applied locally first, and then
		// the coroutine reports it once no server call is running. A failed request does not undo
		// the local value.
		if (m_messageFlagArray[aIndex] == aValue)
		{
			return;
		}

		m_messageFlagArray[aIndex] = aValue;

		StartCoroutine(
					ChangeUserMessageFlg((int)aIndex, aValue)
			);
	}
	public void SetMessageFlagAll(bool[] aFlagArray)
	{
		if (aFlagArray == null)
		{
			return;
		}
		if (aFlagArray.Length == 0)
		{
			return;
		}

		List<int> listOn = new List<int>();
		List<int> listOff = new List<int>();

		// Only the first min(256, aFlagArray.Length) entries are compared. For example, a 10-entry
		// array can change only flags 0 to 9, and flags 10 to 255 keep their values.
		for (int i = 0; i < MESSAGE_FLAG_COUNT_MAX; i++)
		{
			//	サーバーから取得した数が256以下だった場合には足りないのは見なかったことにしておく
			if (i >= aFlagArray.Length)
			{
				break;
			}
			//	同じ値だから中身を変える必要がない
			if (aFlagArray[i] == m_messageFlagArray[i])
			{
				continue;
			}

			m_messageFlagArray[i] = aFlagArray[i];

			//	送信用リストに入れ替える
			if (aFlagArray[i])
			{
				listOn.Add(i);
			}
			else
			{
				listOff.Add(i);
			}
		}

		
		// Only changed indices are sent. When both lists are empty, the coroutine ends without a
		// request.
		StartCoroutine(
					ChangeUserMessageFlg(listOn, listOff)
			);
	}

	public void FacilitiesLevelUp(EFacilityType aType, int aLevel)
	{
		// The lookup table is rebuilt on each call. Facility types missing from it are ignored,
		// and nothing is queued for them.
		Dictionary<EFacilityType, FacilitiesType> dictFacilities = new Dictionary<EFacilityType, FacilitiesType>();
		dictFacilities.Add(EFacilityType.Gacha, FacilitiesType.FACILITIES_TYPE_GACHA);
		dictFacilities.Add(EFacilityType.GeneralShop, FacilitiesType.FACILITIES_TYPE_SHOP);
		dictFacilities.Add(EFacilityType.Blacksmith, FacilitiesType.FACILITIES_TYPE_BLACKSMITH);
		dictFacilities.Add(EFacilityType.Pub, FacilitiesType.FACILITIES_TYPE_PUB);
		dictFacilities.Add(EFacilityType.Park, FacilitiesType.FACILITIES_TYPE_PARK);
		dictFacilities.Add(EFacilityType.Church, FacilitiesType.FACILITIES_TYPE_CHURCH);
		dictFacilities.Add(EFacilityType.Map, FacilitiesType.FACILITIES_TYPE_MAP);
		dictFacilities.Add(EFacilityType.EventD, FacilitiesType.FACILITIES_TYPE_EVENT_D);
		dictFacilities.Add(EFacilityType.Pot, FacilitiesType.FACILITIES_TYPE_POT);

		if (dictFacilities.ContainsKey(aType))
		{
			LcDataConnectionFacilitiesLevelUp data = new LcDataConnectionFacilitiesLevelUp(dictFacilities[aType], aLevel);
			// Queued like a sequence change. The batch processor then calls
			// ChangeUserFacilitiesLevelProc, which re-checks every shop-level phase after the
			// server accepts.
			m_listConnectionData.Add(data);
		}
	}

	public void UpdateShopLevel(int aShopId, int aLevel)
	{
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}
		
			// A running task advances when its shop-level end names this shop and the level
			// reaches the required one. With Params {3, 5}, shop 3 at level 4 is skipped, and
			// level 5 or 6 advances it.
			if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_SHOP_LV)
			{
				continue;
			}

			int conShopId = task.PhaseEndInfo.Params[0];
			int conLevel = task.PhaseEndInfo.Params[1];
			if (aShopId != conShopId || aLevel < conLevel)
			{
				continue;
			}

			SetNextPhase(task);
		}
	}

	public void UpdateQuest(int aQuestId)
	{
		// Nothing advances unless the quest manager already reports the quest as ended. Then every
		// running task waiting on this quest id moves on.
		if (Singleton<AcQuestManager>.Instance.GetQuestStatus(aQuestId) != Protocol.QuestStatusType.QUEST_STATUS_TYPE_END)
		{
			return;
		}

		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}

			if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_QUEST_CLEAR)
			{
				continue;
			}

			int conQuestId = task.PhaseEndInfo.Params[0];
			if (aQuestId != conQuestId)
			{
				continue;
			}

			SetNextPhase(task);
		}
	}

	public void UpdateGetItem(int aItemId)
	{
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}

			// Only counts placed items. The phase itself is advanced by ClearDungeonProc once
			// NowCount reaches TargetCount.
			if (task.DungeonEventData.FlagType != EDungeonEventFlagType.SEQ_DUNGEON_EVENT_FLAG_ITEM)
			{
				continue;
			}

			// StageIdが0の場合はチェックしない
			if (task.StageId != 0 && task.StageId != m_nowStageId)
			{
				continue;
			}

			// アイテムID
			if (task.DungeonEventData.TargetId != aItemId)
			{
				continue;
			}

			// 設置している数
			task.DungeonEventData.NowCount++;
		}
	}
	public void UpdateReleaseItem(int aItemId)
	{
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}

			if (task.DungeonEventData.FlagType != EDungeonEventFlagType.SEQ_DUNGEON_EVENT_FLAG_ITEM)
			{
				continue;
			}

			// StageIdが0の場合はチェックしない
			if (task.StageId != 0 && task.StageId != m_nowStageId)
			{
				continue;
			}

			// アイテムID
			if (task.DungeonEventData.TargetId != aItemId)
			{
				continue;
			}

			// 設置している数
			if (task.DungeonEventData.NowCount > 0)
			{
				task.DungeonEventData.NowCount--;
			}
		}
	}

	//	モンスター撃破Event用
	public void UpdateKillMonster(int aMonsterId, int aCount = 1)
	{
	}

	//	スター入手Event用
	public void UpdateStarCount(int aCount)
	{
	}

	public int UpdateClearFloor(int aFloor)
	{
		// Params hold stage, floor and a status value. The last nonzero Params[2] among the
		// matched tasks, in dictionary order, is returned, or 0 if none matched. For example,
		// matched tasks with Params[2] values 0 and 4 return 4.
		int phaseStatus = 0;
		
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}

			// クリア結果が不正な場合は処理しない
			if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_DUNGEON)
			{
				continue;
			}

			int stageId = task.PhaseEndInfo.Params[0];
			int floorId = task.PhaseEndInfo.Params[1];

			// クリアしているダンジョンが違う場合は処理しない
			if (stageId != m_nowStageId || aFloor != floorId)
			{
				continue;
			}
			
			//	シーケンスのフラグ情報を集める
			if (task.PhaseEndInfo.Params[2] != 0)
			{
				phaseStatus = task.PhaseEndInfo.Params[2];
			}

			// シーケンス進行中の時だけ次に進める.
			SetNextPhase(task);
		}

		return phaseStatus;
	}
	
	/// <summary>
	/// ダンジョンクリアシーケンスチェック
	/// </summary>
    public void ClearDungeon(System.Action<bool> aCallback)
    {
		// The callback runs one frame after all matching tasks have been advanced, and it must not
		// be null.
		StartCoroutine(
			ClearDungeonProc(aCallback)
		);
    }
	
	//	チュートリアル表示アクションの登録
    public void RegistTutorialOpenAction(ETutorialType aType, System.Action aAction)
	{
		// Registering again for the same type replaces the earlier action instead of throwing on
		// the duplicate key.
		UnregistTutorialOpenAction(aType);
		m_dictTutorialOpenAction.Add(aType, aAction);
	}
    public void UnregistTutorialOpenAction(ETutorialType aType)
	{
		if (m_dictTutorialOpenAction.ContainsKey(aType))
		{
			m_dictTutorialOpenAction.Remove(aType);
		}
	}
    public void OpenTutorial(ETutorialType aType)
	{
		// Only a registered action opens, and each opening adds one pause request. A matching
		// ResumeSequence is needed before SequenceUpdate or StartMapInMessage can continue.
		if (m_dictTutorialOpenAction.ContainsKey(aType))
		{
			m_dictTutorialOpenAction[aType]();

			//	チュートリアル中は停止させる
			PauseSequence();
		}
	}
    public void ClearTutorial(ETutorialType aTutorialType)
	{
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}

			if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_TUTORIAL)
			{
				continue;
			}

			// Params[0] and the tutorial enum are both compared as uint.
			uint tutorialIndex = (uint)task.PhaseEndInfo.Params[0];
			if (tutorialIndex != (uint)aTutorialType)
			{
				continue;
			}

			SetNextPhase(task);
		}
	}
	
	public void PauseSequence()
	{
		// A counter rather than a flag, so nested pauses need the same number of resumes.
		m_pauseRequestCount++;
	}
	
	public void ResumeSequence()
	{
		// Extra resumes stop at zero instead of wrapping the unsigned counter.
		if (m_pauseRequestCount > 0)
		{
			m_pauseRequestCount--;
		}
	}
	
	public bool IsPauseSequence()
	{
		return (m_pauseRequestCount != 0);
	}

	//	指定シーケンス情報取得
	public AcSequenceTask GetSequenceTask(int aSequenceId)
	{
		// Returns null for unknown ids. QuestStartProc and QuestClearProc hand that result
		// straight to SetNextPhase, so their ids must be loaded.
		if (m_dictTask == null || !m_dictTask.ContainsKey(aSequenceId))
		{
			return null;
		}
		return m_dictTask[aSequenceId];
	}
	
	//	実行中のシーケンス情報取得
	public AcSequenceTask[] GetRunningSequence()
	{
		// A snapshot array, so callers can iterate it while tasks change state.
		IEnumerable<AcSequenceTask> list = from p in m_dictTask.Values where p.IsRunning == true select p;
		return list.ToArray<AcSequenceTask>();
	}

	public void StartTalkEvent(int aSequenceId)
	{
		//	初期化が完了していない or 対象が存在しない
		if (!m_dictTask.ContainsKey(aSequenceId))
		{
			return;
		}
		
		AcSequenceTask task = m_dictTask[aSequenceId];
		
		// シーケンス実行中でない際は対象外
		if (!task.IsRunning)
		{
			return;
		}

		task.IsDuringEvent = true;
	}

	public void FinishTalkEvent(int aSequenceId)
	{
		//	初期化が完了していない or 対象が存在しない
		if (!m_dictTask.ContainsKey(aSequenceId))
		{
			return;
		}
		
		AcSequenceTask task = m_dictTask[aSequenceId];
		
		// シーケンス実行中でない際は対象外
		if (!task.IsRunning)
		{
			return;
		}

		task.IsDuringEvent = false;
	}

	/// <summary>
	/// Three sources count as a talk event: a batch that carries a DuringFlag record, a running
	/// task marked in-event, or a queued start record with a nonzero DuringFlag.
	/// </summary>
	public bool IsDuringTalkEvent()
	{
		// シーケンス情報の接続時はトークイベント中として扱う.
		if (m_isDuringRequest)
		{
			return true;
		}

		// シーケンス実行中でトークイベント中の場合は、trueを返す.
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			if (task.IsRunning && task.IsDuringEvent)
			{
				return true;
			}
		}

		// 接続情報のみをチェック.
		foreach (LcDataConnectionBase data in m_listConnectionData)
		{
			if (data.ConnectionType != EConnectionType.ChangeSequence)
			{
				continue;
			}

			LcDataChangeUserSequenceStatus changeStatus = ((LcDataConnectionChangeSequence)data).ChangeUserSequenceStatus;
			
			// シーケンス開始チェック.
			if (changeStatus.DuringFlag != 0)
			{
				return true;
			}
		}

		return false;
	}

	public void QuestStart(int aSequenceId, uint aQuestId)
	{
		StartCoroutine(
			QuestStartProc(aSequenceId, aQuestId)
		);
	}

	public void QuestClear(int aSequenceId, uint aQuestId)
	{
		StartCoroutine(
			QuestClearProc(aSequenceId, aQuestId)
		);
	}

	public void StageUnlock(uint aStageId)
	{
		// Sent to m_eventReceiver with the stage id as the only argument.
		SendEvent("SequenceStageUnlock", aStageId);
	}

	public void EditState(Dictionary<int, int> aStartIds, List<int> aStopIds, System.Action aCallback)
	{
		StartCoroutine(
			EditStateProc(aStartIds, aStopIds, aCallback)
		);
	}

	//	初期化する
	public void ResetState()
	{
		//	セーブデータを削除
		if (m_saveData != null)
		{
			// Clears the stored save data and drops pending requests before the server reset. The
			// reset coroutine is started without waiting and without a result callback.
			m_saveData.DataDelete();
		}

		//	シーケンスをリセットする
		m_listConnectionData.Clear();
		StartCoroutine(
			ResetSequenceProc(DataHolderNew.Instance.UserData.UserId)
		);
	}
	
	public List<LcDataState> LoadSequenceStateList()
	{
		List<LcDataState> stateList = new List<LcDataState>();
		// One entry per loaded task, running or not, tagged with the current user id.
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			LcDataState state = new LcDataState()
			{
				UserId = DataHolderNew.Instance.UserData.UserId,
				IsRunning = task.IsRunning,
				SequenceId = task.SequenceId,
				Phase = task.NowPhase,
				DungeonEventData = task.DungeonEventData,
			};
			stateList.Add(state);
		}
		return stateList;
	}
	
	public void ReloadSequenceData(System.Action aCallback)
	{
		// m_isReady is false until the rebuild ends, so task-dependent calls return early in the
		// meantime. The callback runs only after the tasks exist.
		StartCoroutine(
			LoadData(aCallback)
		);
	}

	//	デバッグ用：開発中のシーケンスをリセットしてから再開する
	public void DebugAllReset(System.Action aCallback)
	{
		StartCoroutine(DebugAllResetProc(aCallback));
	}

	public void DebugAllStop()
	{
		// Every running sequence except first-play ones is stopped on the server, and the
		// application quits in the EditState callback. No sequences are started, since the start
		// map is empty.
		AcIndicatorBase<AcActivityIndicator>.Begin();

		//	連続したリクエスト状態を中断
		m_listConnectionData.Clear();

		AcSequenceTask[] array = GetRunningSequence();
		Dictionary<int, int> start = new Dictionary<int, int>();
		List<int> stopList = new List<int>();

		foreach (AcSequenceTask task in array)
		{
			if (task.RunType == ERunType.RUN_TYPE_FIRSTPLAY)
			{
				continue;
			}
			stopList.Add(task.SequenceId);
		}

		EditState(start, stopList, () => {
			Application.Quit();
			AcIndicatorBase<AcActivityIndicator>.End();
		});
	}
	
	protected override void Awake()
	{
		//	SingletonDontDestroyGameObject.Awakeで重複対策しているので継承元が先に実行されないとダメ
		base.Awake();
	}
	
	//	初期化
	private void Start()
	{
		SceneManager.Instance.OnTransitionCompleteOpen += OnTransitionCompleteOpen;
		SceneManager.Instance.OnTransitionCompleteClose += OnTransitionCompleteClose;
	}
	
	//	更新
	private void Update()
	{
		//	初期化が完了していないと機能して欲しくない
		if (!m_isReady)
		{
			return;
		}

		//	通信中は処理したくない
		if (IsConnectServer)
		{
			return;
		}
		
		//	クエストの開始演出中は、タイミング的に次のシーケンスを更新すると問題があるので止めておく
		if (Singleton<AcQuestEffectPanel>.IsValid && Singleton<AcQuestEffectPanel>.Instance.IsPlay)
		{
			return;
		}

		// Requests are drained only when the manager is ready and idle: no server call, no quest
		// start effect, no message playing and no quest result dialog open.
		if (m_listConnectionData.Count > 0)
		{
			//	メッセージ流れてたら更新しない
			if (Singleton<AcMessagePlayer>.IsValid && Singleton<AcMessagePlayer>.Instance.IsPlaying)
			{
				return;
			}
			if (Singleton<AcQuestResultDialog>.IsValid && Singleton<AcQuestResultDialog>.Instance.IsOpen())
			{
				return;
			}

			//	退避
			LcDataConnectionBase[] connectionDataArray = m_listConnectionData.ToArray();
			switch (Application.loadedLevelName)
			{
				// In these scenes the batch also needs an AcMessageWindow to exist and be closed.
				// If the window singleton is not valid, the queue is left as it is.
				case	"Town":
				case	"Map":
				case	"Dungeon":
					//	ウィンドウ開いてたらダメ
					if (Singleton<AcMessageWindow>.IsValid && !Singleton<AcMessageWindow>.Instance.IsOpen())
					{
						//	リストを初期化
						m_listConnectionData.Clear();

						// The handle is kept so that Init can stop this batch.
						m_coroutineChangeUserSequenceStatusProc = ChangeUserSequenceStatusProc(connectionDataArray, CallbackChangeUserSequenceStatusProc);
						StartCoroutine(m_coroutineChangeUserSequenceStatusProc);
					}
					break;

				default:
					//	リストを初期化
					m_listConnectionData.Clear();

					m_coroutineChangeUserSequenceStatusProc = ChangeUserSequenceStatusProc(connectionDataArray, CallbackChangeUserSequenceStatusProc);
					StartCoroutine(m_coroutineChangeUserSequenceStatusProc);
					break;
			}
		}
		else if (m_isUpdateSequence && !IsPauseSequence())
		{
			//	ここから次のシーケンスを更新（ダイアログを出している可能性もあるのでキャンセルされても連続して処理しないように一回走ったらフラグを無視する）
			SendEvent("SequenceUpdate");
			m_isUpdateSequence = false;
		}
	}

	//--------------------------------------------------------
	// コルーチン
	//--------------------------------------------------------
	//	データ構築とセーブデータの読み込みを実行
	IEnumerator LoadData(System.Action aCallback = null)
	{
		// Clearing readiness first makes every method that checks m_isReady return early while
		// tasks are rebuilt.
		m_isReady = false;
		m_dictTask.Clear();

		//	マスターデータのロード最終判定
		while (true)
		{
			// Waits at least one frame, then polls until the file id, text and sequence list
			// masters all report ready.
			yield return 0;

			if (Singleton<AcMasterDataFileId>.Instance.IsReady()			&&
				Singleton<AcMasterDataText>.Instance.IsReady()				&&
				Singleton<AcMasterDataSequenceList>.Instance.IsReady())
			{
				break;
			}
		}
		
		//	マスターロード
		if (m_dictMasterData.Count == 0)
		{
			while (!SingletonDontDestroyGameObject<AcMasterDataIsReadyCommon>.Instance.IsReady())
			{
				yield return 0;
			}

			// Only the record at index 0 of the sequence list is loaded, keyed by its file name.
			// The branch runs only while the dictionary is empty, so later reloads reuse the
			// cached master.
			AcMasterDataSequenceListRecord sequenceListRecord = Singleton<AcMasterDataSequenceList>.Instance[0];
			string filename = sequenceListRecord.SequenceMasterName;
			AcMasterDataSequence masterData = new AcMasterDataSequence();
			masterData.LoadScript(filename);
			m_dictMasterData.Add(filename, masterData);
		}

		// 地図のメッセージ用にHomeのテキストを先に読み込んでおく
		AcMasterDataSequenceListRecord record = Singleton<AcMasterDataSequenceList>.Instance.GetRecordFromMapId(1);	// 1:Home
		// A missing record skips the text preload. Otherwise the coroutine waits until the load
		// callback clears isLoading.
		if (record != null)
		{
			// 読み込み完了フラグ
			bool isLoading = true;
			// テキストマスターを読み込む
			AcMasterDataText.MasterTextManager.LoadMasterText(record.TextMasterName, () =>
			{
				// 完了
				isLoading = false;
			});
			// テキストマスターの読み込み待ち
			while (isLoading)
			{
				yield return null;
			}
		}

		//	マスターの読み込み完了チェック
		while (true)
		{
			// Waits until every cached sequence master reports ready.
			IEnumerable<AcMasterDataSequence> list = from p in m_dictMasterData.Values where p.IsReady == false select p;
			AcMasterDataSequence[] missedArray = list.ToArray<AcMasterDataSequence>();
			if (missedArray.Length == 0)
			{
				break;
			}
			yield return 0;
		}
		
		//	マスターからインスタンスを生成・初期化
		foreach (AcMasterDataSequence master in m_dictMasterData.Values)
		{
			foreach (LcDataSequence data in master.SequenceData.Values)
			{
				// Each task forwards NPC events through OnSetNpc and OnKillNpc. Sequence ids must
				// be unique, since Dictionary.Add throws on a repeated key.
				AcSequenceTask task = new AcSequenceTask()
				{
					CallbackSetNpc	= OnSetNpc,
					CallbackKillNpc	= OnKillNpc
				};
				task.SetSequenceData(data);
				m_dictTask.Add(task.SequenceId, task);
			}
		}
		
		//	構築完了
		m_isReady = true;
		
		// Init passes SaveDataLoad here, so the save data is created only after all tasks exist.
		if (aCallback != null)
		{
			aCallback();
		}
	}

	//	保存されているデータを読み込む
	void SaveDataLoad()
	{
		//	セーブデータ
		m_saveData = new AcSequenceSaveData();
		m_saveData.DataLoad();
	}

	//	NPC呼出事象
	void OnSetNpc(LcNpcInfo aNpcInfo)
	{
		//	今いるステージIDのものだけチェックする
		if (aNpcInfo.StageId == m_nowStageId)
		{
			// NPCs of other stages are dropped, so listeners only hear about the stage set through
			// SetStageId.
			if (CallbackSetNpc != null)
			{
				CallbackSetNpc(aNpcInfo);
			}
		}
	}
	
	//	NPC退治事象
	void OnKillNpc(LcNpcInfo aNpcInfo)
	{
		//	今いるステージIDのものだけチェックする
		if (aNpcInfo.StageId == m_nowStageId)
		{
			if (CallbackKillNpc != null)
			{
				CallbackKillNpc(aNpcInfo);
			}
		}
	}
	
	//	シーケンスを開始
	bool StartSequence(int aSequenceId, int aPhaseId)
	{
		//	初期化が完了していない or 対象が存在しない
		if (!m_isReady || !m_dictTask.ContainsKey(aSequenceId))
		{
			// Returns false when not ready or unknown. Otherwise the phase is started, and its end
			// condition is checked one frame later.
			return false;
		}

		//	タスク実行
		AcSequenceTask task = m_dictTask[aSequenceId];
		task.StartPhase(aPhaseId);

		//	フェーズフレーム切り替え後に一度処理を取る
		StartCoroutine(CheckEndPhaseCoroutine(task));

		return true;
	}

	//	シーケンス終了条件の確認コルーチン
	IEnumerator CheckEndPhaseCoroutine(AcSequenceTask aTask)
	{
		//	フレーム送り
		yield return 0;

		// Some end conditions may already be met when a phase starts, so they are checked once
		// here. For example, with TargetCount 3 and a stage that already has 3 stars, the task
		// advances at once.
		if (aTask.PhaseEndInfo.EndCommand == ECommandType.SEQ_END_PHASE_CLEAR_DUNGEON)
		{
			if (aTask.DungeonEventData.FlagType == EDungeonEventFlagType.SEQ_DUNGEON_EVENT_FLAG_STAR)
			{
				int count = DataHolderNew.Instance.MapDataManager.GetStageObtainedStarCount((uint)aTask.DungeonEventData.StageId);
				if (count >= aTask.DungeonEventData.TargetCount)
				{
					SetNextPhase(aTask);
				}
			}
		}
		else if (aTask.PhaseEndInfo.EndCommand == ECommandType.SEQ_END_PHASE_SHOP_LV)
		{
			int targetId = aTask.PhaseEndInfo.Params[0];
			// FacilityLevel is indexed by Params[0], so a shop-level phase needs that facility key
			// present in the town data.
			int level = DataHolderNew.Instance.TownData.FacilityLevel[targetId];

			//	レベルアップだけ宿場みたいに直接処理する
			UpdateShopLevel(targetId, level);
		}
		else if (aTask.PhaseEndInfo.EndCommand == ECommandType.SEQ_END_PHASE_QUEST_CLEAR)
		{
			int targetId = aTask.PhaseEndInfo.Params[0];
			UpdateQuest(targetId);
		}
	}

	private void StartMapMessage(uint aStageId, EConditionsType aConditionsType, System.Action aCallback)
	{
		// Map messages of running tasks for this stage and condition are collected, with no phase
		// filter. The list is handed to the player even when empty, together with the callback.
		List<LcDataMapMessage> list = new List<LcDataMapMessage>();

		AcSequenceTask[] taskArray = GetRunningSequence();
		foreach (AcSequenceTask task in taskArray)
		{
			LcDataMapMessage[] mapMessageArray = task.GetMapMessageFromStageId(aStageId);
			foreach (LcDataMapMessage mapMessage in mapMessageArray)
			{
				if (mapMessage.NpcMessage.ConditionsType == aConditionsType)
				{
					list.Add(mapMessage);
				}
			}
		}

		SingletonDontDestroyGameObject<AcSequenceMessagePlayer>.Instance.StartMapMessage(list, aCallback);
	}

	//---------------------------------
	// Send Message
	//---------------------------------
	//	カスタムメッセージ送信
	void SendEvent(string aEvent, object aParam = null)
	{
		//	登録しているコンポーネントにメッセージを送信
		if (m_eventReceiver != null && !string.IsNullOrEmpty(aEvent))
		{
			// DontRequireReceiver keeps a missing handler from raising an error. Without a
			// receiver, or with an empty event name, nothing is sent.
			m_eventReceiver.SendMessage(aEvent, aParam, SendMessageOptions.DontRequireReceiver);
		}
	}

	// シーン遷移処理完了検知
	void OnTransitionCompleteOpen()
	{
	}

	void OnTransitionCompleteClose()
	{
	}

	/// <summary>
	/// ダンジョンクリアシーケンスチェック
	/// </summary>
	IEnumerator ClearDungeonProc(System.Action<bool> aCallback)
	{
		// isChangeScene becomes true if any advanced task uses the sequence move type. A task
		// advances when its clear-dungeon event counts NowCount at or above TargetCount on the
		// matching stage, or on any stage when StageId is 0.
		bool isChangeScene = false;

		// シーケンス実行中の箇所をチェックする.
		foreach (AcSequenceTask task in m_dictTask.Values)
		{
			// シーケンス実行中の箇所だけチェック
			if (!task.IsRunning)
			{
				continue;
			}

			// クリア条件以外は無視する.
			if (task.PhaseEndInfo.EndCommand != ECommandType.SEQ_END_PHASE_CLEAR_DUNGEON)
			{
				continue;
			}

			// ダンジョンクリア情報がない場合は無視する.
			if (task.DungeonEventData == null || task.DungeonEventData.FlagType == EDungeonEventFlagType.SEQ_DUNGEON_EVENT_FLAG_NONE)
			{
				continue;
			}

			// StageIdが0の場合はチェックしない
			if (task.DungeonEventData.StageId != 0 && task.DungeonEventData.StageId != m_nowStageId)
			{
				continue;
			}
			
			if (task.DungeonEventData.NowCount < task.DungeonEventData.TargetCount)
			{
				continue;
			}
			
			//	ここまで来たら終り
			SetNextPhase(task);

			if (task.DungeonEventData.MoveType == EClearDungeonMoveType.CLEAR_DUNGEON_MOV_SEQ)
			{
				isChangeScene = true;
			}
		}

		//	フレーム送り
		yield return 0;
		
		// The result is reported one frame after the advances were queued, and aCallback must not
		// be null.
		aCallback(isChangeScene);
	}

	/// <summary>
	/// サーバーから取得したシーケンス状態を復元する
	/// </summary>
	void RestoreSequenceState(List<SequenceData> aSequenceData)
	{
		// A null or empty server list means a new user, so first-play sequences are queued
		// instead.
		if (aSequenceData == null || aSequenceData.Count == 0)
		{
			StartFirstPlay();
			return;
		}

		//	取得したリストを送る
		foreach (SequenceData data in aSequenceData)
		{
			//	配列に入っていない
			if (!m_dictTask.ContainsKey(data.sequence_id))
			{
				continue;
			}

			// Server ids with no loaded task are skipped. Restored tasks are queued with
			// SendServer false, so the batch starts them locally from the server's phase without
			// reporting that phase back.
			AcSequenceTask task = m_dictTask[data.sequence_id];

			//	情報を戻すシーケンス
			task.RestoreState(data.phase_id);

			//	過去から実行
			SequenceStartRequest(data.sequence_id, data.phase_id, false);
		}
	}

	IEnumerator EditStateProc(Dictionary<int, int> aStartIds, List<int> aStopIds, System.Action aCallback)
	{
		#region シーケンスリスト作成
		//	停止対象情報
		List<int> stopId = new List<int>();
		// Only ids that are loaded and running are stopped. Starts keep loaded ids that are not
		// running.
		foreach (int sequenceId in aStopIds)
		{
			//	配列にいない
			if (!m_dictTask.ContainsKey(sequenceId))
			{
				continue;
			}

			//	実行中じゃない
			if (!m_dictTask[sequenceId].IsRunning)
			{
				continue;
			}
			
			stopId.Add(sequenceId);
		}

		//	開始対象情報
		List<int> startId = new List<int>();
		foreach (int sequenceId in aStartIds.Keys)
		{
			//	配列にいない
			if (!m_dictTask.ContainsKey(sequenceId))
			{
				continue;
			}

			//	実行中になっている
			if (m_dictTask[sequenceId].IsRunning)
			{
				continue;
			}
			
			startId.Add(sequenceId);
		}

		//	変更開始対象情報
		Dictionary<int, int> changeIds = new Dictionary<int, int>();
		// Phase changes cover every loaded id whose current phase differs from the requested one,
		// including ids that are also being started. These are sent to the server only and are not
		// started locally here.
		foreach (int sequenceId in aStartIds.Keys)
		{
			//	配列にいない
			if (!m_dictTask.ContainsKey(sequenceId))
			{
				continue;
			}

			//	フェーズが同じなら無視
			if (m_dictTask[sequenceId].NowPhase == aStartIds[sequenceId])
			{
				continue;
			}
			
			changeIds.Add(sequenceId, aStartIds[sequenceId]);
		}
		#endregion
		
		#region 各種前処理
		//	ユーザ情報
		long userId = DataHolderNew.Instance.UserData.UserId;

		ResultCode resultCode = ResultCode.SUCCESS;	//	コールバックの処理は無理矢理の同期処理なので毎回初期化
		if (stopId != null && stopId.Count > 0)
		{
			//	停止帰ってきたらここへ
			yield return StartCoroutine(
				SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkResetUserSequenceList(
					false,
					stopId,
					code => {
						resultCode = code;
					}
				)
			);
		}
		// A failed stop request ends the coroutine without running aCallback.
		if (resultCode != Protocol.ResultCode.SUCCESS)
		{
			UnityEngine.Debug.Break();

			m_isConnectNetwork = false;
			yield break;
		}

		if (startId != null && startId.Count > 0)
		{
			//	開始設定向けのコールバック連続処理実施
			List<LcDataConnectionChangeSequence> changeList = new List<LcDataConnectionChangeSequence>();
			foreach (int id in startId)
			{
				// Starts always use phase 0, whatever phase the caller mapped to the id. The batch
				// runs directly rather than through the Update queue.
				LcDataChangeUserSequenceStatus changeStatus = new LcDataChangeUserSequenceStatus()
				{
					SequenceId = id,
					PhaseId = 0,
					IsClear = false,
					SendServer = true,
				};

				LcDataConnectionChangeSequence data = new LcDataConnectionChangeSequence(changeStatus);
				changeList.Add(data);
			}

			yield return StartCoroutine(
				ChangeUserSequenceStatusProc(changeList.ToArray())
			);
		}

		foreach (int sequenceId in changeIds.Keys)
		{
			SequenceData sequendeData = new SequenceData();
			sequendeData.sequence_id = sequenceId;
			sequendeData.phase_id = changeIds[sequenceId];

			resultCode = ResultCode.SUCCESS;
			yield return StartCoroutine(
				SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkChangeUserSequenceStatus(
					sequendeData,
					false,
					code => {
						resultCode = code;
					}
				)
			);
			// A failed phase change pauses the editor, but the loop continues and aCallback still
			// runs.
			if (resultCode != Protocol.ResultCode.SUCCESS)
			{
				UnityEngine.Debug.Break();
			}
		}

		//	ここまで成功すればシーケンスの書き換えは成功
		if (aCallback != null)
		{
			aCallback();
		}
		#endregion
	}
	
	//	シーケンス情報を初期化
	//	デバッグ用：セーブデータとサーバーのシーケンスを初期化してから呼び出し元に返す
	IEnumerator DebugAllResetProc(System.Action aCallback)
	{
		// The activity indicator covers the whole reset, and the callback runs after the indicator
		// ends.
		AcIndicatorBase<AcActivityIndicator>.Begin();
		if (m_saveData != null)
		{
			m_saveData.DataDelete();
		}
		m_listConnectionData.Clear();
		yield return StartCoroutine(
			ResetSequenceProc(DataHolderNew.Instance.UserData.UserId)
		);
		AcIndicatorBase<AcActivityIndicator>.End();
		if (aCallback != null)
		{
			aCallback();
		}
	}

	IEnumerator ResetSequenceProc(long aUserId, System.Action<ResultCode> aCallback = null)
	{
		// The reset request gets an empty id list and true as its first argument. Failures are
		// reported only when a callback was given; without one, the coroutine keeps going.
		List<int> resetIdList = new List<int>();
		Protocol.ResultCode resultCode = ResultCode.SUCCESS;

		//	サーバーからシーケンス情報を初期化
		yield return StartCoroutine(
			SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkResetUserSequenceList(
				true,
				resetIdList,
				code => {
					resultCode = code;
				}
			)
		);

		if (aCallback != null && resultCode != ResultCode.SUCCESS)
		{
			aCallback(resultCode);
			yield break;
		}

		//	クエスト情報取得
		if (!Singleton<AcQuestManager>.IsValid)
		{
			// Without a quest manager the coroutine ends here, without calling aCallback.
			yield break;
		}

		List<MasterDataSequence.LcDataQuestRecord> questList = Singleton<AcQuestManager>.Instance.GetOpenQuestData(0);
		foreach (MasterDataSequence.LcDataQuestRecord record in questList)
		{
			//	ここまでで引っ張ってきてんだろ
			yield return 0;

			//	クエストの受託情報を引っ張り直し.
			Protocol.QuestData questData = new Protocol.QuestData()
			{
				quest_id = (int)record.Record.QuestNnmber,
				quest_status_type = QuestStatusType.QUEST_STATUS_TYPE_NONE
			};
			resultCode = ResultCode.SUCCESS;

			//	サーバーからリクエスト通知を実行.ここで失敗したら終わっとく
			yield return StartCoroutine(
				SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkChangeUserQuestStatus(
					questData,
					code => {
						resultCode = code;
					}
				)
			);

			if (aCallback != null && resultCode != ResultCode.SUCCESS)
			{
				aCallback(resultCode);
				yield break;
			}
		}

		if (aCallback != null)
		{
			aCallback(ResultCode.SUCCESS);
		}
	}

	//	サーバーと接続してシーケンスをセットする
	IEnumerator InitializeConnectionProc(long aUserId, System.Action<Protocol.ResultCode> aCallback = null)
	{
		//	サーバーからシーケンス情報を取得
		m_isConnectNetwork = true;
		ResultCode resultCode = ResultCode.SUCCESS;	//	コールバックの処理は無理矢理の同期処理なので毎回初期化
		yield return StartCoroutine(
			SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkGetUserSequenceList(
				code => {
					resultCode = code;
				}
			)
		);

		if (resultCode != ResultCode.SUCCESS)
		{
			if (aCallback != null)
			{
				aCallback(resultCode);
			}
			m_isConnectNetwork = false;
			yield break;
		}

		//	サーバー情報がなければ
		if (SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.SequenceDataList == null ||
		    SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.SequenceDataList.Count == 0)
		{
			//	サーバー接続完了
			m_isConnectNetwork = false;

			//	こっちから実行を実施
			StartFirstPlay();

			//	シーケンスの起動が終わるまで待つ
			while (IsRunning)
			{
				yield return null;
			}
			
			if (aCallback != null)
			{
				aCallback(ResultCode.SUCCESS);
			}

		}
		else
		{
			//	実行情報を復元：終了分
			RestoreSequenceState(SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.SequenceDataList);
			m_listEndSequenceId.Clear();

			//	終了シーケンス情報リクエスト
			resultCode = ResultCode.SUCCESS;	//	コールバックの処理は無理矢理の同期処理なので毎回初期化
			yield return StartCoroutine(
				SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkGetUserEndSequenceList(
					code => {
						resultCode = code;
					}
				)
			);

			if (resultCode != ResultCode.SUCCESS)
			{
				if (aCallback != null)
				{
					aCallback(resultCode);
				}
				m_isConnectNetwork = false;
				yield break;
			}

			//	終了シーケンスIDを保持
			foreach (SequenceData endSequence in SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.EndSequenceList)
			{
				m_listEndSequenceId.Add(endSequence.sequence_id);
			}
			
			//	クエストリクエストを実行,接続フラグも切る
			yield return StartCoroutine(
				SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkGetUserQuestList(
					code => {
						resultCode = code;
					}
				)
			);
			
			if (resultCode != ResultCode.SUCCESS)
			{
				if (aCallback != null)
				{
					aCallback(resultCode);
				}
				m_isConnectNetwork = false;
				yield break;
			}
			m_isConnectNetwork = false;

			//ダンジョン配信期間外シーケンス終了処理
			while (m_listConnectionData.Count > 0 || m_isConnectNetwork)
			{
				yield return null;
			}

			// Setting the flag again keeps Update from draining while event sequences are queued
			// and stopped, so they are sent together afterwards.
			m_isConnectNetwork = true;

			// 配信しているイベントがあれば、見ておく
			int evenD = AcTownDataProxy.GetFacilityLevel(EFacilityType.EventD);

			List<AcMasterDataDungeonOriginalTimeTableRecord> list = AcMasterDataDungeonOriginalTimeTable.GetRecordListByDate(AcMapDataProxy.ServerTime, evenD);
			foreach (AcMasterDataDungeonOriginalTimeTableRecord rec in list)
			{
				int seqId = (int)rec.SequenceId;

				if (seqId == 0)
				{
					continue; //sequece_id未設定は何もしない
				}
				//イベントシーケンスが未登録で、終了済みでもなければ追加する
				if ( !SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.SequenceDataList.Any<SequenceData>(seq => seq.sequence_id == seqId))
				{
					if (!m_listEndSequenceId.Any(endId => endId == seqId))
					{
						SequenceStartRequest(seqId);
					}
				}
			}


			int min = Singleton<AcMasterDataAll>.Instance.GetValue("SEQ_EVENT_SEQ_NUM_MIN");
			int max = Singleton<AcMasterDataAll>.Instance.GetValue("SEQ_EVENT_SEQ_NUM_MAX");
			// Sequences in the event id range that have no current timetable record are stopped.
			// StopSequence only acts on running tasks.
			List<SequenceData> seqList = SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.SequenceDataList.Where(seq => seq.sequence_id >= min && seq.sequence_id <= max).ToList();
			foreach (SequenceData seq in seqList)
			{
				//	マスターが無い
				if (!list.Any(eventSeq => eventSeq.SequenceId == seq.sequence_id))
				{
					StopSequence(seq.sequence_id);
				}
			}

			m_isConnectNetwork = false;

			//	シーケンス起動終わりそうにないからシーケンス流しが走るようにしておく（ここで処理を引っ張るとサーバーに繋ぎに来る処理が機能しない）
			while (m_listConnectionData.Count > 0 || m_isConnectNetwork)
			{
				// The callback waits until these event changes have been drained and sent.
				yield return null;
			}
			
			//	ここまで成功すればシーケンスの書き換えでの「遷移」と「アイテム停止」のみ成功
			if (aCallback != null)
			{
				aCallback(ResultCode.SUCCESS);
			}
		}
	}
	
	//	サーバーと進行状況を同期する
	IEnumerator ChangeUserSequenceStatusProc(LcDataConnectionBase[] aDataArray, System.Action aCallback = null)
	{
		//	通信が終わっていなければ続行
		while (IsConnectServer)
		{
			yield return 0;
		}

		m_isConnectNetwork = true;

		bool isUpdateSequence = false;

		//	開始イベントが混じっていれば、シーケンス読み込み期間は強制的にイベント中扱いにする.
		foreach (LcDataConnectionBase connectionData in aDataArray)
		{
			if (connectionData.ConnectionType != EConnectionType.ChangeSequence)
			{
				continue;
			}

			LcDataConnectionChangeSequence data = (LcDataConnectionChangeSequence)connectionData;

			// シーケンス開始Phaseである場合.
			if (data.ChangeUserSequenceStatus.DuringFlag != 0)
			{
				// One DuringFlag record is enough to treat the whole batch as a talk event.
				m_isDuringRequest = true;
				break;
			}
		}

		//	全てのデータをチェックする
		foreach (LcDataConnectionBase connectionData in aDataArray)
		{
			if (connectionData.ConnectionType == EConnectionType.ChangeSequence)
			{
				LcDataConnectionChangeSequence changeSequenceData = (LcDataConnectionChangeSequence)connectionData;
				LcDataChangeUserSequenceStatus data = changeSequenceData.ChangeUserSequenceStatus;
				
				//	サーバーへの通知が必要だったら送信
				if (data.SendServer)
				{
					SequenceData sequendeData = new SequenceData();
					sequendeData.sequence_id = data.SequenceId;
					sequendeData.phase_id = data.PhaseId;

					ResultCode resultCode = ResultCode.SUCCESS;	//	コールバックの処理は無理矢理の同期処理なので毎回初期化
					yield return StartCoroutine(
						SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkChangeUserSequenceStatus(
							sequendeData,
							data.IsClear,
							code => {
								resultCode = code;
							}
						)
					);
					// A failed report pauses the editor, but the record is still applied locally
					// and the batch continues.
					if (resultCode != Protocol.ResultCode.SUCCESS)
					{
						UnityEngine.Debug.Break();
					}

					//	サーバーへの通信があったら更新
					isUpdateSequence = true;
				}

				//	クリアした場合は処理しない
				if (!data.IsClear)
				{
					// シーケンス開始.
					try
					{
						StartSequence(data.SequenceId, data.PhaseId);

						// シーケンスのみイベント中状態へ変更.
						AcSequenceTask task = m_dictTask[data.SequenceId];

						if (data.DuringFlag != 0)
						{
							task.IsDuringEvent = true;
						}
					}
					catch (System.Exception e)
					{
						LcLogger.Error(string.Format("AcSequenceManager.ChangeUserSequenceStatusProc() Error(seqId:{0}, phaseId:{1}), {2}", data.SequenceId, data.PhaseId, e.ToString()), 1);
					}
				}
			}
			else
			{
				// Any record that is not a sequence change is a facility level-up, and its server
				// request is awaited before the next record.
				LcDataConnectionFacilitiesLevelUp data = (LcDataConnectionFacilitiesLevelUp)connectionData;
				//	施設レベルアップ
				yield return StartCoroutine(ChangeUserFacilitiesLevelProc(data.Type, data.Level));
			}
			// Records are handled one per frame.
			yield return 0;
		}
		
		//	ENDがあれば終了時に再キック
		m_isDuringRequest = false;
		m_isConnectNetwork = false;

		//	ここから次のシーケンスを更新
		if (isUpdateSequence)
		{
			// SequenceUpdate is requested only if at least one record reached the server.
			m_isUpdateSequence = true;
		}

		if (aCallback != null)
		{
			aCallback();
		}
	}

	//	ユーザシーケンスステータス連動処理が完了した時に呼び出される
	void CallbackChangeUserSequenceStatusProc()
	{
		//	画面遷移処理中だったらアナウンスされても無理
		if (!Singleton<SceneManager>.Instance.IsOpened())
		{
			return;
		}
		
		switch (Application.loadedLevelName)
		{
			case "Map":
				//	地図の場合は、EndNPCの消滅判定が起動しているのでその前に処理したい
				StartCoroutine(StartMapInMessage());
				break;

			default:
				//	処理なし
				break;
		}
	}

	//	地図に入った時のメッセージを処理する
	IEnumerator StartMapInMessage()
	{
		//	シーケンスのポーズ情報を監視
		while (IsPauseSequence())
		{
			yield return 0;
		}

		//	Seqごとのフラグをチェック
		List<LcDataMapMessage> messageList = new List<LcDataMapMessage>();

		AcSequenceTask[] taskArray = GetRunningSequence();
		foreach (AcSequenceTask task in taskArray)
		{
			LcDataMapMessage[] messageArray = task.GetMapMessageFromConditionsType(EConditionsType.MSG_TYPE_IN);
			foreach (LcDataMapMessage message in messageArray)
			{
				//	今出しているフェーズのメッセージだけを再生する
				if ((long)message.NpcMessage.PhaseId == task.NowPhase)
				{
					messageList.Add(message);
				}
			}
		}

		// メッセージ再生開始
		if (messageList.Count > 0)
		{
			SingletonDontDestroyGameObject<AcSequenceMessagePlayer>.Instance.StartMapMessage(messageList, null);
		}
	}

	//	施設レベルアップ処理
	IEnumerator ChangeUserFacilitiesLevelProc(FacilitiesType aType, int aLevel)
	{
		// After the server accepts, every facility level in TownData is re-checked against
		// shop-level phases. On failure nothing advances.
		ResultCode resultCode = ResultCode.SUCCESS;	//	コールバックの処理は無理矢理の同期処理なので毎回初期化
		yield return StartCoroutine(
			SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkChangeUserFacilitiesLevel(
				aType,
				aLevel,
				code => {
					resultCode = code;
				}
			)
		);

		//	失敗したら終わる
		if (resultCode != Protocol.ResultCode.SUCCESS)
		{
			yield break;
		}

		//	宿場情報アップデート
		foreach (int facility in DataHolderNew.Instance.TownData.FacilityLevel.Keys)
		{
			int level = DataHolderNew.Instance.TownData.FacilityLevel[facility];
			UpdateShopLevel(facility, level);
		}
	}

	//	ユーザメッセージフラグ情報の更新
	IEnumerator ChangeUserMessageFlg(int aIndex, bool aValue)
	{
		//	通信が終わっていなければ続行
		while (IsConnectServer)
		{
			yield return 0;
		}

		ResultCode resultCode = ResultCode.SUCCESS;	//	コールバックの処理は無理矢理の同期処理なので毎回初期化
		// The local flag was already changed by SetMessageFlag, and a failure here does not undo
		// it.
		List<int> listOn = new List<int>();
		List<int> listOff = new List<int>();
		if (aValue)
		{
			listOn.Add(aIndex);
		}
		else
		{
			listOff.Add(aIndex);
		}
		
		yield return StartCoroutine(
			SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkChangeUserMessageFlg(
				listOn,
				listOff,
				code => {
					resultCode = code;
				}
			)
		);
		if (resultCode != Protocol.ResultCode.SUCCESS)
		{
			UnityEngine.Debug.Break();

			m_isConnectNetwork = false;
			yield break;
		}
	}

	//	ユーザメッセージフラグ情報の更新
	IEnumerator ChangeUserMessageFlg(List<int> aListOn, List<int> aListOff)
	{
		//	通信が終わっていなければ続行
		while (IsConnectServer)
		{
			yield return 0;
		}

		//	情報がないなら無視
		if ((aListOn.Count == 0) && (aListOff.Count == 0))
		{
			yield break;
		}
		
		ResultCode resultCode = ResultCode.SUCCESS;	//	コールバックの処理は無理矢理の同期処理なので毎回初期化
		yield return StartCoroutine(
			SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkChangeUserMessageFlg(
				aListOn,
				aListOff,
				code => {
					resultCode = code;
				}
			)
		);
		if (resultCode != Protocol.ResultCode.SUCCESS)
		{
			UnityEngine.Debug.Break();

			m_isConnectNetwork = false;
			yield break;
		}
	}

	void CallbackFinishSequence(int aSequenceId)
	{
		//	初期化が完了していない or 対象が存在しない
		if (!m_isReady || !m_dictTask.ContainsKey(aSequenceId))
		{
			return;
		}

		//	実行中のフェーズからフェーズを停止する
		AcSequenceTask task = m_dictTask[aSequenceId];
		
		//	管理対象に入れておく
		LcDataChangeUserSequenceStatus changeStatus = new LcDataChangeUserSequenceStatus()
		{
			SequenceId = aSequenceId,
			PhaseId = task.NowPhase,	//	とりあえず今のフェーズ（ゼロでやるのならここは変更してもいいのかも）
			IsClear = true,
			SendServer = true,
		};
		LcDataConnectionChangeSequence data = new LcDataConnectionChangeSequence(changeStatus);
		m_listConnectionData.Add(data);


		// シーケンスの開始、終了リストを更新する
		if (m_listOpenSequenceId.Contains(aSequenceId))
		{
			m_listOpenSequenceId.Remove(aSequenceId);
		}

		if (!m_listEndSequenceId.Contains(aSequenceId))
		{
			m_listEndSequenceId.Add(aSequenceId);
		}


		//	クエスト情報に影響があるので、表示中の場合にはクエスト情報リフレッシュを実行
		if (Singleton<AcQuestPanel>.IsValid && Singleton<AcQuestPanel>.Instance.gameObject.activeInHierarchy)
		{
			Singleton<AcQuestPanel>.Instance.UpdateQuestList();
		}
	}
	
	IEnumerator QuestStartProc(int aSequenceId, uint aQuestId)
	{
		// Unknown quest records or quest data stop early. On a failed server request the sequence
		// does not advance and the local quest status is left as it is.
		AcMasterDataQuestRecord questRecord = Singleton<AcMasterDataQuest>.Instance.GetRecordByQuestNumber(aQuestId);
		if (questRecord == null)
		{
			yield break;
		}

		Protocol.QuestData questData = Singleton<AcQuestManager>.Instance.GetQuestData((int)aQuestId);
		if (questData == null)
		{
			yield break;
		}

		//	チュートリアルクエストの進捗状態を「受領のみ」に
		questData.quest_status_type = Protocol.QuestStatusType.QUEST_STATUS_TYPE_START;

		Protocol.ResultCode errorCode = ResultCode.SUCCESS;
		//	サーバーからリクエスト通知を実行.ここで失敗したら終わっとく
		yield return StartCoroutine(
			SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkChangeUserQuestStatus(
				questData,
				code => {
					errorCode = code;
				}
			)
		);
		if (errorCode != ResultCode.SUCCESS)
		{
			yield break;
		}

		//	保持しているクエスト情報に影響がでるので書き換える
		Singleton<AcQuestManager>.Instance.SetQuestStatus((int)aQuestId, Protocol.QuestStatusType.QUEST_STATUS_TYPE_START);

		//	クエスト情報に影響があるので、表示中の場合にはクエスト情報リフレッシュを実行
		if (Singleton<AcQuestPanel>.IsValid)
		{
			Singleton<AcQuestPanel>.Instance.UpdateQuestList();
		}

		//	登録しておいて次のシーケンスを更新
		AcSequenceTask task = GetSequenceTask(aSequenceId);
		SetNextPhase(task);
	}

	IEnumerator QuestClearProc(int aSequenceId, uint aQuestId)
	{
		AcMasterDataQuestRecord questRecord = Singleton<AcMasterDataQuest>.Instance.GetRecordByQuestNumber(aQuestId);
		if (questRecord == null)
		{
			yield break;
		}

		Protocol.QuestData questData = Singleton<AcQuestManager>.Instance.GetQuestData((int)aQuestId);
		if (questData == null)
		{
			yield break;
		}

		//	チュートリアルクエストの進捗状態を「クリア」に
		questData.quest_status_type = Protocol.QuestStatusType.QUEST_STATUS_TYPE_END;

		// The server result is collected but not checked. The sequence advances and the local
		// quest state is set to ended regardless.
		Protocol.ResultCode errorCode = ResultCode.SUCCESS;
		//	サーバーからリクエスト通知を実行.ここで失敗しても進行させるよ
		yield return StartCoroutine(
			SingletonDontDestroyGameObject<AcSequenceNetworkManager>.Instance.RequestNetworkChangeUserQuestStatus(
				questData,
				code => {
					errorCode = code;
				}
			)
		);

		//	登録しておいて次のシーケンスを更新
		AcSequenceTask task = GetSequenceTask(aSequenceId);
		SetNextPhase(task);

		//	保持しているクエスト情報に影響がでるので書き換える
		Singleton<AcQuestManager>.Instance.SetQuestStatus((int)aQuestId, Protocol.QuestStatusType.QUEST_STATUS_TYPE_END);
		//	クエスト情報に影響があるので、表示中の場合にはクエスト情報リフレッシュを実行
		if (Singleton<AcQuestPanel>.IsValid)
		{
			Singleton<AcQuestPanel>.Instance.UpdateQuestList();
		}

		//	達成度立て直し実施
		AcAchievementController.QuestClear(aQuestId);

		//	クエスト レベル到達でベルが鳴る場合があるので、ここでベルを鳴らす確認する
		if (Singleton<AcMapInfoMessageManager>.IsValid)
		{
			Singleton<AcMapInfoMessageManager>.Instance.CheckNewArrivalMessageCount();
		}

		//	クエスト条件（レベルアップ等）確認
		UpdateQuest((int)aQuestId);
	}

	void CallbackQuestClearEffect()
	{
	}

	List<LcNpcInfo> GetDungeonEventNpcList()
	{
		// Returns null without a dungeon NPC manager, and StartDungeonSceneInMessage treats that
		// like an empty list.
		if (!Singleton<AcDgNpcManager>.IsValid)
		{
			return null;
		}

		List<LcNpcInfo> npcInfoList = new List<LcNpcInfo>();

		AcDgNpc[] npcArray = Singleton<AcDgNpcManager>.Instance.GetFloorNpc();
		if (npcArray != null)
		{
			foreach (AcDgNpc npc in npcArray)
			{
				LcNpcInfo info = npc.NpcInfo;
				// MessageInfoを持っていない場合は、処理しない
				if (info.MessageInfo == null)
				{
					continue;
				}

				// 入場
				// Deliver系
				if (info.MessageInfo.ConditionsType == EConditionsType.MSG_TYPE_IN ||
					info.MessageInfo.ConditionsType == EConditionsType.MSG_TYPE_DUNGEON_TRIBUTE)
				{
					npcInfoList.Add(info);
				}
			}
		}

		return npcInfoList;
	}

	List<LcNpcInfo> GetTownEventNpcList()
	{
		// Uses running tasks at the current stage, so it is empty before initialisation.
		List<LcNpcInfo> npcInfoList = new List<LcNpcInfo>();

		LcNpcInfo[] npcArray = GetNpcArray();
		if (npcArray != null)
		{
			foreach (LcNpcInfo npc in npcArray)
			{
				// MessageInfoを持っていない場合は、処理しない
				if (npc.MessageInfo == null)
				{
					continue;
				}

				// 入場
				if (npc.MessageInfo.ConditionsType == EConditionsType.MSG_TYPE_IN)
				{
					npcInfoList.Add(npc);
				}
			}
		}

		return npcInfoList;
	}

	private void SetNextPhase(AcSequenceTask aTask)
	{
		// 次のフェーズがある場合は、次を開始する
		int phaseId = aTask.GetNextPhaseId();
		if (phaseId > 0)
		{
			// 次のフェーズに移動するので、モンスターの撃破数を0に戻す
			aTask.MonsterKillCount = 0;
			SequenceStartRequest(aTask.SequenceId, phaseId, true);
		}
		else
		{
			// シーケンス停止
			aTask.FinishSequence(CallbackFinishSequence);
		}
	}

	//---------------------------
	//  inner class
	//---------------------------

	enum EConnectionType
	{
		/// <summary>
		/// Tells the batch processor which subclass to cast each queued record to.
		/// </summary>
		ChangeSequence,
		FacilitiesLevelUp
	}

	//	待たせる処理
	abstract class LcDataConnectionBase
	{
		protected LcDataConnectionBase()
		{
		}

		public EConnectionType ConnectionType { get; set; }
	}
	
	//	接続情報→シーケンスアップデート
	class LcDataConnectionChangeSequence : LcDataConnectionBase
	{
		LcDataChangeUserSequenceStatus m_changeStatus;

		public LcDataConnectionChangeSequence(LcDataChangeUserSequenceStatus aChangeState)
		{
			// The type is fixed at construction, so the batch processor's cast from ConnectionType
			// always matches this class.
			ConnectionType = AcSequenceManager.EConnectionType.ChangeSequence;
			m_changeStatus = aChangeState;
		}

		public LcDataChangeUserSequenceStatus ChangeUserSequenceStatus
		{
			get
			{
				return m_changeStatus;
			}
		}
	}
	
	//	接続情報→施設レベルアップ
	class LcDataConnectionFacilitiesLevelUp : LcDataConnectionBase
	{
		Protocol.FacilitiesType m_type;
		int m_level;

		//	コンストラクタ
		public LcDataConnectionFacilitiesLevelUp(Protocol.FacilitiesType aType, int aLevel)
		{
			// Holds the protocol facility type already converted by FacilitiesLevelUp.
			ConnectionType = AcSequenceManager.EConnectionType.FacilitiesLevelUp;
			m_type = aType;
			m_level = aLevel;
		}

		public Protocol.FacilitiesType Type
		{
			get
			{
				return m_type;
			}
		}

		public int Level
		{
			get
			{
				return m_level;
			}
		}
	}

	//	コネクション処理（遷移、アイテム増減）
	class LcDataChangeUserSequenceStatus
	{
		//	コンストラクタ
		public LcDataChangeUserSequenceStatus()
		{
		}
		
		//	シーケンスID
		public int SequenceId
		{
			get; set;
		}
		//	フェーズID
		public int PhaseId
		{
			get; set;
		}
		//	トークイベントが挟まるかどうか
		public int DuringFlag
		{
			// Any nonzero value counts as a talk event for IsDuringTalkEvent and the batch
			// processor.
			get; set;
		}
		//	シーケンスクリア
		public bool IsClear
		{
			// True for records queued when a sequence finishes. The batch sends them to the server
			// but skips StartSequence.
			get; set;
		}
		//	サーバーへの通知
		public bool SendServer
		{
			// False for restored sequences, so the batch starts them locally without a server
			// request.
			get; set;
		}
	}
}
