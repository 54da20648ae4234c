/*
 * Builds the content of a three-tab event ranking list: the rows around the player, the world top
 * rows and the friend rows, inside one multi-list menu. SetInfo restarts StateRankingView, which
 * clears the old rows, decides whether the event is still running, and then awaits
 * CreateMyRankingView, CreateWorldRankingView and CreateFriendRankingView one after another. Each
 * of these sets m_getEventRankingListHeader to null, sends a request and polls each frame until
 * OnGetEventRankingList stores the reply. The reply fields are shared, so only one request may be
 * pending at a time. Tab looks are applied from Update once, and clicks after that go through
 * OnClickTab.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// @file AcStageInfoEventRankingPanel.cs
/// @brief ステージ情報イベントパネル：ランキングパネル

#region AcStageInfoEventRankingPanel

/// @class AcStageInfoEventRankingPanel
/// @brief ステージ情報のランキングパネル
///
/// AcStageInfoEventPanelを構成するクラス。
public class AcStageInfoEventRankingPanel : MonoBehaviour
{
	//------------------------------------------------
	// Prefab/Public
	//------------------------------------------------
	#region Prefab/Public
	[SerializeField]
	private UIButton[] m_buttonTabs;							///< タブボタン
	/// <summary>
	/// Indexed in parallel with m_buttonTabs by TAB_INDEX, so every index passed to OnClickTab
	/// needs an entry in both arrays.
	/// </summary>
	[SerializeField]
	private UISprite[] m_spriteTabsBg;							///< タブ背景
	[SerializeField]
	private AcMultiListMenu m_listMenu;							///< マルチリストメニュー
	[SerializeField]
	private GameObject m_prefabRankingItem; 					///< ランキングアイテムパーツのプレハブ
	[SerializeField]
	private GameObject m_prefabRankingRewardSeparate; 			///< 報酬が変わるランキングアイテムのプレハブ
	[SerializeField]
	private GameObject m_prefabRankingSeparate;					///< 標準ランキングアイテムの区切り線のプレハブ
	[SerializeField]
	private UILabel m_labelNoEntry;								///< プレイヤー参加状況表示ラベル
	[SerializeField]
	private UILabel m_labelEmptyWorld;							///< 世界ランキング空表示ラベル
	[SerializeField]
	private UILabel m_labelEmptyFriend;							///< フレンドランキング空表示ラベル
	/// <summary>
	/// Set by StateRankingView to a running or a final-result text.
	/// </summary>
	[SerializeField]
	private UILabel m_labelNotice;
	#endregion //Prefab/Public

	//------------------------------------------------
	// Private
	//------------------------------------------------
	#region Private
	private int m_selectedIndex = 0;							///< タブの初期選択位置
	/// <summary>
	/// Stays false until the first Update; while it is false, OnClickTab only records the index and
	/// switches the panel, with no sound and no tab look change.
	/// </summary>
	private bool m_isInitialized;								///< 作成したタブに処理を走らせたか
	private bool m_isFriendRankingOnly;							///< フレンドランキングのみかどうか
	/// <summary>
	/// True while StateRankingView is building; Open and Close use it to pair AcActivityIndicator
	/// Begin and End with the panel's visibility.
	/// </summary>
	private bool m_isRankingCreating;							///< ランキング作成中かどうか
	/// <summary>
	/// Cleared to null before each request and set by OnGetEventRankingList, so the builder
	/// coroutines use it as the reply-arrived flag.
	/// </summary>
	private AcReceiveHeader m_getEventRankingListHeader;		///< イベントランキングを受け取った際のヘッダ
	/// <summary>
	/// Written by the same callback together with the header and read right after the header
	/// becomes non-null.
	/// </summary>
	private Protocol.S2C_GetEventRankingList m_getEventRankingListData; ///< 受信したランキングデータ
	/// <summary>
	/// CreateItem compares every row in every tab against this rank to pick the highlight color.
	/// </summary>
	private Protocol.RankingInfo m_myRank;						///< 個人のランキング情報

	/// <summary>
	/// タブインデックス
	/// </summary>
	private enum TAB_INDEX
	{
		/// <summary>
		/// Each value is used as an index into m_buttonTabs and m_spriteTabsBg and as a panel
		/// number for m_listMenu.ChangePanel and AddItemObject.
		/// </summary>
		MY_RANK = 0,											///< 自ランキングインデックス
		WORLD_RANK,												///< 世界ランキングインデックス
		FRIEND_RANK,											///< 友達ランキングインデックス
	}

	/// <summary>
	/// タブのクリックコールバック
	/// </summary>
	public class tabclic_callback
	{
		/// <summary>
		/// Set in Awake to the button's position in m_buttonTabs.
		/// </summary>
		public int index;										///< タブ位置
		public System.Action<int> onClick;						///< 呼び出し先

		/// <summary>
		/// クリック時にタブ位置を渡して呼び出す
		/// </summary>
		public void OnClick()
		{
			// Awake sets onClick to OnClickTab, so each button reports its own position.
			onClick(index);
		}
	}
	#endregion //Private

	#region Public Function
	/// <summary>
	/// ランキングパネルオープン
	/// </summary>
	public void Open()
	{
		// A friend-only event has its first two tabs hidden, so the friend tab is selected
		// instead.
		if (m_isFriendRankingOnly)
		{
			OnClickTab((int)TAB_INDEX.FRIEND_RANK);
		}
		else
		{
			OnClickTab((int)TAB_INDEX.MY_RANK);
		}

		m_listMenu.WindowOpen();
		// If a build is still running, the busy indicator starts here, and StateRankingView ends
		// it if the panel is still open when the build finishes.
		if (m_isRankingCreating)
		{
			AcActivityIndicator.Begin();
		}
	}

	/// <summary>
	/// ランキングパネルクローズ
	/// </summary>
	public void Close()
	{
		m_listMenu.WindowClose();
		// Ends the indicator that Open began during a build, keeping Begin and End paired.
		if (m_isRankingCreating)
		{
			AcActivityIndicator.End();
		}
	}

	/// <summary>
	/// 開いているか
	/// </summary>
	/// <returns>開いているならtrue</returns>
	public bool IsOpen()
	{
		return m_listMenu.IsOpen();
	}

	/// <summary>
	/// 開ききっているか
	/// </summary>
	/// <returns>開ききっていればtrue</returns>
	public bool IsOpenComplete()
	{
		return m_listMenu.IsOpenComplete();
	}

	/// <summary>
	/// パネルのdepth設定
	/// </summary>
	/// <param name="aDepth">dpeth値</param>
	public void SetPanelDepth(int aDepth)
	{
		m_listMenu.SetPanelDepth(aDepth);
	}
	#endregion //Public Function

	#region Public Fucntion / Internal Call
	/// <summary>
	/// ランキング情報をセット
	/// </summary>
	/// <param name="aEventRecord">表示するランキング情報に紐づくイベント情報</param>
	/// <param name="aOwnRanking">プレイヤーのランキングデータ</param>
	public void SetInfo(AcMasterDataDungeonOriginalTimeTableRecord aEventRecord, Protocol.RankingInfo aOwnRanking)
	{
		// Stops the previous build and its pending waits, so only one coroutine writes the shared
		// reply fields and adds rows.
		StopAllCoroutines();
		StartCoroutine(StateRankingView(aEventRecord, aOwnRanking));
	}

	/// <summary>
	/// タブのクリックイベント
	/// </summary>
	/// <param name="aIndex">クリックされたタブ位置</param>
	public void OnClickTab( int aIndex)
	{
		// タブが生成されていないときは、選択位置を確保して抜ける(Awake用の処理)
		if (!m_isInitialized)
		{
			m_selectedIndex = aIndex;
			m_listMenu.ChangePanel(m_selectedIndex);
			return;
		}

		AcUISoundController.PlayClick();
		// The old tab's default look is restored before m_selectedIndex is overwritten.
		SetDeactiveTab(m_selectedIndex);
		m_selectedIndex = aIndex;
		SetActiveTab(aIndex);
		m_listMenu.ChangePanel(m_selectedIndex);
	}

	/// <summary>
	/// 選択状態のタブ外観に設定
	/// </summary>
	/// <param name="aIndex">選択状態にするタブ位置</param>
	private void SetActiveTab(int aIndex)
	{
		UIButton buttonSelected = null;
		UISprite spriteSelected = null;
		buttonSelected = m_buttonTabs[aIndex];
		spriteSelected = m_spriteTabsBg[aIndex];

		// The disabled button can't be clicked again; its background takes the disabled color and
		// depth 2, which is above the unselected tabs at depth 0.
		buttonSelected.enabled = false;
		spriteSelected.color = buttonSelected.disabledColor;
		spriteSelected.depth = 2;
	}

	/// <summary>
	/// デフォルトの外観に設定
	/// </summary>
	/// <param name="aIndex">デフォルトに戻すタブ位置</param>
	private void SetDeactiveTab(int aIndex)
	{
		UIButton buttonDeactive = null;
		UISprite spriteDeactive = null;
		buttonDeactive = m_buttonTabs[aIndex];
		spriteDeactive = m_spriteTabsBg[aIndex];

		// Undoes SetActiveTab for the tab that is being left.
		buttonDeactive.enabled = true;
		spriteDeactive.color = buttonDeactive.defaultColor;
		spriteDeactive.depth = 0;
	}

	/// <summary>
	/// A null record only ends a pending indicator and clears the building flag; any other record
	/// rebuilds every tab from scratch.
	/// </summary>
	private IEnumerator StateRankingView(AcMasterDataDungeonOriginalTimeTableRecord aEventRecord, Protocol.RankingInfo aOwnRanking)
	{
		if (aEventRecord == null)
		{
			// The indicator is running only if the panel was opened during a build.
			if (m_isRankingCreating && IsOpen())
			{
				AcActivityIndicator.End();
			}
			m_isRankingCreating = false;
			yield break;
		}

		m_isRankingCreating = true;
		// Rows from all three tabs are removed before new ones are added.
		m_listMenu.ClearAllItemObject();

		m_myRank = aOwnRanking;

		DateTime period_date;
		// The ranking counts as running until EndDate plus ExtensionTime plus 5 minutes, so
		// ExtensionTime 10 moves the cutoff 15 minutes past EndDate. If EndDate fails to parse,
		// TryParse leaves DateTime.MinValue and the event reads as finished.
		DateTime.TryParse(aEventRecord.EndDate, out period_date);
		period_date = period_date.AddMinutes(aEventRecord.ExtensionTime + 5);
		bool is_running = AcMapDataProxy.ServerTime < period_date;

		if (is_running)
		{
			m_labelNotice.text = AcGameUtility.ConvertText("TX_MAP_EVENT_RANKING_RUN");
		}
		else
		{
			m_labelNotice.text = AcGameUtility.ConvertText("TX_MAP_EVENT_RANKING_RESULT");
		}

		// Ranking events show all three tabs; for other events the own-rank and world tabs are
		// hidden, and Open selects the friend tab.
		if (aEventRecord.IsRankingEvent)
		{
			m_isFriendRankingOnly = false;
			m_buttonTabs[(int)TAB_INDEX.MY_RANK].gameObject.SetActive(true);
			m_buttonTabs[(int)TAB_INDEX.WORLD_RANK].gameObject.SetActive(true);
			// Each view is awaited in turn because all of them share the single reply slot.
			yield return StartCoroutine(CreateMyRankingView(aEventRecord, aOwnRanking, is_running));

			yield return StartCoroutine(CreateWorldRankingView(aEventRecord));
		}
		else
		{
			m_isFriendRankingOnly = true;
			m_buttonTabs[(int)TAB_INDEX.MY_RANK].gameObject.SetActive(false);
			m_buttonTabs[(int)TAB_INDEX.WORLD_RANK].gameObject.SetActive(false);
		}

		yield return StartCoroutine(CreateFriendRankingView(aEventRecord, is_running));

		// Matches the Begin done in Open while this build was running.
		if (IsOpen())
		{
			AcActivityIndicator.End();
		}

		// The new rows are laid out at once only if the menu is already fully open.
		if (m_listMenu.IsOpenComplete())
		{
			m_listMenu.Reposition();
		}

		m_isRankingCreating = false;
	}

	private IEnumerator CreateMyRankingView(AcMasterDataDungeonOriginalTimeTableRecord aEventRecord, Protocol.RankingInfo aOwnRanking, bool aIsRunning)
	{
		// Rank 0 means the player has no entry: only the no-entry label is shown, worded by
		// whether the event is running, and no rows are fetched.
		if (aOwnRanking.rank == 0)
		{
			m_labelNoEntry.gameObject.SetActive(true);
			if (aIsRunning)
			{
				m_labelNoEntry.text = AcGameUtility.ConvertText("TX_MAP_EVENT_NOENTRY");
			}
			else
			{
				m_labelNoEntry.text = AcGameUtility.ConvertText("TX_MAP_EVENT_RANKING_NOENTRY");
			}
			yield break;
		}
		m_labelNoEntry.gameObject.SetActive(false);

		// max_count is the total number of rows, upper_count the rows taken from range_top, and
		// arround_count the rows just above the player. Any request whose limit is below max_count
		// is followed by a second one.
		int max_count = 8;
		int upper_count = 2;
		int arround_count = 2;
		int range_top = 0;
		List<Protocol.RankingInfo> rank_list = new List<Protocol.RankingInfo>();
		int offset = 0;
		int limit = max_count;
		// isRankingSeparate is cleared when the two fetched slices are not contiguous;
		// isRankRangeRoundStep marks a range_top that came from a stepped band.
		bool isRankingSeparate = true;
		bool isRankRangeRoundStep = false;

		AcMasterDataDungeonOriginalRewardRecord reward_record = AcMasterDataDungeonOriginalReward.GetRecord(aEventRecord.RewardRankId);
		// With no reward record there are no bands: the player is shown with up to 4 rows above
		// and 10 rows in all.
		if (reward_record == null)
		{
			max_count = 10;
			upper_count = 0;
			arround_count = 4;
			range_top = 0;
			offset = Mathf.Max(0, aOwnRanking.rank - arround_count - 1);
			arround_count = aOwnRanking.rank - offset - 1;
			// A limit of 0 with an empty list makes the check below send one request of max_count
			// rows from offset. For example, rank 20 gives offset 15 and arround_count 4; rank 3
			// gives offset 0 and arround_count 2.
			limit = 0;
			isRankingSeparate = false;
		}
		else
		{
			// range_next starts at the first band and follows the last band passed below the rank;
			// the early breaks rely on RangeList being in ascending rank order.
			AcMasterDataDungeonOriginalRewardRecordRange range_next = reward_record.RangeList[0];
			AcMasterDataDungeonOriginalRewardRecordRange range = null;

			int range_num = reward_record.RangeList.Count;
			for (int i = 0; i < range_num; i++)
			{
				AcMasterDataDungeonOriginalRewardRecordRange value = reward_record.RangeList[i];
				// The first pass looks only at fixed bands (RoundStep 0).
				if (value.RoundStep != 0)
				{
					continue;
				}

				if ((value.ScoreStart <= aOwnRanking.rank) && (aOwnRanking.rank <= value.ScoreEnd))
				{
					range = value;
					break;
				}

				if (aOwnRanking.rank < value.ScoreStart)
				{
					break;
				}

				range_next = value;
			}

			if (range == null)
			{
				// The second pass, over stepped bands, runs only if no fixed band holds the rank;
				// here range_next moves only to a band that ends later.
				for (int i = 0; i < range_num; i++)
				{
					AcMasterDataDungeonOriginalRewardRecordRange value = reward_record.RangeList[i];
					if (value.RoundStep == 0)
					{
						continue;
					}

					if ((value.ScoreStart <= aOwnRanking.rank) && (aOwnRanking.rank <= value.ScoreEnd))
					{
						range = value;
						break;
					}

					if (aOwnRanking.rank < value.ScoreStart)
					{
						break;
					}

					if (range_next.ScoreEnd < value.ScoreEnd)
					{
						range_next = value;
					}
				}
			}

			if (range == null)
			{
				// The rank comes before the band tracked in range_next, so the block starts 4 rows
				// above the player; rank 7 gives 3 and rank 2 gives 0.
				if (aOwnRanking.rank < range_next.ScoreStart)
				{
					range_top = Mathf.Max(0, aOwnRanking.rank - arround_count - upper_count);
				}
				else
				{
					if (range_next.RoundStep == 0)
					{
						// The rank is past every band scanned, so the block starts at the end of
						// the last band passed.
						range_top = range_next.ScoreEnd;
					}
					else
					{
						// For a stepped band, the block starts at its last step: ScoreStart 101,
						// ScoreEnd 500, RoundStep 50 give (399 / 50) * 50 = 350, so range_top is
						// 451.
						int relative_rank = range_next.ScoreEnd - range_next.ScoreStart;
						relative_rank = (relative_rank / range_next.RoundStep) * range_next.RoundStep;
						range_top = relative_rank + range_next.ScoreStart;
						isRankRangeRoundStep = true;
					}
				}
			}
			else if (range == range_next)
			{
				// range equals range_next only when the matched band is RangeList[0]; then the
				// block starts at that band's first rank.
				range_top = range.ScoreStart;
			}
			else
			{
				if (range.RoundStep == 0)
				{
					// Fixed band: the block starts at the end of the band passed before it.
					range_top = range_next.ScoreEnd;
				}
				else
				{
					// Stepped band: the block starts at the step holding the player. ScoreStart
					// 101, RoundStep 50 and rank 237 give (136 / 50) * 50 = 100, so range_top is
					// 201.
					int relative_rank = aOwnRanking.rank - range.ScoreStart;
					relative_rank = (relative_rank / range.RoundStep) * range.RoundStep;
					range_top = relative_rank + range.ScoreStart;
					isRankRangeRoundStep = true;
				}
			}

			// offset is one less than range_top, and a range_top of 0 stays 0.
			offset = Mathf.Max(0, range_top - 1);
			limit = max_count;
			// Within 2 ranks of range_top, one request of 8 rows is sent. Otherwise only 2 rows
			// are fetched here and the rest around the player below.
			if (aOwnRanking.rank - range_top < upper_count)	// 規定ランキング以下なら前半を多くして表示
			{
				limit = max_count;
			}
			else
			{
				limit = upper_count;
			}

			m_getEventRankingListHeader = null;
			AcNetworkManager.RequestNetworkGetEventRankingList((int)aEventRecord.Id, true, offset, limit);

			// Waits for OnGetEventRankingList; a failed result adds no rows.
			while (m_getEventRankingListHeader == null)
			{
				yield return null;
			}

			if (m_getEventRankingListHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
			{
				rank_list.AddRange(m_getEventRankingListData.ranking_info_list);
			}
		}

		// A second request is sent only after a short first slice (limit below max_count) came
		// back full.
		if (rank_list.Count == limit && limit < max_count)
		{
			m_getEventRankingListHeader = null;
			// If the first slice already reaches the rows above the player, fetching continues
			// right after it; otherwise it jumps to arround_count rows above the player and marks
			// the gap. With range_top 201 and rank 237, 200 + 2 is below 234, so offset becomes
			// 234 and 6 rows are requested.
			if (offset + limit >= aOwnRanking.rank - arround_count - 1)
			{
				offset = offset + limit;
			}
			else
			{
				offset = aOwnRanking.rank - arround_count - 1;
				isRankingSeparate = false;
			}

			limit = max_count - limit;
			AcNetworkManager.RequestNetworkGetEventRankingList((int)aEventRecord.Id, true, offset, limit);

			while (m_getEventRankingListHeader == null)
			{
				yield return null;
			}

			if (m_getEventRankingListHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
			{
				rank_list.AddRange(m_getEventRankingListData.ranking_info_list);
			}
		}

		// y runs downward from 0; only this tab positions its rows here.
		float y = 0f;
		foreach (Protocol.RankingInfo rank in rank_list)
		{
			AcStageInfoEventRankingItem item = CreateItem(rank, (int)aEventRecord.RankingType, TAB_INDEX.MY_RANK);
			if (item != null)
			{
				y = SetMyRankItemPos(item.transform, y);
			}

			// After the row at range_top comes a reward separator labelled with range_top, except
			// when range_top is 1.
			if (rank.rank == range_top && range_top != 1)
			{
				AcStageInfoEventRankingRewardSeparate separate = CreateRewardSeparate(range_top, TAB_INDEX.MY_RANK);
				if (separate != null)
				{
					if (isRankRangeRoundStep)
					{
						separate.SetRoundNumberInfo(range_top);
					}
					else
					{
						separate.SetInfo(range_top);
					}
					y = SetMyRankItemPos(separate.transform, y);
				}
			}
			else if (!isRankingSeparate && rank.rank == range_top + upper_count - 1 && aOwnRanking.rank - range_top >= upper_count)
			{
				// When the slices are not contiguous, a plain separator follows the last top-slice
				// row, which is rank 202 in the example above.
				GameObject separate = CreateRankingSeparate(TAB_INDEX.MY_RANK);
				if (separate != null)
				{
					y = SetMyRankItemPos(separate.transform, y);
				}
			}
		}
	}

	/// <summary>
	/// Fetches up to 20 world rows into the world tab.
	/// </summary>
	private IEnumerator CreateWorldRankingView(AcMasterDataDungeonOriginalTimeTableRecord aEventRecord)
	{
		m_labelEmptyWorld.gameObject.SetActive(false);

		m_getEventRankingListHeader = null;
		AcNetworkManager.RequestNetworkGetEventRankingList((int)aEventRecord.Id, true, 0, 20);

		while (m_getEventRankingListHeader == null)
		{
			yield return null;
		}
		// The empty label stays shown when the reply fails or holds no rows.
		m_labelEmptyWorld.gameObject.SetActive(true);

		if (m_getEventRankingListHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			if (m_getEventRankingListData.ranking_info_list.Count > 0)
			{
				m_labelEmptyWorld.gameObject.SetActive(false);			
			}

			foreach (Protocol.RankingInfo rank in m_getEventRankingListData.ranking_info_list)
			{
				AcStageInfoEventRankingItem item = CreateItem(rank, (int)aEventRecord.RankingType, TAB_INDEX.WORLD_RANK);
			}
		}
	}

	/// <summary>
	/// Same flow as the world view but passes false and fills the friend tab; the empty text
	/// depends on whether the event is running.
	/// </summary>
	private IEnumerator CreateFriendRankingView(AcMasterDataDungeonOriginalTimeTableRecord aEventRecord, bool aIsRunning)
	{
		m_labelEmptyFriend.gameObject.SetActive(false);

		m_getEventRankingListHeader = null;
		AcNetworkManager.RequestNetworkGetEventRankingList((int)aEventRecord.Id, false, 0, 20);

		while (m_getEventRankingListHeader == null)
		{
			yield return null;
		}
		m_labelEmptyFriend.gameObject.SetActive(true);
		if (aIsRunning)
		{
			m_labelEmptyFriend.text = AcGameUtility.ConvertText("TX_MAP_EVENT_NOENTRY");
		}
		else
		{
			m_labelEmptyFriend.text = AcGameUtility.ConvertText("TX_MAP_EVENT_RANKING_NOENTRY");
		}

		if (m_getEventRankingListHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			if (m_getEventRankingListData.ranking_info_list.Count > 0)
			{
				m_labelEmptyFriend.gameObject.SetActive(false);		
			}

			foreach (Protocol.RankingInfo rank in m_getEventRankingListData.ranking_info_list)
			{
				AcStageInfoEventRankingItem item = CreateItem(rank, (int)aEventRecord.RankingType, TAB_INDEX.FRIEND_RANK);
			}
		}
	}

	/// <summary>
	/// Rows are matched to the player on rank alone. If the prefab lacks the row component, the
	/// copy is destroyed and null is returned.
	/// </summary>
	private AcStageInfoEventRankingItem CreateItem(Protocol.RankingInfo aInfo, int aRankType, TAB_INDEX aTabIndex)
	{
		GameObject item_object = Instantiate(m_prefabRankingItem) as GameObject;
		if (item_object == null)
		{
			LcLogger.Error("EventRanking : CreateItem is failed.");
			return null;
		}

		AcStageInfoEventRankingItem item = item_object.GetComponent<AcStageInfoEventRankingItem>();
		if (item == null)
		{
			Destroy(item_object);
			return null;
		}

		m_listMenu.AddItemObject(item_object, (int)aTabIndex);

		item.SetInfo(aInfo, aRankType);
		if (m_myRank.rank == aInfo.rank)
		{
			item.SetSelectedColor();
		}
		else
		{
			item.SetNonSelectedColor();
		}

		return item;
	}

	/// <summary>
	/// Same pattern as CreateItem for the reward separator; the caller sets its text.
	/// </summary>
	private AcStageInfoEventRankingRewardSeparate CreateRewardSeparate(int aSeparateRank, TAB_INDEX aTabIndex)
	{
		GameObject item_object = Instantiate(m_prefabRankingRewardSeparate) as GameObject;
		if (item_object == null)
		{
			LcLogger.Error("EventRanking : CreateItem is failed.");
			return null;
		}

		AcStageInfoEventRankingRewardSeparate item = item_object.GetComponent<AcStageInfoEventRankingRewardSeparate>();
		if (item == null)
		{
			Destroy(item_object);
			return null;
		}

		m_listMenu.AddItemObject(item_object, (int)aTabIndex);

		return item;
	}

	/// <summary>
	/// The plain separator needs no component, so the bare GameObject is returned.
	/// </summary>
	private GameObject CreateRankingSeparate(TAB_INDEX aTabIndex)
	{
		GameObject item_object = Instantiate(m_prefabRankingSeparate) as GameObject;
		if (item_object == null)
		{
			LcLogger.Error("EventRanking : CreateItem is failed.");
			return null;
		}

		m_listMenu.AddItemObject(item_object, (int)aTabIndex);
		
		return item_object;
	}

	/// <summary>
	/// Stacks objects downward by BoxCollider height and returns the new bottom edge. With two rows
	/// 100 high, the first sits at 0 and y becomes -50; the second sits at -100 and y becomes -150.
	/// An object without a collider sits at y and takes no space.
	/// </summary>
	private float SetMyRankItemPos(Transform trans, float y)
	{
	
		BoxCollider box = trans.gameObject.GetComponent<BoxCollider>();
		if (y != 0.0f && box != null)
		{
			y -= box.size.y / 2;
		}
		trans.localPosition = new Vector3(0.0f, y, 0.0f);
		if (box != null)
		{
			y -= box.size.y / 2;
		}

		return y;
	}
	#endregion //Public Fucntion / Internal Call

	#region MonoBehaviour Functions
	/// <summary>
	/// 初期化
	/// </summary>
	void Awake()
	{
		// The reply handler stays registered for the panel's lifetime and is removed in OnDestroy.
		AcNetworkManager.RegistNetworkCallbackGetEventRankingList(OnGetEventRankingList);
		m_listMenu.EventReceiver = gameObject;

		// タブのentityを登録
		int count = 0;
		// Each button gets its own callback object holding its array index.
		foreach (UIButton button in m_buttonTabs)
		{
			tabclic_callback callback = new tabclic_callback();
			callback.index = count;
			callback.onClick = OnClickTab;
			button.onClick.Add(new EventDelegate(callback.OnClick));
			count++;
		}

		// All backgrounds start at the unselected depth, and Update raises the selected one.
		foreach (UISprite sprite in m_spriteTabsBg)
		{
			sprite.depth = 0;
		}	
	}

	/// <summary>
	/// 毎更新処理
	/// </summary>
	void Update()
	{
		// タブは一度このメソッド内からじゃないと呼ばれないので、Updateの中で初セットする
		if (!m_isInitialized)
		{
			// Applies the selected look once to the index that OnClickTab recorded earlier, for
			// example the friend tab chosen by an early Open.
			SetActiveTab(m_selectedIndex);
			m_isInitialized = true;
		}
	}

	/// <summary>
	/// 終了処理
	/// </summary>
	void OnDestroy()
	{
		// Pairs with the registration in Awake.
		AcNetworkManager.UnregistNetworkCallbackGetEventRankingList(OnGetEventRankingList);
	}
	#endregion //MonoBehaviour Functions

	#region Protocol Request
	/// <summary>
	/// イベントランキングリスト通信成功の時に行う処理
	/// </summary>
	private ENetworkReceiveCallbackResult OnGetEventRankingList(AcReceiveHeader aHeader, Protocol.S2C_GetEventRankingList aData)
	{
		// 危険な文字列を除外しておく
		if (aHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			// On success, each user name is passed to ReplaceProhibitName and replaced whenever
			// that returns true, before any view reads the list.
			string prohibit_name = string.Empty;
			int count = aData.ranking_info_list.Count;
			for (int i = 0; i < count; i++)
			{
				if (AcGameUtility.ReplaceProhibitName(aData.ranking_info_list[i].user_info.name, out prohibit_name))
				{
					aData.ranking_info_list[i].user_info.name = prohibit_name;
				}
			}
		}
		// Every reply is stored, failed ones too. The header is set last, and the waiting
		// coroutine reads the data stored with it on a later frame.
		m_getEventRankingListData = aData;
		m_getEventRankingListHeader = aHeader;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	#endregion //Protocol Request
}
#endregion //AcStageInfoEventRankingPanel
