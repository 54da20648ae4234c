/*
 * Runs a town job-selection window in one of two modes: a rebirth mode that switches the hero's
 * current job, and a Satori mode that spends one owned item to add experience to an owned job. The
 * job list is drawn by four row roots of icons that are reused as the clipped panel scrolls.
 * Update reads the panel's clip offset, UpdateIconList maps each row onto a line of the sorted
 * list, and SetIconList fills the icons. Click handlers start coroutines that send a request and
 * then poll m_changeJobHeader, which the registered network callbacks fill in. Color changes wait
 * in m_changeJobColorList until the window is closed, and m_processJobChange blocks input while
 * any coroutine runs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// Must be opened through OpenRebirthMenu or OpenSatoriMenu, since those set the mode, the job ids
/// and the sorted list that the icons read from.
/// </summary>
public class AcTownRebirthMenu : AcWindowBase<AcTownRebirthMenu>
{
	// 並べ替え項目
	public enum SORT_TYPE
	{
		/// <summary>
		/// ChangeSortType() steps through these values in order and wraps at TYPE_MAX. Each value
		/// is also an index into m_sortTextList, so a new entry needs a matching text key at the
		/// same position.
		/// </summary>
		NONE = 0,		// デフォルト
		MAX_LEVEL,		// 最大レベル順
		MAX_ATK,		// 攻撃力順
		MAX_HP,			// HP順
		MAX_BREAD,		// ブレッド上限順

		/// <summary>
		/// Sentinel that marks the wrap point; it is never kept as a sort type.
		/// </summary>
		TYPE_MAX,		// 最大数
	}
	
	/////////////////////////////////////
	// Field 
	///
	private enum MODE
	{
		/// <summary>
		/// Set by the Open method that was used. OnClickYes and StateColorChange branch on it.
		/// </summary>
		REBIRTH,	// リバース
		SATORI,		// サトリ使用
		MODE_MAX,
	}

	/// <summary>
	/// Instantiated once in Awake under m_transJobInfoRoot. Its AcTownJobInfo component becomes
	/// m_jobInfo.
	/// </summary>
	[SerializeField] private GameObject m_prefabJobInfo;
	[SerializeField] private Transform m_transJobInfoRoot;
	[SerializeField] private UIPanel m_panelJobRoot;
	/// <summary>
	/// The four row roots are packed into m_transJobRootList in Awake and reassigned to list lines
	/// by UpdateIconList.
	/// </summary>
	[SerializeField] private Transform m_transJobRoot1;
	[SerializeField] private Transform m_transJobRoot2;
	[SerializeField] private Transform m_transJobRoot3;
	[SerializeField] private Transform m_transJobRoot4;
	/// <summary>
	/// The length of m_iconList1 alone is used as the icons-per-line count for all four rows.
	/// </summary>
	[SerializeField] private AcTownJobIcon[] m_iconList1;
	[SerializeField] private AcTownJobIcon[] m_iconList2;
	[SerializeField] private AcTownJobIcon[] m_iconList3;
	[SerializeField] private AcTownJobIcon[] m_iconList4;
	/// <summary>
	/// Marker that is reparented onto whichever icon currently shows the hero's current job.
	/// </summary>
	[SerializeField] private Transform m_transNowJob;
	/// <summary>
	/// Marker that is reparented onto the icon of the selected job.
	/// </summary>
	[SerializeField] private Transform m_transSelectJob;
	[SerializeField] private UIButton m_buttonYes;
	[SerializeField] private UILabel m_labelYes;
	/// <summary>
	/// Height of one line in panel units. It converts between the clip offset and a line index.
	/// </summary>
	[SerializeField] private float m_cellSize;

	// ソート
	private string[] m_sortTextList = new string[]{
		"TX_MP_MN_113000",
		"TX_MP_MN_113300",	// MX_LEVEL
		"TX_MP_MN_113400",	// MAX_ATK
		"TX_MP_MN_113500",	// MAX_HP
		"TX_MP_MN_113600",	// MAX_BREAD
	};
	/// <summary>
	/// Shows the entry of m_sortTextList at index (int)m_sortType.
	/// </summary>
	[SerializeField] private UILabel m_labelSort;

	// サトリ
	[SerializeField] private GameObject m_goSatoriCountRoot;
	/// <summary>
	/// Filled only in Satori mode, with the item's total owned count, and refreshed after each use.
	/// </summary>
	[SerializeField] private UILabel m_labelSatoriCount;

	// カラー変更
	[SerializeField] private UIButton m_buttonColorChange;
	[SerializeField] private UILabel m_labelColorChange;
	/// <summary>
	/// Pending color changes, one per job. ChangeJobColor reuses an existing entry for a job and
	/// drops it once its color cycles back to the stored ColorId. StateColorChange applies the list
	/// on close.
	/// </summary>
	private List<Protocol.JobInfo> m_changeJobColorList = new List<Protocol.JobInfo>();
	private string m_shopMasterName = string.Empty;
	private uint m_shopMasterVoiceType = 10;

	// State 
	private MODE m_mode;
	/// <summary>
	/// Detail panel for the selected job. It stays null if the prefab lacks AcTownJobInfo.
	/// </summary>
	private AcTownJobInfo m_jobInfo;
	private Transform m_transJobRoot;
	/// <summary>
	/// Local y of the scroll panel captured in Awake. ResetScrollPos offsets the panel from this
	/// value by the clip offset.
	/// </summary>
	private float m_JobRootStartY;
	private Transform[] m_transJobRootList;
	/// <summary>
	/// Parallel to m_transJobRootList, so index i holds the icons under row root i.
	/// </summary>
	private AcTownJobIcon[][] m_iconLists;
	/// <summary>
	/// Index of the row root that shows m_currentLine. The roots are used cyclically starting from
	/// it.
	/// </summary>
	private int m_currentTarget;
	/// <summary>
	/// First visible line, clamped to the range 0 to lineNum-2.
	/// </summary>
	private int m_currentLine;
	/// <summary>
	/// Zero in Satori mode, so no icon is marked as current and any owned job can be confirmed.
	/// </summary>
	private uint m_nowJobId;
	private AcMasterDataHeroJobRecord m_nowJobRecord;
	private uint m_selectJobId;
	private AcTownJobIcon m_nowJobIcon;
	private AcTownJobIcon m_selectJobIcon;
	/// <summary>
	/// Refilled from master data on every open, then sorted in place by ChangeSortType.
	/// </summary>
	private List<AcMasterDataHeroJobRecord> m_sortedJobRecordList = new List<AcMasterDataHeroJobRecord>();
	private SORT_TYPE m_sortType;
	/// <summary>
	/// True while a job change, color change or Satori coroutine runs. Every click handler returns
	/// early while it is set.
	/// </summary>
	private bool m_processJobChange;
	/// <summary>
	/// Shared by all three network flows. A coroutine clears it, sends a request and waits until a
	/// callback stores a non-null header. Only one flow runs at a time because of
	/// m_processJobChange.
	/// </summary>
	protected AcReceiveHeader m_changeJobHeader;
	/// <summary>
	/// Stored by OnChangeJobCallback together with the header. After a successful reply it is read
	/// for daily-mission updates.
	/// </summary>
	protected Protocol.S2C_ChangeJob m_changeJobData;
	protected Protocol.S2C_UseSatori m_useSatoriData;
	protected Protocol.S2C_ChangeJobColor m_changeJobColorData;
	/// <summary>
	/// Set after a successful job change, or after the current job's avatar is rebuilt for a color
	/// change. Exposed through IsChangeJob.
	/// </summary>
	private bool m_isChangeJob;
	/// <summary>
	/// When true, StateJobChange clears the rebirth tutorial right after sending the request,
	/// before the reply arrives.
	/// </summary>
	protected	bool m_isTutorial;
	public bool		IsTutorialMode{
		get{return m_isTutorial;}
		set{m_isTutorial=value;}
	}

	#region Public
	/// <summary>
	/// 転生かチェンジか。
	/// </summary>
	public bool		IsChangeJob
	{
		get { return m_isChangeJob; }
	}

	public void OpenRebirthMenu()
	{
		// Rebirth mode confirms with this label. OpenSatoriMenu sets a different one.
		m_labelYes.text = AcGameUtility.ConvertText("TX_MP_MN_111000");

		AcMasterDataHeroJob.CopyTo(m_sortedJobRecordList);
		m_sortType = AcTownDataProxy.GetJobSortType();

		// This sorts and redraws the icons using the old m_nowJobId. ResetScrollPos below redraws
		// them again once the ids are set.
		ChangeSortType(m_sortType);

		// The current and selected ids start out equal, so OnClickJobIcon keeps Yes disabled until
		// a different owned job is picked.
		m_nowJobId = m_selectJobId = AcMapDataProxy.JobId;
		m_goSatoriCountRoot.SetActive(false);
		UpdateColorChangeButtonState(m_selectJobId);

		ResetScrollPos();

		// Yes is disabled one frame later through the coroutine, not on this line.
		StartCoroutine(StateDelayDisableButton());

		// Backボタン
		AcMapController.Instance.Menu.RegistBackCallback(new EventDelegate(OnClickNo));

		m_mode = MODE.REBIRTH;

		// Clears any lock left over from a coroutine of an earlier session.
		m_processJobChange = false;

		WindowOpen();
	}

	public void OpenSatoriMenu()
	{
		m_labelYes.text = AcGameUtility.ConvertText("TX_MP_MN_151000");

		AcMasterDataHeroJob.CopyTo(m_sortedJobRecordList);
		m_sortType = AcTownDataProxy.GetJobSortType();

		ChangeSortType(m_sortType);

		// Id 0 sends ResetScrollPos into its else branch, which clears the detail panel and both
		// markers.
		m_nowJobId = m_selectJobId = 0;
		// While this button is hidden, UpdateColorChangeButtonState returns at once.
		m_buttonColorChange.gameObject.SetActive(false);

		// The item id comes from a master-data value. The same key is read again in StateUseSatori
		// to find the item to spend.
		int itemId = (int)
			AcMasterDataAll.Instance.GetValue("EX_BOOK_000_ID");
		m_goSatoriCountRoot.SetActive(true);
		m_labelSatoriCount.text = AcGameUtility.ConvertText("TX_MP_MN_113800",
			"count", AcMapDataProxy.GetItemIdCountTotal((uint)itemId).ToString());

		ResetScrollPos();

		StartCoroutine(StateDelayDisableButton());

		// Backボタン
		AcMapController.Instance.Menu.RegistBackCallback(new EventDelegate(OnClickNo));

		m_mode = MODE.SATORI;

		m_processJobChange = false;

		WindowOpen();
	}

	/// <summary>
	/// Waits one frame before disabling Yes, then finishes.
	/// </summary>
	private IEnumerator StateDelayDisableButton()
	{
		yield return null;
		m_buttonYes.enabled = false;
	}

	/// <summary>
	/// Saves the sort type so the next open restores it through GetJobSortType, then unregisters
	/// the back-button callback.
	/// </summary>
	public override void WindowClose()
	{
		// Backボタン
		AcMapController.Instance.Menu.UnregistBackCallback(new EventDelegate(OnClickNo));
		AcTownDataProxy.SetJobSortType(m_sortType);
		base.WindowClose();
	}

	/// <summary>
	/// Stacks the depths so the job list draws one above the window and the detail panel one above
	/// the list.
	/// </summary>
	public void SetPanelDepth(int aDepth)
	{
		m_windowTweener.Panel.depth = aDepth;
		m_panelJobRoot.depth = aDepth + 1;
		m_jobInfo.SetPanelDepth(aDepth + 2);
	}
	#endregion

	#region UI Callback
	/// <summary>
	/// Handles a click on a job icon: updates the selection and the detail panel, then decides
	/// whether Yes is enabled.
	/// </summary>
	private void OnClickJobIcon(AcTownJobIcon aItem)
	{
		if (m_processJobChange == true)
		{
			return;
		}

		// In Satori mode, icons of jobs the player does not own do nothing.
		if (m_mode == MODE.SATORI)
		{
			var info = AcMapDataProxy.GetJobInfo(aItem.Record.Id);
			if (info == null)
			{
				return;
			}
		}

		// The click sound plays only when the selection actually changes.
		if (m_selectJobId != aItem.Record.Id)
		{
			AcUISoundController.PlayClick();
		}
		m_selectJobId = aItem.Record.Id;
		m_selectJobIcon = aItem;

		m_jobInfo.SetInfo(aItem.Record, AcMapDataProxy.Sex, aItem.IsNew, m_nowJobRecord);

		m_transSelectJob.gameObject.SetActive(true);
		m_transSelectJob.parent = aItem.transform;
		m_transSelectJob.localPosition = Vector3.zero;
		m_transSelectJob.localRotation = Quaternion.identity;
		m_transSelectJob.localScale = Vector3.one;

		// Yes is enabled only for an owned job that differs from the current one. In Satori mode
		// m_nowJobId is 0, so every owned job qualifies.
		m_buttonYes.enabled = (m_selectJobId != m_nowJobId) && (AcMapDataProxy.GetJobInfo(aItem.Record.Id) != null);

		// The NEW mark is cleared on the first click and stays cleared.
		if (aItem.IsNew == true)
		{
			aItem.SetStateUsed();	// NEWマーク削除
		}

		UpdateColorChangeButtonState(m_selectJobId);
	}

	/// <summary>
	/// Yes is disabled before the coroutine starts so a second click cannot send a second request.
	/// The default branch re-enables it.
	/// </summary>
	public void OnClickYes()
	{
		if (m_processJobChange == true)
		{
			return;
		}
		m_buttonYes.enabled = false;

		switch (m_mode)
		{
		case MODE.REBIRTH:
			// The color button is locked during a job change. StateJobChange unlocks it on every
			// exit path.
			m_buttonColorChange.enabled = false;
			StartCoroutine(StateJobChange(m_selectJobId, m_selectJobIcon));
			break;
		case MODE.SATORI:
			StartCoroutine(StateUseSatori(m_selectJobId, m_selectJobIcon));
			break;
		default:
			m_buttonYes.enabled = true;
			break;
		}
	}

	/// <summary>
	/// With pending color changes, closing goes through StateColorChange, which commits them and
	/// calls WindowClose itself on success.
	/// </summary>
	public void OnClickNo()
	{
		if (m_processJobChange == true)
		{
			return;
		}

		if (m_changeJobColorList.Count > 0)
		{
			StartCoroutine(StateColorChange());
		}
		else
		{
			WindowClose();
		}
	}

	public void OnClickSort()
	{
		if (m_processJobChange == true)
		{
			return;
		}
		ChangeSortType();
	}

	public void OnClickColorChange()
	{
		if (m_processJobChange == true)
		{
			return;
		}
		ChangeJobColor(m_selectJobId);
	}
	#endregion

	#region Private

	/// <summary>
	/// Fills one row of icons from m_sortedJobRecordList starting at aStartIndex and hides the
	/// icons past the end of the list. For example, with 4 icons per row, 10 jobs and a start of 8,
	/// icons 0 and 1 are filled, the loop breaks at index 10, and icons 2 and 3 are hidden.
	/// </summary>
	private void SetIconList(AcTownJobIcon[] aIcons, int aStartIndex)
	{
		int i = 0;
		for (; i < aIcons.Length; ++i)
		{
			int idx = aStartIndex + i;
			if (idx >= AcMasterDataHeroJob.Count)
			{
				break;
			}

			AcTownJobIcon item = aIcons[i];
			if (item == null)
			{
				continue;
			}

			AcMasterDataHeroJobRecord rec = m_sortedJobRecordList[idx];
			item.gameObject.SetActive(true);

			AcJobInfo job = AcMapDataProxy.GetJobInfo(rec.Id);
			item.SetInfo(rec, AcMapDataProxy.Sex, job, rec.Id == m_nowJobId, OnClickJobIcon);

			// A reused icon can move from the current job to another job. In that case the marker
			// is hidden and the reference cleared, so the marker never points at the wrong job.
			if (rec.Id == m_nowJobId)
			{
				m_transNowJob.gameObject.SetActive(true);
				m_transNowJob.parent = item.transform;
				m_transNowJob.localPosition = Vector3.zero;
				m_transNowJob.localRotation = Quaternion.identity;
				m_transNowJob.localScale = Vector3.one;
				m_nowJobIcon = item;
			}
			else if (m_nowJobIcon == item)
			{
				m_transNowJob.gameObject.SetActive(false);
				m_nowJobIcon = null;
			}

			if (rec.Id == m_selectJobId)
			{
				m_transSelectJob.gameObject.SetActive(true);
				m_transSelectJob.parent = item.transform;
				m_transSelectJob.localPosition = Vector3.zero;
				m_transSelectJob.localRotation = Quaternion.identity;
				m_transSelectJob.localScale = Vector3.one;
				m_selectJobIcon = item;
			}
			else if (m_selectJobIcon == item)
			{
				m_transSelectJob.gameObject.SetActive(false);
				m_selectJobIcon = null;
			}
		}

		for (; i < aIcons.Length; ++i)
		{
			AcTownJobIcon item = aIcons[i];
			if (item == null)
			{
				continue;
			}

			item.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Sends the job change, waits for the reply, updates local data, rebuilds the avatar unless a
	/// color change for that job is pending, moves the current-job marker, then closes the window,
	/// committing any pending colors first.
	/// </summary>
	private IEnumerator StateJobChange(uint aJobId, AcTownJobIcon aIcon)
	{
		bool isEnd = false;
		m_processJobChange = true;
		Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);
		AcIndicatorBase<AcActivityIndicator>.Begin();
		m_changeJobHeader = null;
		// The reply arrives through OnChangeJobCallback, which sets m_changeJobHeader and ends the
		// wait below.
		AcNetworkManager.RequestNetworkChangeJob((int)aJobId, null);

		// チュートリアル完了
		if (IsTutorialMode)
		{
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.ClearTutorial(MasterDataSequence.ETutorialType.Rebirth);
		}

		while (m_changeJobHeader == null)
		{
			yield return null;
		}

		// When the server rejects the change, an error dialog is shown and the controls are
		// restored. Local job data is left untouched.
		if (m_changeJobHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
		{
			AcIndicatorBase<AcActivityIndicator>.End();

			string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
			string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");

			isEnd = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text,
				(bool aYes) => {
					isEnd = true;
				}
			);
			while(!isEnd) {
				yield return null;
			}

			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);

			m_buttonYes.enabled = true;
			m_buttonColorChange.enabled = true;
			m_processJobChange = false;
			yield break;
		}

		// Local job data is changed only after the server has accepted the change.
		AcMapDataProxy.ChangeJob(aJobId);

		// 色変更予定がある場合はアバターの入れ替えを後で行う
		bool isChangeColor = false;
		// If the list holds an entry for the new job, the avatar is rebuilt later by
		// StateColorChange, with the new color.
		int cnt = m_changeJobColorList.Count;
		for (int idx = 0; idx < cnt; ++idx)
		{
			if (m_changeJobColorList[idx].job_id == aJobId)
			{
				isChangeColor = true;
				break;
			}
		}

		if (isChangeColor == false)
		{
			isEnd = false;
			GameObject goHero = Singleton<AcMapController>.Instance.Hero.GetHeroObject();
			EResultCodeLibrary ret = EResultCodeLibrary.SUCCESS;
			SingletonDontDestroyGameObject<AcHeroFactory>.Instance.ChangeAvatar(
				goHero,
				aJobId,
				AcMapDataProxy.Sex,
				AcMapDataProxy.ColorId,
				(EResultCodeLibrary result, GameObject go) => {
					goHero = go;
					isEnd = true;
					ret = result;
				}
			);
			while (isEnd == false)
			{
				yield return null;
			}

			// Here the job has already changed on the server and locally. m_nowJobId is updated
			// and the list redrawn so the marker follows the new job, but the window stays open.
			if (ret != EResultCodeLibrary.SUCCESS)
			{
				AcIndicatorBase<AcActivityIndicator>.End();
				LcLogger.Error("Job : ChangeJob Error[ " + ret.ToString() + " ]");

				m_nowJobId = aJobId;
				ResetScrollPos();
				Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);

				m_buttonYes.enabled = true;
				m_buttonColorChange.enabled = true;
				m_processJobChange = false;
				yield break;
			}
			Singleton<AcMapController>.Instance.Hero.SetHeroObject(goHero);
		}

		m_nowJobId = aJobId;
		// Keeps the detail comparison in OnClickJobIcon relative to the new current job.
		m_nowJobRecord = AcMasterDataHeroJob.GetRecord(aJobId);

		// 現在のジョブ表示を移動
		if (aIcon != null)
		{
			// The new current icon hides its level and the previous one shows its level again.
			aIcon.HideLevel();
			if (m_nowJobIcon != null)
			{
				m_nowJobIcon.ShowLevel();
			}
			m_nowJobIcon = aIcon;
			m_transNowJob.gameObject.SetActive(true);
			m_transNowJob.parent = aIcon.transform;
			m_transNowJob.localPosition = Vector3.zero;
			m_transNowJob.localRotation = Quaternion.identity;
			m_transNowJob.localScale = Vector3.one;
		}
		else if (m_nowJobIcon != null)
		{
			m_transNowJob.gameObject.SetActive(false);
			m_nowJobIcon.ShowLevel();
			m_nowJobIcon = null;
		}

		m_buttonYes.enabled = true;
		m_buttonColorChange.enabled = true;
		m_processJobChange = false;

		AcIndicatorBase<AcActivityIndicator>.End();

		m_isChangeJob = true;

		Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);

		// m_changeJobData came in with the same reply as m_changeJobHeader, so here it belongs to
		// this request.
		if (m_changeJobData.update_daily_mission != null)
		{
			Singleton<AcMapController>.Instance.RequestDailyResult(m_changeJobData.update_daily_mission);
		}

		if (m_changeJobColorList.Count > 0)
		{
			StartCoroutine(StateColorChange());
		}
		else
		{
			WindowClose();
		}
	}

	/// <summary>
	/// Commits m_changeJobColorList. It is sent to the server except in Satori mode, then written
	/// into the local job infos. The avatar is rebuilt if the current job's color changed, then the
	/// window closes.
	/// </summary>
	private IEnumerator StateColorChange()
	{
		bool isEnd = false;
		m_processJobChange = true;
		Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);
		AcIndicatorBase<AcActivityIndicator>.Begin();

		// サトリ以外はサーバーに送信
		if (m_mode == MODE.SATORI)
		{ }
		else
		{
			m_changeJobHeader = null;
			AcNetworkManager.RequestNetworkChangeJobColor(m_changeJobColorList, null);

			while (m_changeJobHeader == null)
			{
				yield return null;
			}

			if (m_changeJobHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
			{
				AcIndicatorBase<AcActivityIndicator>.End();

				string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
				string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");

				isEnd = false;
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text,
					(bool aYes) => {
						isEnd = true;
					}
				);
				while(!isEnd) {
					yield return null;
				}

				Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);

				m_buttonYes.enabled = true;
				m_buttonColorChange.enabled = true;
				m_processJobChange = false;
				yield break;
			}
		}

		// Writes each pending color into the local job info and notes whether the current job is
		// among them.
		bool isCurrentChange = false;
		int cnt = m_changeJobColorList.Count;
		int jobId = (int)AcMapDataProxy.JobId;
		for (int idx=0; idx < cnt; ++idx)
		{
			var jobInfo = m_changeJobColorList[idx];
			if (jobInfo.job_id == jobId)
			{
				isCurrentChange = true;
			}

			AcJobInfo info = AcMapDataProxy.GetJobInfo((uint)jobInfo.job_id);
			if (info != null)
			{
				info.ColorId = jobInfo.color_no;
			}
		}

		// 現在のジョブのカラーを変更している場合はアバターを入れ替える
		if (isCurrentChange == true)
		{
			// Called with the unchanged job id, before the avatar is rebuilt with
			// AcMapDataProxy.ColorId.
			AcMapDataProxy.ChangeJob(AcMapDataProxy.JobId);

			isEnd = false;
			GameObject goHero = Singleton<AcMapController>.Instance.Hero.GetHeroObject();
			EResultCodeLibrary ret = EResultCodeLibrary.SUCCESS;
			SingletonDontDestroyGameObject<AcHeroFactory>.Instance.ChangeAvatar(
				goHero,
				AcMapDataProxy.JobId,
				AcMapDataProxy.Sex,
				AcMapDataProxy.ColorId,
				(EResultCodeLibrary result, GameObject go) => {
					goHero = go;
					isEnd = true;
					ret = result;
				}
			);
			while (isEnd == false)
			{
				yield return null;
			}

			if (ret != EResultCodeLibrary.SUCCESS)
			{
				AcIndicatorBase<AcActivityIndicator>.End();
				LcLogger.Error("Job : ChangeJob Error[ " + ret.ToString() + " ]");

				m_buttonYes.enabled = true;
				m_buttonColorChange.enabled = true;
				m_processJobChange = false;
				Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
				yield break;
			}
			Singleton<AcMapController>.Instance.Hero.SetHeroObject(goHero);
			m_isChangeJob = true;   //名前色再設定のため
		}

		AcIndicatorBase<AcActivityIndicator>.End();

		Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);

		WindowClose();
	}

	/// <summary>
	/// Checks the level cap, finds the item in the bag and then in the warehouse, asks for
	/// confirmation, sends the request, removes the spent item and applies the returned level and
	/// experience. It then plays the experience animation and, on a level-up, opens help panels and
	/// unlocks a job color.
	/// </summary>
	private IEnumerator StateUseSatori(uint aJobId, AcTownJobIcon aIcon)
	{
		bool isEnd = false;
		bool ret = true;
		m_processJobChange = true;
		Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);

		var jobInfo = AcMapDataProxy.GetJobInfo(aJobId);
		int jobDevMax = AcMasterDataAll.Instance.GetValue("HR_JOB_LV_MAX");
		// A job at or above the master-data level maximum is refused before any item or network
		// work.
		if (jobInfo != null && jobInfo.Level >= jobDevMax) {
			string title = AcGameUtility.ConvertText("TX_MP_SY_000012_TITLE");
			string text = AcGameUtility.ConvertText("TX_MP_SY_000012_TEXT");

			isEnd = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text,
				(bool aYes) => {
					isEnd = true;
				}
			);
			while(!isEnd) {
				yield return null;
			}

			m_buttonYes.enabled = true;
			m_processJobChange = false;
			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
			yield break;
		}

		int itemId = (int)AcMasterDataAll.Instance.GetValue("EX_BOOK_000_ID");
		AcItemOwn item = null;
		bool isBag = true;
		// The bag is searched first. isBag tells both the request and the removal branch below
		// where the item came from.
		foreach (AcItemOwn owned in SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList) {
			if (owned.ItemId == itemId) {
				item = owned;
				isBag = true;
				break;
			}
		}
		if (item == null) {
			foreach (AcItemOwn owned in SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList) {
				if (owned.ItemId == itemId) {
					item = owned;
					isBag = false;
					break;
				}
			}
		}

		if (item == null)
		{
			string title = AcGameUtility.ConvertText("TX_MP_SY_000011_TITLE");
			string text = AcGameUtility.ConvertText("TX_MP_SY_000011_TEXT");

			isEnd = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text,
				(bool aYes) => {
					isEnd = true;
				}
			);
			while(!isEnd) {
				yield return null;
			}

			m_buttonYes.enabled = true;
			m_processJobChange = false;
			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
			yield break;
		}

		string title2 = AcGameUtility.ConvertText("TX_MP_MN_153000");
		string text2 = AcGameUtility.ConvertText("TX_MP_MN_154000");

		isEnd = false;
		ret = false;
		Singleton<AcYesNoWindow>.Instance.OpenYesNo(title2, text2,
			(bool aYes) => {
				ret = aYes;
				isEnd = true;
			}
		);
		while(!isEnd) {
			yield return null;
		}
		// Cancelling the confirm dialog returns before the indicator starts or any request is
		// sent.
		if (ret == false)
		{
			m_buttonYes.enabled = true;
			m_processJobChange = false;
			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
			yield break;
		}

		AcIndicatorBase<AcActivityIndicator>.Begin();
		m_changeJobHeader = null;
		// The reply arrives through OnUseSatoriCallback, which stores m_useSatoriData before this
		// wait ends.
		AcNetworkManager.RequestNetworkUseSatori((int)aJobId, item.ServerUniqueItemId, isBag, null);

		while (m_changeJobHeader == null)
		{
			yield return null;
		}

		AcIndicatorBase<AcActivityIndicator>.End();

		if (m_changeJobHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
		{
			string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
			string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");

			isEnd = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text,
				(bool aYes) => {
					isEnd = true;
				}
			);
			while(!isEnd) {
				yield return null;
			}

			m_buttonYes.enabled = true;
			m_processJobChange = false;
			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
			yield break;
		}

		// インベントリから削除
		if (isBag) {
			// The bag removes the item by its local unique id and the warehouse by its server id,
			// matching where it was found.
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SubItemOwn(item.UniqueId, true);
		} else {
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.RemoveItemByServerUniqueId(item.ServerUniqueItemId, true);
		}
		item = null;

		// サトリ数更新
		m_labelSatoriCount.text = AcGameUtility.ConvertText("TX_MP_MN_113800",
			"count", AcMapDataProxy.GetItemIdCountTotal((uint)itemId).ToString());

		// Uses the job id from the reply, not aJobId. If that job had no info yet, jobInfo stays
		// null and the level-up block below is skipped.
		jobInfo = AcMapDataProxy.GetJobInfo((uint)m_useSatoriData.job_id);
		int beforeLevel = 0;
		bool beforeLevelMax = false;
		if (jobInfo != null)
		{
			beforeLevel = jobInfo.Level;
		}
		// The result of AddJobInfo is kept as beforeLevelMax. When it is true, the level-up
		// handling below does not run.
		beforeLevelMax = AcMapDataProxy.AddJobInfo((uint)m_useSatoriData.job_id, m_useSatoriData.level, m_useSatoriData.exp);

		// 経験値の表示
		m_jobInfo.PlayExpUp(true);
		if (aIcon != null) {
			aIcon.PlayExpUp();
		}
		// Help panels wait until the experience animation has finished.
		while (m_jobInfo.IsPlayExpUp == true)
		{
			yield return null;
		}

		// レベルアップした場合
		if (beforeLevelMax == false &&
			jobInfo != null &&
			beforeLevel < jobInfo.Level)
		{
			// サトリのヘルプチェック
			uint helpId = 80640;		// ヘルプ「サトリ」
			if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(helpId))
			{
				Singleton<AcHelpPanel>.Instance.OpenHelp(helpId);
				while (Singleton<AcHelpPanel>.Instance.IsOpen == true)
				{
					yield return null;
				}
			}

			// サブ進化ヘルプチェック
			List<int> subAbilityLevels = Singleton<AcMasterDataAll>.Instance.GetUnlockSubAbilityLevels();
			if (subAbilityLevels.Contains(jobInfo.Level))
			{
				uint abilityId = 80710;
				if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(abilityId))
				{
					// The sub-ability help is started without waiting. It is stopped first by name
					// so only one instance runs.
					StopCoroutine("StateOpenSubAbilityHelp");
					StartCoroutine("StateOpenSubAbilityHelp");
				}
			}

			// ジョブ色開放ヘルプチェック
			List<int> unlockLevels = Singleton<AcMasterDataAll>.Instance.GetUnlockJobColorLevels();
			if (unlockLevels.Contains(jobInfo.Level))
			{
				uint colorHelpId = 80700;
				if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(colorHelpId))
				{
					StopCoroutine("StateOpenJobColorHelp");
					// The color help is awaited here, so the color unlock below happens after it
					// closes.
					yield return StartCoroutine("StateOpenJobColorHelp");
				}

				// The color number is the position of the reached level in the unlock list plus
				// one. For example, with unlock levels [10, 20, 30] and a new level of 20, colorId
				// is 2.
				int colorId = unlockLevels.IndexOf(jobInfo.Level) + 1;
				jobInfo.ColorId = colorId;

				if (m_selectJobIcon != null)
				{
					m_selectJobIcon.ChangeJobIcon(AcMapDataProxy.Sex, colorId);
				}

				Protocol.JobInfo changeJobInfo = new Protocol.JobInfo();
				changeJobInfo.job_id = (int)jobInfo.JobId;
				changeJobInfo.color_no = colorId;

				// Queuing the new color makes closing the window run StateColorChange, which
				// writes it into local data. In this mode nothing is sent to the server.
				m_changeJobColorList.Add(changeJobInfo);
			}

		}

		{
			// Runs on every path that reaches the end of the method, with or without a level-up.
			m_buttonYes.enabled = true;
			m_processJobChange = false;
			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
		}
	}

	#region ボタンイベント
	private void ChangeSortType()
	{
		// Advances to the next sort type and wraps. For example, MAX_BREAD steps to TYPE_MAX,
		// which becomes NONE.
		m_sortType++;
		if (m_sortType == SORT_TYPE.TYPE_MAX)
		{
			m_sortType = SORT_TYPE.NONE;
		}

		AcUISoundController.PlayClick();

		ChangeSortType(m_sortType);
	}

	/// <summary>
	/// Updates the label, sorts the list in place, then redraws the icons at the current scroll
	/// line.
	/// </summary>
	private void ChangeSortType(SORT_TYPE aSortType)
	{
		m_labelSort.text = AcGameUtility.ConvertText(m_sortTextList[(int)aSortType]);

		switch (aSortType)
		{
		case SORT_TYPE.NONE:
			// Default order is ascending job id.
			m_sortedJobRecordList.Sort((a, b) => {
				return (int)(a.Id - b.Id);
			});
			break;
		// Owned jobs come first through BaseCompJob, and two unowned jobs are ordered by ascending
		// id. Owned jobs are ordered by descending level limit from GetLevelLimitTotal, with ties
		// by descending id.
		case SORT_TYPE.MAX_LEVEL:
			m_sortedJobRecordList.Sort((a, b) =>
			{
				AcJobInfo jobInfoA = AcMapDataProxy.GetJobInfo(a.Id);
				AcJobInfo jobInfoB = AcMapDataProxy.GetJobInfo(b.Id);
				int baseComp = BaseCompJob(jobInfoA, jobInfoB);
				if (baseComp != 0)
				{
					return baseComp;
				}
				if (jobInfoA == null && jobInfoB == null)
				{
					return (int)(a.Id - b.Id);
				}

				int levelA = jobInfoA.Level;
				int levelB = jobInfoB.Level;
				AcMasterDataHeroJobRecord jobA = AcMasterDataHeroJob.GetRecord(a.Id);
				AcMasterDataHeroJobRecord jobB = AcMasterDataHeroJob.GetRecord(b.Id);

				int maxLevelA = AcGameUtility.GetLevelLimitTotal(jobA, levelA);
				int maxLevelB = AcGameUtility.GetLevelLimitTotal(jobB, levelB);
				if (maxLevelA == maxLevelB)
				{
					return (int)(b.Id - a.Id);
				}

				return maxLevelB - maxLevelA;
			});
			break;
		case SORT_TYPE.MAX_ATK:
			m_sortedJobRecordList.Sort((a, b) =>
			{
				AcJobInfo jobInfoA = AcMapDataProxy.GetJobInfo(a.Id);
				AcJobInfo jobInfoB = AcMapDataProxy.GetJobInfo(b.Id);
				int baseComp = BaseCompJob(jobInfoA, jobInfoB);
				if (baseComp != 0)
				{
					return baseComp;
				}
				if (jobInfoA == null && jobInfoB == null)
				{
					return (int)(a.Id - b.Id);
				}

				int levelA = jobInfoA.Level;
				int levelB = jobInfoB.Level;
				AcMasterDataHeroJobRecord jobA = AcMasterDataHeroJob.GetRecord(a.Id);
				AcMasterDataHeroJobRecord jobB = AcMasterDataHeroJob.GetRecord(b.Id);

				int maxLevelA = AcGameUtility.GetLevelLimitTotal(jobA, levelA);
				int maxLevelB = AcGameUtility.GetLevelLimitTotal(jobB, levelB);
				// Each job's level limit picks a hero record, and that record's AttackPow is
				// compared, larger first.
				var heroA = AcMasterDataHero.GetRecord((uint)maxLevelA);
				var heroB = AcMasterDataHero.GetRecord((uint)maxLevelB);

				if (heroA.AttackPow == heroB.AttackPow)
				{
					return (int)(b.Id - a.Id);
				}

				return (int)(heroB.AttackPow - heroA.AttackPow);
			});
			break;
		case SORT_TYPE.MAX_HP:
			m_sortedJobRecordList.Sort((a, b) =>
			{
				AcJobInfo jobInfoA = AcMapDataProxy.GetJobInfo(a.Id);
				AcJobInfo jobInfoB = AcMapDataProxy.GetJobInfo(b.Id);
				int baseComp = BaseCompJob(jobInfoA, jobInfoB);
				if (baseComp != 0)
				{
					return baseComp;
				}
				if (jobInfoA == null && jobInfoB == null)
				{
					return (int)(a.Id - b.Id);
				}

				int levelA = jobInfoA.Level;
				int levelB = jobInfoB.Level;
				AcMasterDataHeroJobRecord jobA = AcMasterDataHeroJob.GetRecord(a.Id);
				AcMasterDataHeroJobRecord jobB = AcMasterDataHeroJob.GetRecord(b.Id);

				int maxLevelA = AcGameUtility.GetLevelLimitTotal(jobA, levelA);
				int maxLevelB = AcGameUtility.GetLevelLimitTotal(jobB, levelB);
				var heroA = AcMasterDataHero.GetRecord((uint)maxLevelA);
				var heroB = AcMasterDataHero.GetRecord((uint)maxLevelB);

				// HP is the hero record's MaxLife at the level limit plus the job bonus at the
				// current level, sorted larger first.
				int hpA = (int)heroA.MaxLife + AcGameUtility.GetJobBonusHp(jobA, levelA);
				int hpB = (int)heroB.MaxLife + AcGameUtility.GetJobBonusHp(jobB, levelB);

				if (hpA == hpB)
				{
					return (int)(b.Id - a.Id);
				}

				return hpB - hpA;
			});
			break;
		case SORT_TYPE.MAX_BREAD:
			m_sortedJobRecordList.Sort((a, b) =>
			{
				AcJobInfo jobInfoA = AcMapDataProxy.GetJobInfo(a.Id);
				AcJobInfo jobInfoB = AcMapDataProxy.GetJobInfo(b.Id);
				int baseComp = BaseCompJob(jobInfoA, jobInfoB);
				if (baseComp != 0)
				{
					return baseComp;
				}
				if (jobInfoA == null && jobInfoB == null)
				{
					return (int)(a.Id - b.Id);
				}

				int levelA = jobInfoA.Level;
				int levelB = jobInfoB.Level;
				AcMasterDataHeroJobRecord jobA = AcMasterDataHeroJob.GetRecord(a.Id);
				AcMasterDataHeroJobRecord jobB = AcMasterDataHeroJob.GetRecord(b.Id);

				int maxLevelA = AcGameUtility.GetLevelLimitTotal(jobA, levelA);
				int maxLevelB = AcGameUtility.GetLevelLimitTotal(jobB, levelB);
				var heroA = AcMasterDataHero.GetRecord((uint)maxLevelA);
				var heroB = AcMasterDataHero.GetRecord((uint)maxLevelB);

				// Bread is the hero record's MaxBread at the level limit plus the job bonus,
				// sorted larger first.
				int breadA = (int)heroA.MaxBread + AcGameUtility.GetJobBonusBread(jobA, levelA);
				int breadB = (int)heroB.MaxBread + AcGameUtility.GetJobBonusBread(jobB, levelB);

				if (breadA == breadB)
				{
					return (int)(b.Id - a.Id);
				}

				return breadB - breadA;
			});
			break;
		}

		UpdateIconList(m_currentLine);
	}

	/// <summary>
	/// Orders owned jobs (non-null info) before unowned ones. It returns 0 when both are on the
	/// same side, and the caller then breaks the tie.
	/// </summary>
	private int BaseCompJob(AcJobInfo aLeft, AcJobInfo aRight)
	{
		if (aLeft == null && aRight != null)
		{
			return 1;
		}
		else if (aLeft != null && aRight == null)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Returns the index, in the fixed order knife, sword, hammer, axe, pike, claw, wand, of the
	/// highest level. A tie keeps the earlier index, and all zeros give 0. For example, levels 1,
	/// 3, 3, 0, 0, 0, 0 give 1.
	/// </summary>
	private int GoodEquipType(AcMasterDataHeroJobRecord aRecord)
	{
		int equipType = 0;
		uint[] list = new[] { 
			aRecord.KnifeLevel, 
			aRecord.SwordLevel,
			aRecord.HammerLevel,
			aRecord.AxeLevel,
			aRecord.PikeLevel,
			aRecord.ClawLevel,
			aRecord.WandLevel  };

		uint maxVal = 0;
		for (int idx=0; idx < list.Length; ++idx)
		{
			if (list[idx] > maxVal)
			{
				equipType = idx;
				maxVal = list[idx];
			}
		}
		return equipType;
	}

	/// <summary>
	/// Finds the current job's position in the sorted list, redraws from its line, and scrolls the
	/// panel there. With no current job it clears the detail panel and both markers.
	/// </summary>
	private void ResetScrollPos()
	{
		int currentLine = 0;
		if (m_nowJobId > 0)
		{
			int count = AcMasterDataHeroJob.Count;
			for (int idx = 0; idx < count; ++idx)
			{
				AcMasterDataHeroJobRecord job = m_sortedJobRecordList[idx];
				if (job.Id == m_nowJobId)
				{
					m_jobInfo.SetInfo(job, AcMapDataProxy.Sex, false, null);
					m_nowJobRecord = job;
					currentLine = idx;
					break;
				}
			}
		}
		else
		{
			m_jobInfo.SetInfo(null, AcMapDataProxy.Sex, false, null);
			m_nowJobRecord = null;
			m_transNowJob.gameObject.SetActive(false);
			m_nowJobIcon = null;
			m_transSelectJob.gameObject.SetActive(false);
			m_selectJobIcon = null;
			currentLine = 0;
		}

		int iconLineNum = m_iconList1.Length;
		UpdateIconList(currentLine / iconLineNum);

		Vector4 clipRange = m_panelJobRoot.clipRange;
		Vector2 clipSoft = m_panelJobRoot.clipSoftness;
		clipRange.y = -m_currentLine * m_cellSize;
		m_panelJobRoot.clipRange = clipRange;

		Vector3 localPos = m_transJobRoot.localPosition;
		// The panel is moved up by the amount the clip moves down, so the visible area stays in
		// place while the content scrolls.
		localPos.y = m_JobRootStartY - clipRange.y;
		m_transJobRoot.localPosition = localPos;
	}

	/// <summary>
	/// Points the four row roots at the lines starting at aCurrentLine, with m_currentTarget as the
	/// root for the top line. For example, 10 jobs at 4 per line make 3 lines, so the line is
	/// clamped to 0 or 1.
	/// </summary>
	private void UpdateIconList(int aCurrentLine)
	{
		int count = AcMasterDataHeroJob.Count;
		int iconLineNum = m_iconList1.Length;
		int lineNum = (count + iconLineNum - 1) / iconLineNum;
		int targetNum = m_transJobRootList.Length;

		m_currentLine = Mathf.Clamp(aCurrentLine, 0, lineNum - 2);
		m_currentTarget = m_currentLine % targetNum;

		Vector4 clipRange = m_panelJobRoot.clipRange;
		Vector2 clipSoft = m_panelJobRoot.clipSoftness;
		// Y of the first line's center: the top of the clip area, minus half a cell, minus the
		// softness.
		float startPos = clipRange.w / 2-
						 m_cellSize / 2 - 
						 clipSoft.y;

		for (int idx = 0; idx < targetNum; ++idx)
		{
			int targetIdx = (m_currentTarget + idx) % targetNum;
			var icons = m_iconLists[targetIdx];
			int line = m_currentLine + idx;
			if (line >= lineNum)
			{
				line = m_currentLine - (targetNum - idx);
			}
			int startIdx = line * iconLineNum;
			
			SetIconList(icons, startIdx);

			Transform target = m_transJobRootList[targetIdx];
			Vector3 pos = target.localPosition;
			pos.y = startPos - m_cellSize * line;
			target.localPosition = pos;
		}
	}

	/// <summary>
	/// Shows the color as "now / max" for the given job and enables the button only when more than
	/// one color is available.
	/// </summary>
	private void UpdateColorChangeButtonState(uint aJobId)
	{
		if (m_buttonColorChange.gameObject.activeSelf == false)
		{
			return;
		}

		AcJobInfo jobInfo = AcMapDataProxy.GetJobInfo(aJobId);
		if (jobInfo != null)
		{
			int nowColor = jobInfo.ColorId + 1;
			int level = jobInfo.Level;
			int maxColor = 1;
			List<int> unlockLevels = Singleton<AcMasterDataAll>.Instance.GetUnlockJobColorLevels();
			int cnt = unlockLevels.Count;
			// maxColor is 1 plus the count of unlock levels up to the job's level. The loop stops
			// at the first higher level, so the list is read in ascending order. For example, [10,
			// 20, 30] at level 25 gives 3.
			for (int idx=0; idx < cnt; ++idx)
			{
				int lockLevel = unlockLevels[idx];
				if (lockLevel > level)
				{
					break;
				}
				maxColor++;
			}
			m_labelColorChange.text = AcGameUtility.ConvertText("TX_MP_MN_113900",
												  "now", nowColor.ToString(),
												  "max", maxColor.ToString());

			if (maxColor > 1)
			{
				m_buttonColorChange.enabled = true;
				m_buttonColorChange.UpdateColor(true);

				uint helpId = 80700;
				if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(helpId))
				{
					// The first time colors become available, the color help opens once the window
					// has finished opening.
					StopCoroutine("StateOpenJobColorHelp");
					StartCoroutine("StateOpenJobColorHelp");
				}
			}
			else
			{
				m_buttonColorChange.enabled = false;
				m_buttonColorChange.UpdateColor(false);
			}
		}
		else
		{
			m_labelColorChange.text = AcGameUtility.ConvertText("TX_MP_MN_113900",
												"now", "1",
												"max", "1");
			m_buttonColorChange.enabled = false;
			m_buttonColorChange.UpdateColor(false);
		}
	}

	/// <summary>
	/// Cycles the pending color of a job, or sets it to aColorId when that is 0 or more. The entry
	/// is dropped when the result equals the stored ColorId.
	/// </summary>
	private void ChangeJobColor(uint aJobId, int aColorId=-1)
	{
		// カラー情報の取得
		AcJobInfo jobInfo = AcMapDataProxy.GetJobInfo(aJobId);
		// 保持してない（解放していない場合は無視）
		if (jobInfo == null)
		{
			return;
		}

		Protocol.JobInfo changeJobInfo = null;
		int jobCnt = m_changeJobColorList.Count;
		for( int idx=0; idx < jobCnt; ++idx )
		{
			if( m_changeJobColorList[idx].job_id == aJobId )
			{
				changeJobInfo = m_changeJobColorList[idx];
				break;
			}
		}
		if( changeJobInfo == null )
		{
			changeJobInfo = new Protocol.JobInfo();
			changeJobInfo.job_id = (int)aJobId;
			changeJobInfo.color_no = jobInfo.ColorId;
			// The level is captured when the entry is created, and later calls compute maxColor
			// from it.
			changeJobInfo.level = jobInfo.Level;
			m_changeJobColorList.Add(changeJobInfo);
		}

		// 最大色を取得
		List<int> unlockLevels = Singleton<AcMasterDataAll>.Instance.GetUnlockJobColorLevels();
		int maxColor = 1;
		for (int idx = 0; idx < unlockLevels.Count; ++idx)
		{
			int lockLevel = unlockLevels[idx];
			// キャパを越えたらそこまで
			if( changeJobInfo.level < lockLevel)
			{
				break;
			}
			maxColor++;
		}
		if (aColorId >= 0)
		{
			changeJobInfo.color_no = aColorId;
		}
		else
		{
			// パレット切り替えを決められたカラーのみ出来るようにする
			changeJobInfo.color_no = (changeJobInfo.color_no + 1) % maxColor;
		}
		if (changeJobInfo.color_no == jobInfo.ColorId)
		{
			m_changeJobColorList.Remove(changeJobInfo);
		}

		if (aJobId == m_selectJobId)
		{
			m_jobInfo.ChangeExParamAndIcon(changeJobInfo.level, changeJobInfo.color_no);
			m_labelColorChange.text = AcGameUtility.ConvertText("TX_MP_MN_113900",
												  "now", (changeJobInfo.color_no+1).ToString(),
												  "max", maxColor.ToString());
		}

		if (m_selectJobIcon != null)
		{
			m_selectJobIcon.ChangeJobIcon(AcMapDataProxy.Sex, changeJobInfo.color_no);
		}
	}

	// ジョブカラー開放ヘルプ表示
	private IEnumerator StateOpenJobColorHelp()
	{
		while (!IsOpenComplete()) yield return null;

		// Waits for the window's opening to finish. It is started by name so StopCoroutine can
		// cancel a duplicate.
		Singleton<AcHelpPanel>.Instance.OpenHelp(80700);			// ジョブ服の色変更開放

		while (Singleton<AcHelpPanel>.Instance.IsOpen == true)
		{
			yield return null;
		}

	}
	// サブ進化ヘルプ表示
	private IEnumerator StateOpenSubAbilityHelp()
	{
		while (!IsOpenComplete()) yield return null;

		// Same wait as the color help. It is started by name from StateUseSatori.
		Singleton<AcHelpPanel>.Instance.OpenHelp(80710);			// サブ進化

		while (Singleton<AcHelpPanel>.Instance.IsOpen == true)
		{
			yield return null;
		}

	}
	#endregion

	#endregion

	#region Mono
	/// <summary>
	/// Builds the row arrays, records the panel's start y, creates the detail panel and registers
	/// the three network callbacks that OnDestroy removes.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		m_shopMasterName = AcGameUtility.ConvertText("TX_NPC_NAME00060");

		m_transJobRootList = new Transform[]{
			m_transJobRoot1,
			m_transJobRoot2,
			m_transJobRoot3,
			m_transJobRoot4,
		};

		m_iconLists = new AcTownJobIcon[][] {
			m_iconList1,
			m_iconList2,
			m_iconList3,
			m_iconList4,
		};

		m_transJobRoot = m_panelJobRoot.transform;
		m_JobRootStartY = m_transJobRoot.localPosition.y;

		// ジョブ情報の作成
		GameObject goJobInfo = GameObject.Instantiate(m_prefabJobInfo) as GameObject;
		if (goJobInfo != null)
		{
			Transform transJobInfo = goJobInfo.transform;
			transJobInfo.parent = m_transJobInfoRoot;
			transJobInfo.localPosition = Vector3.zero;
			transJobInfo.localRotation = Quaternion.identity;
			transJobInfo.localScale = Vector3.one;

			m_jobInfo = goJobInfo.GetComponent<AcTownJobInfo>();
			if (m_jobInfo == null)
			{
				// The instance is destroyed and m_jobInfo stays null.
				Destroy(goJobInfo);
			}
		}

		AcNetworkManager.RegistNetworkCallbackChangeJob(OnChangeJobCallback);
		AcNetworkManager.RegistNetworkCallbackUseSatori(OnUseSatoriCallback);
		AcNetworkManager.RegistNetworkCallbackChangeJobColor(OnChangeJobColorCallback);
	}

	/// <summary>
	/// Derives the top visible line from the clip offset each frame and redraws only when that line
	/// changes. For example, a clip y of -250, softness 10 and cell 100 give (250 - 10) / 100 =
	/// 2.4, which becomes 2.
	/// </summary>
	private void Update()
	{
		// Update target
		int count = AcMasterDataHeroJob.Count;
		int iconLineNum = m_iconList1.Length;
		int lineNum = (count + iconLineNum - 1) / iconLineNum;
		Vector4 clipRange = m_panelJobRoot.clipRange;
		Vector2 clipSoft = m_panelJobRoot.clipSoftness;
		int currentLine = (int)((-clipRange.y - clipSoft.y) / m_cellSize);
		currentLine = Mathf.Clamp(currentLine, 0, lineNum - 2);

		if (currentLine == m_currentLine)
		{
			return;
		}

		UpdateIconList(currentLine);
	}

	private void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackChangeJob(OnChangeJobCallback);
		AcNetworkManager.UnregistNetworkCallbackUseSatori(OnUseSatoriCallback);
		AcNetworkManager.UnregistNetworkCallbackChangeJobColor(OnChangeJobColorCallback);
	}
	#endregion

	#region Network Callback
	/// <summary>
	/// Stores the reply data along with the header. StateJobChange waits for the header and then
	/// reads this data.
	/// </summary>
	private ENetworkReceiveCallbackResult OnChangeJobCallback(AcReceiveHeader aHeader, Protocol.S2C_ChangeJob aData)
	{
		m_changeJobData = aData;
		m_changeJobHeader = aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// StateUseSatori reads m_useSatoriData once the header is non-null.
	/// </summary>
	private ENetworkReceiveCallbackResult OnUseSatoriCallback(AcReceiveHeader aHeader, Protocol.S2C_UseSatori aData)
	{
		m_useSatoriData = aData;
		m_changeJobHeader = aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Only the header is read by StateColorChange. The data is stored but not read elsewhere in
	/// this class.
	/// </summary>
	private ENetworkReceiveCallbackResult OnChangeJobColorCallback(AcReceiveHeader aHeader, Protocol.S2C_ChangeJobColor aData)
	{
		m_changeJobHeader = aHeader;
		m_changeJobColorData = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	#endregion
}
