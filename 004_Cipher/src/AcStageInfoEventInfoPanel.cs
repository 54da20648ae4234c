/*
 * Shows the details panel for one timed dungeon event: banner, end date, entry cost, description
 * text and, for ranked events, the player's own ranking row. WindowOpen looks up the event and
 * dungeon records, fills the widgets and, for reward events, sends a ranking request whose reply
 * OnGetEventRanking stores when the request id matches. Coroutines poll that stored header to fill
 * the own-ranking row or open the ranking sub-panel. The ranking and reward sub-windows are
 * created in Awake as children. WindowClose steps back from an open sub-window to this panel
 * before closing the panel itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

public class AcStageInfoEventInfoPanel : AcWindowBase<AcStageInfoEventInfoPanel>
{
	[SerializeField]
	private UITexture m_textureBanner;

	[SerializeField]
	private UILabel m_labelBeginPeriod;

	[SerializeField]
	private UILabel m_labelEndPeriod;

	[SerializeField]
	private GameObject m_goCostItemRoot;

	[SerializeField]
	private UISprite m_spriteCostItem;

	[SerializeField]
	private UILabel m_labelCostItemName;

	[SerializeField]
	private UILabel m_labelEventInfo;

	[SerializeField]
	private UIPanel m_panelEventInfo;

	[SerializeField]
	private BoxCollider m_coliderEventInfo;

	[SerializeField]
	private float m_rankingOffsetY = 110f;

	[SerializeField]
	private UILabel m_labelStaminaCost;

	[SerializeField]
	private UIButton m_buttonEnter;

	[SerializeField]
	private UIButton m_buttonRanking;

	[SerializeField]
	private UIButton m_buttonReward;

	[SerializeField]
	private AcStageInfoEventRankingItem m_ownRankingItem;

	[SerializeField]
	private GameObject m_prefabRankingWindow;

	[SerializeField]
	private GameObject m_prefabRewardWindow;

	private AcMasterDataDungeonOriginalTimeTableRecord m_eventRecord;

	private AcStageInfoEventRankingPanel m_ranking;

	private AcStageInfoEventRewardWindow m_rewardWindow;

	private float m_eventInfoPanelCenterY;

	private float m_eventInfoPanelSize;

	private float m_eventRankingItemPosY;

	private AcReceiveHeader m_getEventRankingHeader;

	private S2C_GetEventRanking m_getEventRankingData;

	private uint m_getEventRankingRequestId;

	/// <summary>
	/// Counts as open while either child sub-window is open, because the ranking and reward buttons
	/// hide this panel's own window before showing a child.
	/// </summary>
	public override bool IsOpen()
	{
		if (m_ranking != null && m_ranking.IsOpen())
		{
			return true;
		}
		if (m_rewardWindow != null && m_rewardWindow.IsOpen())
		{
			return true;
		}
		return base.IsOpen();
	}

	public override bool IsOpenComplete()
	{
		if (m_ranking != null && m_ranking.IsOpenComplete())
		{
			return true;
		}
		if (m_rewardWindow != null && m_rewardWindow.IsOpenComplete())
		{
			return true;
		}
		return base.IsOpenComplete();
	}

	public RankingInfo OwnRankingInfo
	{
		get
		{
			return (m_getEventRankingData == null) ? null : m_getEventRankingData.ranking_info;
		}
	}

	/// <summary>
	/// Needs Awake to have run first, since the layout below offsets from the clip and position
	/// baselines captured there.
	/// </summary>
	public void WindowOpen(uint aEventId, int aCost)
	{
		WindowOpen();
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1030", new object[0]));
		// One depth above this window, so the ranking panel draws on top of it.
		m_ranking.SetPanelDepth(m_windowTweener.Panel.depth + 1);
		AcMasterDataDungeonOriginalTimeTableRecord eventRecord = AcMasterDataDungeonOriginalTimeTable.GetRecord(aEventId);
		if (eventRecord == null)
		{
			LcLogger.Error(string.Concat(new object[]
			{
				"EventInfo : Event ID is invalid.[ ",
				aEventId,
				" ]"
			}), 1);
			return;
		}
		AcMasterDataDungeonOriginalRecord dungeonRecord = AcMasterDataDungeonOriginal.GetRecord(eventRecord.DungeonId);
		if (dungeonRecord == null)
		{
			LcLogger.Error(string.Concat(new object[]
			{
				"EventInfo : Dungeon ID is invalid.[ ",
				eventRecord.DungeonId,
				" ]"
			}), 1);
			return;
		}
		this.m_eventRecord = eventRecord;
		// The enter button and its stamina cost appear only while the event is in progress.
		this.m_buttonEnter.gameObject.SetActive(AcGameUtility.IsInProgressEvent(eventRecord));
		if (this.m_buttonEnter.gameObject.activeInHierarchy)
		{
			this.m_labelStaminaCost.text = aCost.ToString();
		}
		this.m_ownRankingItem.gameObject.SetActive(false);
		// Hides any stale own-ranking row and stops the earlier poll before a new request replaces
		// it.
		base.StopCoroutine("StateSetOwnRanking");
		if (eventRecord.IsRewardEvent)
		{
			// Cleared before the request so the polling coroutines wait for this reply and not an
			// earlier one.
			this.m_getEventRankingHeader = null;
			this.m_getEventRankingRequestId = AcNetworkManager.RequestNetworkGetEventRanking((int)eventRecord.Id, null);
			this.m_buttonRanking.gameObject.SetActive(true);
			base.StartCoroutine(this.StateSetOwnRanking());
		}
		else
		{
			this.m_buttonRanking.gameObject.SetActive(false);
		}
		// Type 0 shows no end date and type 1 shows it. Any other value leaves the label as it
		// was.
		if (eventRecord.DispDateType == 0u)
		{
			this.m_labelEndPeriod.gameObject.SetActive(false);
		}
		else if (eventRecord.DispDateType == 1u)
		{
			DateTime startDate;
			// If parsing fails, TryParse leaves the date at DateTime.MinValue and the label shows
			// that value.
			DateTime.TryParse(eventRecord.StartDate, out startDate);
			DateTime endDate;
			DateTime.TryParse(eventRecord.EndDate, out endDate);
			this.m_labelEndPeriod.gameObject.SetActive(true);
			this.m_labelEndPeriod.text = AcGameUtility.ConvertText("TX_MAP_EVENT_PERIOD_END", new object[]
			{
				"year",
				endDate.Year.ToString(),
				"month",
				endDate.Month.ToString(),
				"day",
				endDate.Day.ToString(),
				"hour",
				endDate.Hour,
				"minute",
				string.Format("{0:D2}", endDate.Minute)
			});
		}
		string bannerUrl = AcGameUtility.ConvertURL(eventRecord.BannerURL);
		Singleton<AcBannerImageManager>.Instance.RequestBannerImage(bannerUrl, delegate(Texture2D tex)
		{
			this.m_textureBanner.mainTexture = tex;
		});
		if (eventRecord.PassItemId == 0u)
		{
			this.m_goCostItemRoot.SetActive(false);
		}
		else
		{
			this.m_goCostItemRoot.SetActive(true);
			AcMasterDataItemRecord itemRecord = AcMasterDataItem.GetRecord(eventRecord.PassItemId);
			if (itemRecord == null)
			{
				LcLogger.Error("EventInfo : Cost Item ID is invalid.[ " + eventRecord.PassItemId + " ]", 1);
			}
			else
			{
				this.m_spriteCostItem.spriteName = AcMasterDataFileId.GetFileName(itemRecord.IconNameId);
				this.m_labelCostItemName.text = AcGameUtility.ConvertText("TX_MAP_EVENT_COST", new object[]
				{
					"item",
					AcGameUtility.GetItemName(itemRecord, 1),
					"count",
					eventRecord.PassItemCount.ToString()
				});
			}
		}
		// The own-ranking row and the pass-item row change how much room the scrolling description
		// gets. Each offset moves the clip centre by half the amount it resizes the height, so the
		// top edge stays put. For example, with offset 110, centre 0 and height 400 (top 200):
		// both rows give centre 55 and height 290, so the bottom rises by 110. Neither row gives
		// centre -55 and height 510, so the bottom drops by 110.
		Vector3 localPosition = this.m_ownRankingItem.transform.localPosition;
		Vector4 clipRange = this.m_panelEventInfo.clipRange;
		if (eventRecord.IsRewardEvent && eventRecord.PassItemId != 0u)
		{
			localPosition.y = this.m_eventRankingItemPosY + this.m_rankingOffsetY;
			clipRange.y = this.m_eventInfoPanelCenterY + this.m_rankingOffsetY * 0.5f;
			clipRange.w = this.m_eventInfoPanelSize - this.m_rankingOffsetY;
		}
		else if (!eventRecord.IsRewardEvent && eventRecord.PassItemId == 0u)
		{
			clipRange.y = this.m_eventInfoPanelCenterY - this.m_rankingOffsetY * 0.5f;
			clipRange.w = this.m_eventInfoPanelSize + this.m_rankingOffsetY;
		}
		else
		{
			// With exactly one of the two rows shown, the baseline layout is used unchanged.
			localPosition.y = this.m_eventRankingItemPosY;
			clipRange.y = this.m_eventInfoPanelCenterY;
			clipRange.w = this.m_eventInfoPanelSize;
		}
		this.m_ownRankingItem.transform.localPosition = localPosition;
		this.m_panelEventInfo.clipRange = clipRange;
		// Resets any scroll offset left from an earlier event.
		this.m_panelEventInfo.transform.localPosition = Vector3.zero;
		this.m_labelEventInfo.text = AcGameUtility.ConvertText(dungeonRecord.InfoKey, new object[0]);
		Vector3 size = this.m_coliderEventInfo.size;
		Vector3 center = this.m_coliderEventInfo.center;
		// The collider is sized to the label's height and centred at minus half of it, so it spans
		// from local y 0 down to minus the height. For a label height of 300, the centre is -150.
		size.y = (float)this.m_labelEventInfo.height;
		center.y = -size.y * 0.5f;
		this.m_coliderEventInfo.size = size;
		this.m_coliderEventInfo.center = center;
	}

	/// <summary>
	/// Waits for the matching ranking reply. Rank 0 together with score 0 counts as no entry and
	/// keeps the row hidden.
	/// </summary>
	private IEnumerator StateSetOwnRanking()
	{
		while (m_getEventRankingHeader == null)
		{
			yield return null;
		}
		if (m_getEventRankingHeader.Header.result_code == ResultCode.SUCCESS)
		{
			if (m_getEventRankingData.ranking_info.rank == 0 && m_getEventRankingData.ranking_info.score == 0)
			{
				m_ownRankingItem.gameObject.SetActive(false);
			}
			else
			{
				m_ownRankingItem.gameObject.SetActive(true);
				m_ownRankingItem.SetInfo(m_getEventRankingData.ranking_info, (int)m_eventRecord.RankingType);
			}
			if (m_ranking != null)
			{
				m_ranking.SetInfo(m_eventRecord, m_getEventRankingData.ranking_info);
			}
		}
	}

	/// <summary>
	/// With a sub-window open, back closes only that sub-window and reopens this panel with its
	/// back-button text. Otherwise it closes this panel.
	/// </summary>
	public override void WindowClose()
	{
		if (m_ranking != null && m_ranking.IsOpen())
		{
			m_ranking.Close();
			WindowOpen();
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1030", new object[0]));
		}
		else if (m_rewardWindow != null && m_rewardWindow.IsOpen())
		{
			m_rewardWindow.WindowClose();
			WindowOpen();
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1030", new object[0]));
		}
		else
		{
			base.WindowClose();
		}
	}

	public void OnClickRankingButton()
	{
		if (m_ranking != null)
		{
			// No child is open at this point, so this takes the base close path and hides this
			// panel before the ranking opens.
			WindowClose();
			base.StopCoroutine("StateOpenEventRanking");
			base.StopCoroutine("StateOpenRewardWindow");
			base.StartCoroutine(StateOpenEventRanking());
		}
	}

	/// <summary>
	/// On an error reply, shows the server's message in a dialog, waits for it to be dismissed,
	/// then reopens this panel instead of the ranking.
	/// </summary>
	private IEnumerator StateOpenEventRanking()
	{
		while (m_getEventRankingHeader == null)
		{
			yield return null;
		}
		if (m_getEventRankingHeader.Header.result_code != ResultCode.SUCCESS)
		{
			string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE", new object[0]);
			string text = AcGameUtility.ConvertText(m_getEventRankingHeader.Header.result_message, new object[0]);
			bool isEnd = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, delegate(bool result)
			{
				isEnd = true;
			}, null, true);
			while (!isEnd)
			{
				yield return null;
			}
			WindowOpen();
			yield break;
		}
		if (m_ranking != null)
		{
			m_ranking.Open();
		}
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1040", new object[0]));
	}

	public void OnClickRewardButton()
	{
		if (m_ranking != null)
		{
			WindowClose();
			base.StopCoroutine("StateOpenEventRanking");
			base.StopCoroutine("StateOpenRewardWindow");
			base.StartCoroutine(StateOpenRewardWindow());
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1050", new object[0]));
		}
	}

	private IEnumerator StateOpenRewardWindow()
	{
		if (!(m_rewardWindow == null) && !m_rewardWindow.IsOpen())
		{
			m_rewardWindow.WindowOpen(m_eventRecord);
		}
		yield break;
	}

	/// <summary>
	/// Registers the reply handler before any request can be sent. Each sub-window prefab is
	/// instantiated under this transform with an identity local transform and is destroyed if it
	/// lacks the expected component.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		AcNetworkManager.RegistNetworkCallbackGetEventRanking(new AcNetworkManager.DgNetworkCallbackGetEventRanking(OnGetEventRanking));
		GameObject gameObject = UnityEngine.Object.Instantiate(m_prefabRankingWindow) as GameObject;
		if (gameObject != null)
		{
			Transform transform = gameObject.transform;
			transform.parent = base.transform;
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			transform.localScale = Vector3.one;
			m_ranking = gameObject.GetComponent<AcStageInfoEventRankingPanel>();
			if (m_ranking == null)
			{
				UnityEngine.Object.Destroy(gameObject);
				m_ranking = null;
			}
		}
		GameObject gameObject2 = UnityEngine.Object.Instantiate(m_prefabRewardWindow) as GameObject;
		if (gameObject2 != null)
		{
			Transform transform2 = gameObject2.transform;
			transform2.parent = base.transform;
			transform2.localPosition = Vector3.zero;
			transform2.localRotation = Quaternion.identity;
			transform2.localScale = Vector3.one;
			m_rewardWindow = gameObject2.GetComponent<AcStageInfoEventRewardWindow>();
			if (m_rewardWindow == null)
			{
				UnityEngine.Object.Destroy(gameObject2);
			}
		}
		// Baselines taken from the prefab layout, which WindowOpen offsets from each time it
		// opens.
		m_eventInfoPanelCenterY = m_panelEventInfo.clipRange.y;
		m_eventInfoPanelSize = m_panelEventInfo.clipRange.w;
		m_eventRankingItemPosY = m_ownRankingItem.transform.localPosition.y;
	}

	private void OnDestroy()
	{
		// A new delegate for the same method and target compares equal, so this removes the one
		// registered in Awake.
		AcNetworkManager.UnregistNetworkCallbackGetEventRanking(new AcNetworkManager.DgNetworkCallbackGetEventRanking(OnGetEventRanking));
	}

	private void Update()
	{
		// Copies the window's fade alpha each frame so the separately clipped info panel fades
		// together with it.
		m_panelEventInfo.alpha = m_windowTweener.Panel.alpha;
	}

	/// <summary>
	/// Replies to requests other than the latest one are ignored. The result is SUCCESS either way.
	/// </summary>
	private ENetworkReceiveCallbackResult OnGetEventRanking(AcReceiveHeader aHeader, S2C_GetEventRanking aData)
	{
		if (m_getEventRankingRequestId == aHeader.RequestId)
		{
			m_getEventRankingHeader = aHeader;
			m_getEventRankingData = aData;
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
