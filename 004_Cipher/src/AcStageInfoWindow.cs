/*
 * Drives the stage entry window as a coroutine state machine. Open or OpenEvent stores the target
 * IDs, then starts either the event info panel or friend selection, and each Yes or No click moves
 * one step forward or back through event checks, friend choice and confirmation. The current step
 * lives in m_state, and the TO_ states mark transitions in progress during which clicks do
 * nothing. Starting a stage sends a check request whose reply arrives through a network callback
 * registered in Awake; on success the scene changes to the dungeon. Event entry swaps in event map
 * data and restores the saved map data when the player backs out.
 */
using System.Collections;
using System.Collections.Generic;
using Protocol;
using ProtoBuf;
using System;
using System.Linq;
using UnityEngine;

/// <summary>入場ウィンドウ.</summary>
public class AcStageInfoWindow : AcWindowBase<AcStageInfoWindow>
{
	/// <summary>状態.</summary>
	private enum STATE
	{
		/// <summary>初期状態.</summary>
		INIT,
		/// <summary>閉じ中.</summary>
		CLOSING,
		/// <summary>閉じた.</summary>
		CLOSE,
		/// <summary>
		/// Only EVENT_INFO, EVENT_NOTIFY, FRIEND_SELECT and CONFIRM are handled by the Yes and No
		/// click handlers, so a click in any TO_ state is ignored.
		/// </summary>
		TO_CLOSING,
		TO_EVENT_INFO,
		EVENT_INFO,
		TO_EVENT_NOTIFY,
		EVENT_NOTIFY,
		TO_FRIEND_SELECT,
		FRIEND_SELECT,
		TO_CONFIRM,
		CONFIRM,
		TO_START_STAGE,
	}

	/// <summary>
	/// The list item prefab is instantiated three times each time friend selection opens, and the
	/// items that are not filled are destroyed.
	/// </summary>
	[SerializeField]
	private AcStageInfoSupportPanel m_uiSupport;
	[SerializeField]
	private AcListMenu m_friendListMenu;
	[SerializeField]
	private AcStageInfoConfirmPanel m_uiConfirm;
	[SerializeField]
	private AcStageInfoEventInfoPanel m_uiEvent;
	[SerializeField]
	private GameObject m_prefabFriendListItem;
	[SerializeField]
	private UITweener m_ItemSelectTween;

	/// <summary>マップID.</summary>
	private uint m_mapId;
	/// <summary>ステージID.</summary>
	private uint m_stageId;
	/// <summary>遺跡ID.</summary>
	private uint m_dungeonId;
	/// <summary>フロア.</summary>
	private int m_floor;
	/// <summary>コスト.</summary>
	private int m_cost;
	/// <summary>イベントID.</summary>
	private uint m_eventId;
	/// <summary>
	/// OpenEvent saves the map data here before setting up the event map; it is written back to
	/// DataHolderNew when the player backs out of the event.
	/// </summary>
	private AcMapData m_preMapData = null;

	/// <summary>スタミナ係数チェック結果(ヘッダ).</summary>
	private AcReceiveHeader m_staminaCheckHeader;
	/// <summary>スタミナ係数チェック結果(データ).</summary>
	private S2C_CheckStartStage m_staminaCheckData;
	/// <summary>スタミナ係数チェックリクエストID.</summary>
	private uint m_staminaCheckRequestId;

	/// <summary>マルチ選択状態で選ばれた友達.</summary>
	private AcMapFriendListItem m_selectedFriendItem;

	/// <summary>戻るボタンの挙動.</summary>
	private EventDelegate m_dgBackButton;

	/// <summary>状態.</summary>
	private STATE m_state;

	/// <summary>
	/// The state becomes TO_START_STAGE when the stage start request begins and stays there through
	/// the scene change, unless a failed check sends the flow back.
	/// </summary>
	public bool IsDungeonStarting()
	{
		return (m_state == STATE.TO_START_STAGE);
	}

	#region UI制御

	/// <summary>
	/// 入場ウィンドウを開きます.
	/// </summary>
	/// <param name="aMapId">マップID.</param>
	/// <param name="aStageId">ステージID.</param>
	/// <param name="aDungeonId">遺跡ID.</param>
	/// <param name="aFloor">フロア.</param>
	/// <param name="aCost">コスト.</param>
	/// <param name="aEvent">イベントID.</param>
	public void Open(uint aMapId, uint aStageId, uint aDungeonId, int aFloor, int aCost, uint aEvent)
	{
		// The cost is stored before the early return, so a repeated Open for the same target still
		// updates the stamina cost used by later checks.
		m_cost = aCost;

		// 状態が変わっていないならば終了
		if(m_mapId == aMapId && m_stageId == aStageId && m_dungeonId == aDungeonId && m_floor == aFloor && m_eventId == aEvent)
		{
			// Nothing is restarted in this case, so the current step and its panels stay as they
			// are.
			return;
		}

		// The back-button callback is registered when opening from the hidden state; Close
		// unregisters it whenever the window is not hidden.
		if(m_sequence == ESequence.Hide)
		{
			Singleton<AcMapController>.Instance.Menu.RegistBackCallback(m_dgBackButton);
		}

		// Only a hidden or closed window is reactivated; an already open window just takes the new
		// target below.
		if(m_sequence == ESequence.Hide || m_sequence == ESequence.Close)
		{
			m_collider.enabled = true;
			m_contentsObject.SetActive(true);
			m_sequence = ESequence.Open;

			FinishedTween();
		}

		m_mapId = aMapId;
		m_stageId = aStageId;
		m_dungeonId = aDungeonId;
		m_floor = aFloor;
		m_eventId = aEvent;

		// An event ID routes through the event info panel first, while a normal stage goes
		// straight to friend selection.
		if(m_eventId != PrpgConstant.INVALID_ID)
		{
			StartCoroutine(StateOpenEventInfo());
		}
		else
		{
			StartCoroutine(StateOpenFriendSelect());
		}
	}

	/// <summary>
	/// Entry point for event dungeons. It resolves the event's time-table, dungeon and stage
	/// records, points AcMapDataProxy at that stage and opens at floor 1. If any record is missing,
	/// the error is logged and the window is left unchanged.
	/// </summary>
	public void OpenEvent(uint aEventId)
	{
		// イベント情報を取得
		AcMasterDataDungeonOriginalTimeTableRecord eventRecord = AcMasterDataDungeonOriginalTimeTable.GetRecord(aEventId);
		if(eventRecord == null)
		{
			// 異常値！
			LcLogger.Error("StageInfo : Event ID is invalid.[ " + aEventId + " ]");
			return;
		}

		// 遺跡情報を取得
		AcMasterDataDungeonOriginalRecord dungeonRecord = AcMasterDataDungeonOriginal.GetRecord(eventRecord.DungeonId);
		if(dungeonRecord == null)
		{
			// 異常値！
			LcLogger.Error("StageInfo : Dungeon ID is invalid.[ " + eventRecord.DungeonId + " ]");
			return;
		}

		// 遺跡IDからステージ情報を取得
		AcMasterDataStageRecord stageRecord = Singleton<AcMasterDataStage>.Instance.GetRecordByDungeonId(eventRecord.DungeonId);
		if(stageRecord == null)
		{
			// 異常値！
			LcLogger.Error("StageInfo : Stage is not found. Dungeon ID is invalid.[ " + eventRecord.DungeonId + " ]");
			return;
		}

		// 消費スタミナ取得
		uint[] useStaminaList = AcGameUtility.GetUseStaminaList(eventRecord.DungeonId, stageRecord.StepFloor);

		uint mapId = (stageRecord != null) ? stageRecord.MapId : 1u;
		uint idStage = (stageRecord != null) ? stageRecord.Id : eventRecord.DungeonId;
		uint idDungeon = (stageRecord != null) ? stageRecord.StepFloor : 1u;


		// 遺跡マップ情報を保存
		m_preMapData = DataHolderNew.Instance.MapData;

		// 遺跡マップで表示するための情報を設定
		AcMapDataProxy.MapId = (int)mapId;
		AcMapDataProxy.DungeonId = (int)eventRecord.DungeonId;
		AcMapDataProxy.StageId = (int)idStage;
		// 遺跡マップのみ更新が必要
		AcMapDataProxy.StepId = AcMapDataProxy.StepFloorCount = (int)idDungeon;
		// 遺跡マップに切り替えるのに必要
		AcMapDataProxy.Level = AcMapData.ELevel.STAGE;
		AcMapDataProxy.BestFloor = 1;

		AcMapDataProxy.EventId = (int)aEventId;

		// The cost is entry 0 of the list GetUseStaminaList returns for this dungeon and its
		// StepFloor.
		Open(mapId, idStage, eventRecord.DungeonId, 1, (int)useStaminaList[0], aEventId);
	}

	/// <summary>
	/// 入場ウィンドウを閉じます.
	/// </summary>
	public void Close()
	{
		if(m_sequence != ESequence.Hide)
		{
			Singleton<AcMapController>.Instance.Menu.UnregistBackCallback(m_dgBackButton);
		}

		// OnFinishedTween turns CLOSING into CLOSE, and IsActive reports CLOSE as inactive.
		m_state = STATE.CLOSING;
		if(m_sequence == ESequence.Show || m_sequence == ESequence.Open)
		{
			m_friendListMenu.WindowClose();
			m_uiEvent.WindowClose();
			m_sequence = ESequence.Close;
			StartCoroutine(StateWaitAnimationEnd());
		}

		// Zeroing the IDs lets the next Open with the same target get past its unchanged-target
		// check.
		m_mapId = 0;
		m_stageId = 0;
		m_dungeonId = 0;
	}

	/// <summary>
	/// Waits for both the friend list and the event panel to finish closing before FinishedTween
	/// completes the close.
	/// </summary>
	private IEnumerator StateWaitAnimationEnd()
	{
		while(m_friendListMenu.IsOpen() == true)
		{
			yield return null;
		}

		while(m_uiEvent.IsOpen())
		{
			yield return null;
		}

		FinishedTween();
	}

	/// <summary>
	/// Returns true in every state except CLOSE, including INIT and the whole CLOSING animation.
	/// </summary>
	public bool IsActive()
	{
		return (m_state == STATE.CLOSE) == false;
	}

	/// <summary>
	/// トゥイーン終了時に呼ばれます.
	/// </summary>
	protected override void OnFinishedTween()
	{
		// 閉じ終わったので無効化
		if(m_state == STATE.CLOSING)
		{
			m_state = STATE.CLOSE;
		}
	}
	#endregion // UI制御

	/// <summary>
	/// Waits for the dungeon reward master data, opens the event panel and waits for its open
	/// animation. Only then does it accept clicks in EVENT_INFO.
	/// </summary>
	private IEnumerator StateOpenEventInfo()
	{
		m_state = STATE.TO_EVENT_INFO;

		while(Singleton<AcMasterDataDungeonOriginalReward>.Instance.IsReady() == false)
		{
			yield return null;
		}

		m_uiEvent.WindowOpen(m_eventId, m_cost);
		while(m_uiEvent.IsOpenComplete() == false)
		{
			yield return null;
		}

		m_state = STATE.EVENT_INFO;
	}

	/// <summary>
	/// Closes the event panel. If the panel reports open-complete again during the wait, the flow
	/// stays in event info; otherwise the saved map data is restored and the window closes.
	/// </summary>
	private IEnumerator StateCloseEventInfo()
	{
		m_state = STATE.TO_CLOSING;
		m_uiEvent.WindowClose();
		while(m_uiEvent.IsOpen())
		{
			if(m_uiEvent.IsOpenComplete())
			{
				break;
			}

			yield return null;
		}

		if(!m_uiEvent.IsOpen())
		{
			// マップ情報を戻す
			DataHolderNew.Instance.MapData = m_preMapData;

			Close();
		}
		else
		{
			m_state = STATE.EVENT_INFO;
		}
	}

	/// <summary>
	/// Runs the event entry checks in order: warehouse overflow, stamina, optional confirm dialog,
	/// pass items, then resume floor. A failed check shows a message and returns to EVENT_INFO.
	/// Passing all of them sets EVENT_NOTIFY and calls OnClickButtonYes, which moves on to friend
	/// selection.
	/// </summary>
	private IEnumerator StateOpenEventNotify()
	{
		m_state = STATE.TO_EVENT_NOTIFY;

		var event_record = AcMasterDataDungeonOriginalTimeTable.GetRecord(m_eventId);

		// 倉庫に入るアイテム数
		if(AcMapDataProxy.ItemCountInWarehouse > AcMapDataProxy.WarehouseSize)
		{
			// Entry is refused while the warehouse holds more items than its size, and the dialog
			// only lets the player acknowledge this.
			string title = AcGameUtility.ConvertText("TX_MAP_WAREHOUSE_OVER_TITLE");
			string text = AcGameUtility.ConvertText("TX_MAP_WAREHOUSE_OVER_TEXT");

			bool isEnd = false;

			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text,
				(result)=>
				{
					isEnd = true;
				});
			while(isEnd == false)
			{
				yield return null;
			}

			m_state = STATE.EVENT_INFO;
			yield break;
		}


		// スタミナのチェック
		if(AcMapDataProxy.Stamina < m_cost)
		{
			yield return StartCoroutine(StateShortOfStamina(m_cost));

			// The purchase menu may have raised stamina, so it is compared again before giving up.
			if(AcMapDataProxy.Stamina < m_cost)
			{
				m_state = STATE.EVENT_INFO;
				yield break;
			}
		}

		
		// 確認ウィンドウがあるイベントである場合
		if(event_record != null && string.IsNullOrEmpty(event_record.ConfirmTitleKey) == false)
		{
			bool result = false;
			bool isEnd = false;

			string title = AcGameUtility.ConvertText(event_record.ConfirmTitleKey);
			string text = AcGameUtility.ConvertText(event_record.ConfirmTextKey);

			Singleton<AcYesNoWindow>.Instance.OpenYesNo(title, text,
				(aResult )=>
				{
					result = aResult;
					isEnd = true;
				});

			while(isEnd == false)
			{
				yield return null;
			}

			// Declining sets EVENT_NOTIFY first so that OnClickButtonNo takes the branch that
			// restores the saved map data and closes the window.
			if(result == false)
			{
				m_state = STATE.EVENT_NOTIFY;
				OnClickButtonNo();
				yield break;
			}
		}

		// 不思議のカギがある時
		if(event_record != null && event_record.PassItemId != PrpgConstant.INVALID_ID)
		{
			// バックパックにいくつ入っているか
			int item_count = DataHolderNew.Instance.ItemInventory.ItemOwnList.Count(x=>x.ItemId == event_record.PassItemId);

			// 倉庫にいくつ入っているか
			item_count += DataHolderNew.Instance.Warehouse.ItemWarehouseList.Count(x=>x.ItemId == event_record.PassItemId);

			// もし必要な数がない場合
			if(item_count < event_record.PassItemCount)
			{
				// Copies in the bag and in the warehouse both count. This branch is reached when
				// together they fall short, e.g. 1 in the bag plus 1 in the warehouse against a
				// PassItemCount of 3, and the message names the missing item.
				AcMasterDataItemRecord item_record = AcMasterDataItem.GetRecord(event_record.PassItemId);
				string title = AcGameUtility.ConvertText("TX_MAP_SHORT_OF_ITEM_TITLE");

				string text = AcGameUtility.ConvertText("TX_MAP_SHORT_OF_ITEM_TEXT", "item", AcGameUtility.ConvertText(item_record.NameKey));

				bool isEnd = false;

				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text,
				                                              (result)=>
				                                              {
					isEnd = true;
				});
				while(isEnd == false)
				{
					yield return null;
				}

				m_state = STATE.EVENT_INFO;
				yield break;
			}
		}

		// The start floor defaults to 1 and is raised below only if the player accepts the resume
		// offer.
		m_floor = 1;
		AcMapDataProxy.SetDungeonOptionStartFloor(1);
		// 途中から挑挑戦できるかどうかのチェック
		// 挑戦可能な階数を超えていた場合、
		// 「前回は〇階まで進んでいます。〇階のところから挑戦しますか」的な表示を出す

		if(event_record.FloorLimit > AcMapDataProxy.StepFloorCount)
		{
			// 通信インジケータON
			AcActivityIndicator.Begin();

			// best_floor stays 1 unless the stage record exists. In that case it becomes the
			// cleared floor from the stage score fetched for the record's map, which is polled
			// each frame while the activity indicator shows.
			int best_floor = 1;
			AcMasterDataStageRecord stage_record = Singleton<AcMasterDataStage>.Instance.GetRecordByDungeonId(event_record.DungeonId);
			if(stage_record != null)
			{
				// 現在階を賭してい
				AcMapDataProxy.RequestStageScore(stage_record.MapId);
				while(AcMapDataProxy.IsReadyStageScore(stage_record.MapId) == false)
				{
					yield return null;
				}

				Protocol.StarData star_data = AcMapDataProxy.GetStageScore(stage_record.Id);
				best_floor = AcGameUtility.GetClearedFloor(star_data);
			}

			// 通信インジケータOFF
			AcActivityIndicator.End();


			// もしも制限範囲より現在階が大きかったら
			if(best_floor >= event_record.FloorLimit)
			{
				// The best floor is capped one below the limit, so a resume floor is at most
				// FloorLimit.
				best_floor = Mathf.Min(best_floor, (int)event_record.FloorLimit - 1);
			}

			// 現在階数以下は行かなくても良い
			if(best_floor >= AcMapDataProxy.StepFloorCount)
			{
				// 4で割って(a / 4) * 4を掛けて4で足すことで
				// 5, 6, 7, 8だったら1
				// 9, 10, 11, 12だったら5
				// 13, 14, 15, 16だったら9
						
				// というふうにSTEPごとの切りのいいFloorを取ることが出来る
				int floor = (best_floor / AcMapDataProxy.StepFloorCount * AcMapDataProxy.StepFloorCount) + 1;
				// The resume floor rounds best_floor down to a multiple of StepFloorCount and adds
				// 1. With StepFloorCount 4, best_floor 6 gives 6 / 4 * 4 + 1 = 5 and best_floor 8
				// gives 9. With FloorLimit 20 and best_floor 25, the cap first gives 19 and then
				// the floor is 17.
				string title = AcGameUtility.ConvertText("TX_MAP_EVENT_CONTINUE_TITLE");

				string text = AcGameUtility.ConvertText("TX_MAP_EVENT_CONTINUE_TEXT", "floor", "B" + floor + "F");


				bool ret = false;
				bool isEnd = false;

				Singleton<AcYesNoWindow>.Instance.OpenYesNo(title, text,
				                                            (result)=>
				{
					ret = result;
					isEnd = true;
				});

				while(isEnd == false)
				{
					yield return null;
				}
						
				// リトライ！
				if(ret == true)
				{
					// Accepting stores the resume floor both locally, for the confirm panel and
					// the start request, and in the dungeon options; declining keeps floor 1.
					m_floor = floor;
					AcMapDataProxy.SetDungeonOptionStartFloor((uint)floor);
				}
			}
		}

		m_state = STATE.EVENT_NOTIFY;
		OnClickButtonYes();
	}

	/// <summary>
	/// Closes the event panel and makes sure the friend info request has finished, starting a new
	/// one if the last one had ended. It then shuffles the linked users and offers up to three
	/// whose info the list item accepts. With none, it goes straight to the confirm step.
	/// </summary>
	private IEnumerator StateOpenFriendSelect()
	{
		m_state = STATE.TO_FRIEND_SELECT;

		m_uiEvent.WindowClose();
		while(m_uiEvent.IsOpen())
		{
			yield return null;
		}

		AcMapFriendManager friend_manager = Singleton<AcMapController>.Instance.FriendManager;
		if(friend_manager.IsEndFriendInfoRequest())
		{
			friend_manager.StartRequestFriendInfo(false);
		}
		
		AcActivityIndicator.Begin();

		while(friend_manager.IsEndFriendInfoRequest() == false)
		{
			yield return null;
		}

		AcActivityIndicator.End();

		int valid_count = 0;
		m_selectedFriendItem = null;
		m_friendListMenu.ClearAllItemObject();
		// フレンドのインデックスリスト
		List<int> friend_index_list = new List<int>();
		int link_user_num = friend_manager.LinkUserList.Count;
		for(int i = 0; i < link_user_num; ++i)
		{
			friend_index_list.Add(i);
		}
		
		// Fisher–Yates shuffle of the indices, so the offered friends are a random pick from the
		// link list.
		System.Random rng = new System.Random();
		
		int n = friend_index_list.Count;
		while (n > 1)
		{
			n--;
			int k = rng.Next(n + 1);
			int tmp = friend_index_list[k];
			friend_index_list[k] = friend_index_list[n];
			friend_index_list[n] = tmp;
		}


		// Three list items are created up front. An item whose SetInfo fails is reused for the
		// next friend, and the items left unused are destroyed after the loop.
		AcMapFriendListItem[] items = new AcMapFriendListItem[3];

		for(int i = 0; i < items.Length; ++i)
		{
			GameObject goItem = Instantiate(m_prefabFriendListItem) as GameObject;
			items[i] = goItem.GetComponent<AcMapFriendListItem>();
		}

		for(int i = 0; i < link_user_num; ++i)
		{
			int index = friend_index_list[i];
			Protocol.LinkUserInfo info = friend_manager.LinkUserList[index];
			if(items[valid_count].SetInfo(info.user_simple_info, OnClickFriendSelect))
			{
				m_friendListMenu.AddItemObject(items[valid_count].gameObject);
				++valid_count;
			}

			if(valid_count >= items.Length)
			{
				break;
			}
		}

		for(int i = valid_count; i < items.Length; ++i)
		{
			Destroy(items[i].gameObject);
		}

		// フレンドがいる場合、フレンド選択を表示する
		if(valid_count > 0)
		{	
			// 下メニューのバックボタン表示　混ぜるな危険
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1010"));

			/// 選択ウィンドウを開く
			m_friendListMenu.WindowOpen();
			while(m_friendListMenu.IsOpenComplete() == false)
			{
				yield return null;
			}

			uint help_id = 80450u;
			// The help is shown only the first time; once it has been read, StateOpenHelp returns
			// at once.
			yield return StartCoroutine(StateOpenHelp(help_id));

			m_state = STATE.FRIEND_SELECT;
		}
		// いない場合、フレンド選択を表示しない
		else
		{
			// 確認ウィンドウのUI情報に選択情報を入れる
			StartCoroutine(StateOpenConfirm());
		}
	}

	/// <summary>
	/// Closes the friend list, then fills the confirm panel with the stage, the chosen friend (null
	/// when none), the current floor and the cost before opening it.
	/// </summary>
	private IEnumerator StateOpenConfirm()
	{
		m_state = STATE.TO_CONFIRM;

		// 下メニューのバックボタン表示　混ぜるな危険
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1020"));
		
		/// 選択ウィンドウを閉じる
		m_friendListMenu.WindowClose();
		while(m_friendListMenu.IsOpen() == true)
		{
			yield return null;
		}

		Protocol.UserSimpleInfo info = null;
		if(m_selectedFriendItem != null)
		{
			info = m_selectedFriendItem.UserInfo;
		}

		/// 確認ウィンドウのUI情報を更新
		m_uiConfirm.SetInfo((int)m_stageId, info, m_floor, m_cost);
		/// 確認ウィンドウを開く
		m_uiConfirm.Open();
		
		while(m_uiConfirm.IsOpenComplete == false)
		{
			yield return null;
		}

		m_state = STATE.CONFIRM;
	}

	/// <summary>
	/// スタミナを回復させます.
	/// </summary>
	private IEnumerator StateShortOfStamina(int aCost)
	{
		// Opens the stamina purchase menu and waits until it closes. Callers read the stamina
		// again themselves to see whether it is now enough.
		Singleton<AcPurchaseMenu>.Instance.StaminaPurchaseOpenTryDungeon();

		while(Singleton<AcPurchaseMenu>.Instance.IsActive())
		{
			yield return null;
		}
	}

	/// <summary>
	/// Final start step. It locks the confirm menu, rechecks stamina and that the event is still in
	/// progress, reserves pass items and sends the start check request. On success it applies
	/// costs, stores dungeon options and changes to the Dungeon scene; failures unlock the menu and
	/// fall back to CONFIRM or event info.
	/// </summary>
	private IEnumerator StateCheckStartStage()
	{
		m_state = STATE.TO_START_STAGE;
		
		AcActivityIndicator.Begin();
		m_uiConfirm.LockMenu();
		
		// スタミナチェック
		if(AcMapDataProxy.Stamina < m_cost)
		{
			// The indicator is turned off while the purchase menu is shown and turned back on only
			// if stamina now covers the cost.
			AcActivityIndicator.End();
			yield return StartCoroutine(StateShortOfStamina(m_cost));
			
			if(AcMapDataProxy.Stamina >= m_cost)
			{
				AcActivityIndicator.Begin();
			}
			else
			{
				m_state = STATE.CONFIRM;
				m_uiConfirm.UnlockMenu();
				yield break;
			}
		}

		// イベントインワールド中か判定
		var event_record = AcMasterDataDungeonOriginalTimeTable.GetRecord(m_eventId);
		// A null record means a normal stage and skips this check. An event that is no longer in
		// progress shows a message and sends the flow back to event info.
		if(event_record != null && AcGameUtility.IsInProgressEvent(event_record) == false)
		{
			AcActivityIndicator.End();

			// 失敗メッセージを出す
			string title = AcGameUtility.ConvertText("TX_MAP_EVENT_FAILED_TITLE");
			string text = AcGameUtility.ConvertText("TX_MAP_EVENT_FAILED_TEXT");

			bool isEnd = false;

			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text,
			                                              (result)=>
			{
				isEnd = true;
			});

			while(isEnd == false)
			{
				yield return null;
			}
			
			m_uiConfirm.UnlockMenu();

			StartCoroutine(StateCloseConfirmToOpenEventInfo());
			yield break;
		}

		// The pass item list is cleared before reserving, so each attempt starts from an empty
		// list.
		AcMapDataProxy.ClearEventPassItemList();

		if(event_record != null && event_record.PassItemId != PrpgConstant.INVALID_ID)
		{
			// Bag copies are taken first and the warehouse covers the rest. For example, with
			// PassItemCount 3 and two in the bag, two entries get in_bag_flg true and one from the
			// warehouse gets false.
			uint item_count = event_record.PassItemCount;
			foreach(var item_own in DataHolderNew.Instance.ItemInventory.ItemOwnList)
			{
				if(item_own.ItemId == event_record.PassItemId)
				{
					ItemInfo item_info = AcGameUtility.ConvertItemOwnToItemInfo(item_own);
					item_info.in_bag_flg = true;

					AcMapDataProxy.AddEventPassItem(item_info);

					--item_count;
					if(item_count <= 0)
					{
						break;
					}
				}
			}

			// バックパックにが足りなかったら倉庫で補っていく
			if(item_count > 0)
			{
				foreach(var item_own in DataHolderNew.Instance.Warehouse.ItemWarehouseList)
				{
					if(item_own.ItemId == event_record.PassItemId)
					{
						ItemInfo item_info = AcGameUtility.ConvertItemOwnToItemInfo(item_own);
						item_info.in_bag_flg = false;

						AcMapDataProxy.AddEventPassItem(item_info);

						--item_count;
						if(item_count <= 0)
						{
							break;
						}
					}
				}
			}
		}

		// ステージ挑戦開始要求
		long user_id = AcMapDataProxy.UserId;
		
		// NONE is sent only when neither the satiety option nor the auto play option is selected.
		List<StartOptionType> optionType	= new List<StartOptionType>();
		if(m_uiSupport.IsSelectedStomack)	optionType.Add(StartOptionType.START_OPTION_TYPE_SATIETY);
		if(m_uiSupport.IsSelectedAutoPlay)	optionType.Add(StartOptionType.START_OPTION_TYPE_AUTO);
		if(optionType.Count == 0)			optionType.Add(StartOptionType.START_OPTION_TYPE_NONE);
		
		// The collaboration list holds the chosen friend's user ID, or stays empty when no friend
		// was picked.
		List<long> collaboUsers	= new List<long>();
		if(m_selectedFriendItem != null)	collaboUsers.Add(m_selectedFriendItem.UserInfo.user_id);
		
		// スタミナ判定要求
		m_staminaCheckHeader = null;
		// The header was cleared before sending, so the wait below ends only when
		// OnCheckStartStageCallback stores the reply whose request ID matches the one returned
		// here.
		m_staminaCheckRequestId = AcNetworkManager.RequestNetworkCheckStartStage(	user_id,
		                                                                        (int)m_mapId,
		                                                                        (int)m_stageId,
		                                                                        (int)m_dungeonId,
		                                                                        m_uiSupport.SelectedSkipFloorType,
		                                                                        m_uiSupport.SelectedSkipLevelType,
		                                                                        optionType,
		                                                                        collaboUsers,
		                                                                        m_floor,
		                                                                        (int)m_eventId,
		                                                                        AcMapDataProxy.PassItemList,
                                                                                OnRequestErrorCallback);
		while(m_staminaCheckHeader == null)
		{
			yield return null;
		}

		// On failure the indicator stops and the result code picks the reaction. Every branch then
		// clears the stored reply and unlocks the menu.
		if(m_staminaCheckHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
		{
			AcActivityIndicator.End();


			switch(m_staminaCheckHeader.Header.result_code)
			{
			case ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD:
				{
					bool isEnd = false;
					Singleton<AcYesNoWindow>.Instance.OpenYesOnly("所持ゴールド不足", "丒が足りません",
					                                              (aResult) =>
					                                              {
						isEnd = true;
					});

					while(isEnd == false)
					{
						yield return null;
					}

					m_state = STATE.CONFIRM;
				}
				break;
			case ResultCode.RESULT_CODE_ERROR_SHORT_OF_STAMINA:
				// If a stamina purchase now covers the cost, a fresh StateCheckStartStage
				// coroutine retries the whole start.
				yield return StartCoroutine(StateShortOfStamina(m_cost));

				if(AcMapDataProxy.Stamina >= m_cost)
				{
					StartCoroutine(StateCheckStartStage());
				}
				else
				{
					m_state = STATE.CONFIRM;
				}

				break;
			default:
				LcLogger.Warning("CheckStartStage : Failed to start stage.[ " + m_staminaCheckHeader.Header.result_message + " ]");
				m_state = STATE.CONFIRM;
				break;
			}

			m_staminaCheckData		= null;
			m_staminaCheckHeader	= null;
			
			m_uiConfirm.UnlockMenu();
			yield break;
		}

		// 取得したスタミナ・ゴールド数などをDataHolderと反映して表示に反映させる
		AcMapDataProxy.UseStaminaAndGold(m_staminaCheckData, m_cost);

		m_staminaCheckData		= null;
		m_staminaCheckHeader	= null;
		
		yield return new WaitForSeconds(1);	// もうちょっとバトル開始画面でがんばれよ
		
		// The dungeon options take the chosen friend, the support panel's choices and the confirm
		// panel's recording and mic switches.
		Protocol.UserSimpleInfo helpMate = (m_selectedFriendItem != null) ? m_selectedFriendItem.UserInfo : null;
		AcMapDataProxy.SetDungeonOption(	helpMate
		                                ,	m_uiSupport.SelectedSkipLevel
		                                ,	m_uiSupport.IsSelectedStomack
		                                ,	m_uiSupport.IsSelectedAutoPlay
		                                ,	m_uiConfirm.IsRecON
		                                ,	m_uiConfirm.IsMicON
		                                );

		// Only normal stages record the current stage ID; event stages leave it unchanged.
		if(m_eventId == PrpgConstant.INVALID_ID)
		{
			AcMapDataProxy.UserCurrentStageId = (int)m_stageId;
		}
			
		AcActivityIndicator.End();
		
		// ダンジョン遷移
		SceneManager.Instance.ChangeSeceneWithCloseTransition("Dungeon");
	}

	/// <summary>
	/// 全アイテムを倉庫に持っていく
	/// </summary>
	private IEnumerator StateSendAllItemToWarehouse()
	{
		// The bag list is copied first because the loop after the deposit unequips exactly these
		// items. If the deposit fails, nothing is unequipped.
		List<AcItemOwn> item_list = new List<AcItemOwn>();
		foreach(var item_own in DataHolderNew.Instance.ItemInventory.ItemOwnList)
		{
			item_list.Add(item_own);
		}

		bool isEnd = false;
		ResultCode result = ResultCode.SUCCESS;

		DataHolderNew.Instance.Warehouse.DepositItemFromBag(item_list, true, (aResultCode, aItem)=>
		{
			result = aResultCode;
			isEnd = true;
		});

		while(isEnd == false)
		{
			yield return null;
		}

		if(result != ResultCode.SUCCESS)
		{
			yield break;
		}

		foreach(var item_own in item_list)
		{
			if(item_own.IsEquipped)
			{
				item_own.IsEquipped = false;
				Singleton<AcMapManager>.Instance.CallbackEquipItem(item_own);
			}
		}
	}

	/// <summary>
	/// Backs out of friend selection for an event. It sets the back button label, closes the list,
	/// clears the chosen friend and reopens the event panel.
	/// </summary>
	private IEnumerator StateCloseFriendSelect()
	{
		m_state = STATE.TO_EVENT_INFO;
		
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1030"));

		/// 選択ウィンドウを閉じる
		m_friendListMenu.WindowClose();
		while(m_friendListMenu.IsOpen() == true)
		{
			yield return null;
		}

		m_selectedFriendItem = null;


		m_uiEvent.WindowOpen();
		// Only one frame is waited for the panel's open animation before EVENT_INFO is set.
		if(!m_uiEvent.IsOpenComplete())
		{
			yield return null;
		}
		
		m_state = STATE.EVENT_INFO;
	}
	
	/// <summary>
	/// Backs out of confirmation. It returns to the friend list when the list has items; otherwise
	/// it goes back to the event panel for events, or closes the window for normal stages.
	/// </summary>
	private IEnumerator StateCloseConfirm()
	{
		m_state = STATE.TO_FRIEND_SELECT;

		/// 確認ウィンドウを閉じる
		m_uiConfirm.Close();
		while(m_uiConfirm.IsOpen == true)
		{
			yield return null;
		}

		// リストにフレンドがいない場合、閉じる
		if(m_friendListMenu.Count > 0)
		{
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1010"));

			m_selectedFriendItem = null;
			/// 選択ウィンドウを開く
			m_friendListMenu.WindowOpen();
			while(m_friendListMenu.IsOpenComplete() == false)
			{
				yield return null;
			}

			m_state = STATE.FRIEND_SELECT;
		}
		else
		{
			if(m_eventId != PrpgConstant.INVALID_ID)
			{
				m_uiEvent.WindowOpen();
				if(!m_uiEvent.IsOpenComplete())
				{
					yield return null;
				}

				m_state = STATE.EVENT_INFO;
			}
			else
			{
				Close();
			}
		}
	}

	/// <summary>
	/// Used when the event has ended before the start. It closes the confirm panel and shows event
	/// info again, or closes the window when there is no event.
	/// </summary>
	private IEnumerator StateCloseConfirmToOpenEventInfo()
	{
		m_state = STATE.TO_EVENT_INFO;

		/// 確認ウィンドウを閉じる
		m_uiConfirm.Close();
		while(m_uiConfirm.IsOpen == true)
		{
			yield return null;
		}

		if(m_eventId != PrpgConstant.INVALID_ID)
		{
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1030"));

			m_uiEvent.WindowOpen();
			if(!m_uiEvent.IsOpenComplete())
			{
				yield return null;
			}
			
			m_state = STATE.EVENT_INFO;
		}
		else
		{
			Close();
		}
	}

	/// <summary>
	/// Advances one step from the current stable state. In any TO_ state or CLOSE, the OK sound
	/// still plays but nothing else happens.
	/// </summary>
	public void OnClickButtonYes()
	{
		AcUISoundController.PlayOK();

		switch (m_state)
		{
		case STATE.EVENT_INFO:
			StartCoroutine(StateOpenEventNotify());
			break;
		case STATE.EVENT_NOTIFY:
			StartCoroutine(StateOpenFriendSelect());
			break;
		case STATE.FRIEND_SELECT:
			StartCoroutine(StateOpenConfirm());
			break;
		case STATE.CONFIRM:
			StartCoroutine(StateCheckStartStage());
			break;
		}
	}

	/// <summary>
	/// Choosing a friend bypasses the Yes button and goes straight to confirmation with that
	/// friend.
	/// </summary>
	private void OnClickFriendSelect(AcMapFriendListItem aItem)
	{
		m_selectedFriendItem = aItem;

		AcUISoundController.PlayOK();
		StartCoroutine(StateOpenConfirm());
	}

	/// <summary>
	/// Steps back from the current stable state. It is also the back-button handler wrapped in
	/// m_dgBackButton.
	/// </summary>
	public void OnClickButtonNo()
	{
		AcUISoundController.PlayCancel();

		switch (m_state)
		{
		case STATE.EVENT_INFO:
			StartCoroutine(StateCloseEventInfo());
			break;
			
		case STATE.EVENT_NOTIFY:
			// マップ情報を戻す
			DataHolderNew.Instance.MapData = m_preMapData;
			Close();
			break;
		case STATE.FRIEND_SELECT:
			// Normal stages open at friend selection, so backing out there closes the window;
			// events return to event info.
			if(m_eventId != PrpgConstant.INVALID_ID)
			{
				StartCoroutine(StateCloseFriendSelect());
			}
			else
			{
				Close();
			}
			break;
		case STATE.CONFIRM:
			StartCoroutine(StateCloseConfirm());
			break;
		}
	}

	/// <summary>
	/// ヘルプを表示します.
	/// </summary>
	private IEnumerator StateOpenHelp(uint aHelpId)
	{
		// Help is skipped for an invalid ID, when the help panel is unavailable, or when this help
		// was already read. Otherwise the coroutine waits until the panel closes.
		if(aHelpId == PrpgConstant.INVALID_ID)
		{
			yield break;
		}

		// 表示可能な状態
		if(AcHelpPanel.IsValid == false || AcHelpPanel.Instance.IsReadHelp(aHelpId) == true)
		{
			yield break;
		}

		AcHelpPanel.Instance.OpenHelp(aHelpId);

		while(AcHelpPanel.Instance.IsOpen == true)
		{
			yield return null;
		}
	}

	private ENetworkReceiveCallbackResult OnCheckStartStageCallback(AcReceiveHeader aHeader, S2C_CheckStartStage aData)
	{
		// Replies to other requests are ignored, so only the reply to the current start check ends
		// the wait in StateCheckStartStage.
		if(m_staminaCheckRequestId == aHeader.RequestId)
		{
			m_staminaCheckHeader = aHeader;
			m_staminaCheckData = aData;
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private void OnRequestErrorCallback(PrpgMessageID aMessageId, IExtensible aBody)
	{
	}

	#region SystemMethods
	protected override void Awake()
	{
		base.Awake();
		// The callback stays registered for the object's lifetime and is removed in OnDestroy.
		AcNetworkManager.RegistNetworkCallbackCheckStartStage(OnCheckStartStageCallback);

		// A single delegate instance is kept so that Open and Close register and unregister the
		// same object.
		m_dgBackButton = new EventDelegate(OnClickButtonNo);
	}

	/// <summary>
	/// The state is INIT for the first frame and then CLOSE, so IsActive reports true until one
	/// frame has passed.
	/// </summary>
	private IEnumerator Start()
	{
		m_state = STATE.INIT;
		yield return null;
		
		m_state = STATE.CLOSE;
	}

	private void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackCheckStartStage(OnCheckStartStageCallback);
	}

	private void Update()
	{
	}
	#endregion
}
