/*
 * A quest window with two views: a tabbed list of quests per dungeon and the info for a single
 * quest. Each key in the serialized dungeon list that has open quests gets a tab and its own list
 * object; these are built once and then reused. A list is hidden by moving it 5000 units to the
 * side, not by deactivating it. Opening either view starts the base window tween, and a coroutine
 * waits until the sequence reaches Show before displaying content. The OK button, Escape or Menu
 * runs the action chosen by the current view; after the window closes it may show a help page,
 * then notifies its event receiver and destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// クエスト画面
public class AcQuestWindow : AcWindowBase<AcQuestWindow>
{
	public enum EContentsType
	{
		List,
		Info,
	}

	[SerializeField]
	private UILabel m_labelTitle;

	[SerializeField]
	private UIButton m_buttonOk;

	[SerializeField]
	private UILabel m_buttonOkLabel;

	[SerializeField]
	private TweenColor m_tweenFade;


	[SerializeField]
	private GameObject m_objectOffset;

	[SerializeField]
	private GameObject m_prefabList;

	[SerializeField]
	private GameObject m_prefabInfo;

	[SerializeField]
	private GameObject m_prefabTab;

	[SerializeField]
	private UIPanel m_tabPanel;

	[SerializeField]
	private UIGrid m_gridTabGrid;

	[SerializeField]
	private int m_tabScrollNum = 6;

	[SerializeField]
	private UILabel m_lbAchievement;

	[SerializeField]
	private UILabel m_lbAchievementTitle;

	[SerializeField]
	private GameObject m_scrollArrow = null;

	/// <summary>
	/// Two parallel lists zipped into m_tabIdToDungeonId in Awake; keys without a matching value
	/// are dropped. The keys also serve as tab ids, quest-manager arguments and dictionary keys for
	/// the tabs and lists.
	/// </summary>
	[SerializeField]
	private List<int> m_tabIdToDungeonIdKey;
	[SerializeField]
	private List<int> m_tabIdToDungeonIdValue;

	private List<AcQuestChapterTab> m_listTabs = new List<AcQuestChapterTab>();
	
	private Dictionary<int, AcQuestChapterTab> m_dictTabs = new Dictionary<int, AcQuestChapterTab>();

	private Dictionary<int, AcQuestList> m_dictQuestList = new Dictionary<int, AcQuestList>();

	private AcQuestInfo m_questInfo;

	private UIPanel m_panel;
	private System.Action m_actionOkButton;

	/// <summary>
	/// Parking position for lists that are not being shown.
	/// </summary>
	private Vector3 m_hidePosition = new Vector3(5000f, 0f, 0f);

	private EContentsType m_contentsType;

	/// <summary>
	/// Tab key of the list shown last; used to deselect the old tab and by the Return action.
	/// </summary>
	private int m_nowChapterIndex;
	private Dictionary<int, int> m_tabIdToDungeonId = new Dictionary<int, int>();

	public EContentsType ContentsType
	{
		get
		{
			return m_contentsType;
		}
	}

	public void SetPanelDepth(int aDepth)
	{
		m_panel.depth = aDepth;
		// The tween panel and tab panel sit one above aDepth; lists and info created later also
		// use m_panel.depth + 1.
		m_windowTweener.Panel.depth = aDepth + 1;
		m_tabPanel.depth = aDepth + 1;
	}

	public void OpenListByIndex(int aIndex)
	{
		DestroyQuestInfo();
		InitListView();


		// aIndex is a position in m_listTabs and is translated to that tab's own Index; with no
		// tabs, the window opens empty and OK closes it.
		if (m_listTabs.Count > aIndex)
		{
			OpenList(m_listTabs[aIndex].Index);
		}
		else
		{
			m_actionOkButton = OkButtonActionClose;
			WindowOpen();
		}
	}

	public void OpenList(int aIndex)
	{
		// The list view is built only if needed and the info view is discarded; OK is set to close
		// with the Back label, then the coroutine opens the window and shows the chosen list.
		m_contentsType = EContentsType.List;

		DestroyQuestInfo();
		InitListView();
		SetTabEnable(true);

		m_actionOkButton = OkButtonActionClose;
		m_buttonOkLabel.text = AcMasterDataText.GetText("TX_UI_BACK");

		StartCoroutine(OpenListProc(aIndex));
	}

	public void OpenInfo(MasterDataSequence.LcDataQuestRecord aRecord, bool aReturnList = false)
	{
		m_contentsType = EContentsType.Info;

		m_lbAchievement.enabled = false;
		m_lbAchievementTitle.enabled = false;

		// Lists are parked, not destroyed, so returning to the list view reuses them.
		HideQuestList();

		// With aReturnList, the OK button (labelled OK) goes back to the last chapter's list;
		// otherwise it closes the window and is labelled Back.
		if (aReturnList)
		{
			m_actionOkButton = OkButtonActionReturn;
			m_buttonOkLabel.text = AcMasterDataText.GetText("TX_UI_OK");
		}
		else
		{
			m_actionOkButton = OkButtonActionClose;
			m_buttonOkLabel.text = AcMasterDataText.GetText("TX_UI_BACK");
		}

		// The title is the TX_QST_UI010 text followed by the record's Param; for example, Param 3
		// appends "3".
		m_labelTitle.text = AcGameUtility.ConvertText("TX_QST_UI010") + aRecord.Record.Param.ToString();

		StartCoroutine(OpenInfoProc(aRecord));
	}

	public override void WindowOpen()
	{
		// Opening is ignored unless the window is hidden or closed, so OpenList calls made while
		// it is shown only swap the content.
		if (m_sequence != ESequence.Hide && m_sequence != ESequence.Close)
		{
			return;
		}

		m_tweenFade.Play(true);
		base.WindowOpen();
	}

	public override void WindowClose()
	{
		// Only closes from Show; lists and info are destroyed before the fade-out, and OK stays
		// disabled until the next Show finishes.
		if (m_sequence != ESequence.Show)
		{
			return;
		}

		DestroyListView();
		DestroyQuestInfo();
		m_buttonOk.enabled = false;

		m_tweenFade.Play(false);

		base.WindowClose();
	}

	protected override void Awake()
	{
		{
			int idx = 0;
			// Pairs keys with values by position and stops at the shorter list; a duplicate key
			// keeps the later value.
			foreach(var key in m_tabIdToDungeonIdKey)
			{
				if(idx >= m_tabIdToDungeonIdValue.Count)
				{
					break;
				}
				
				m_tabIdToDungeonId[key] = m_tabIdToDungeonIdValue[idx];
				++idx;
			}
		}

		m_panel = this.gameObject.GetComponent<UIPanel>();

		m_buttonOk.enabled = false;
		// The fade tween starts at its "from" color, so the first Play(true) fades in from there.
		m_tweenFade.color = m_tweenFade.from;

		base.Awake();

		var disableHelper = m_contentsObject.GetComponent<AcWaitOneFrameAndDisableHelper>();
		if (disableHelper != null)
		{
			disableHelper.enabled = false;
		}
	}

	protected override void OnFinishedTween()
	{
		// When Show finishes, OK is enabled. On any other finish, an info view first shows the
		// help page and then ends, while a list view ends directly.
		if (m_sequence == ESequence.Show)
		{
			m_buttonOk.enabled = true;
		}
		else
		{
			if (m_contentsType == EContentsType.Info)
			{
				StartCoroutine(OpenInfoHelp());
			}
			else
			{
				EndProc();
			}
		}
	}
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// Escape and Menu act like the OK button.
		if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))
		{
			OnPressOkButton();
		}
	}

	private void OkButtonActionClose()
	{
		WindowClose();
	}

	private void OkButtonActionReturn()
	{
		OpenList(m_nowChapterIndex);
	}

	private void OnPressOkButton()
	{
		AcUISoundController.PlayOK();
		m_actionOkButton();
	}

	private void InitListView()
	{
		// Built once per window: if any list exists, the tabs and lists are reused. Only dungeons
		// with at least one open quest get a tab, and the first such tab starts selected.
		if (m_dictQuestList.Count > 0)
		{
			return;
		}

		m_listTabs.Clear();
		m_dictTabs.Clear();

		var enabled = true;

		foreach (var dungeonId in m_tabIdToDungeonIdKey) {
			var masterDataQuestRecord = AcQuestManager.Instance.GetOpenQuestData((uint)dungeonId);
			if (masterDataQuestRecord.Count > 0) {
				var questList = CreateQuestList (dungeonId);
				m_dictQuestList.Add (dungeonId, questList);

				var tab = CreateTab (dungeonId);
				tab.SetSelect (enabled);
				m_listTabs.Add (tab);
				m_dictTabs.Add (dungeonId, tab);

				enabled = false;
			}
		}

		var draggablePanel = m_tabPanel.GetComponent<UIDraggablePanel>();
		// The arrow and dragging turn on once the tab count reaches m_tabScrollNum; with the
		// default 6, six tabs scroll and five do not.
		if (m_listTabs.Count >= m_tabScrollNum)
		{
			m_scrollArrow.SetActive(true);

			draggablePanel.enabled = true;
		}
		else
		{
			m_scrollArrow.SetActive(false);

			draggablePanel.enabled = false;
		}
		StartCoroutine(RepositionTab());
	}

	private void DestroyListView()
	{
		foreach (AcQuestList questList in m_dictQuestList.Values)
		{
			Destroy(questList.gameObject);
		}
		m_dictQuestList.Clear();
	}

	private IEnumerator OpenListProc(int aIndex)
	{
		// #param is replaced with the list's achievement ratio, or with 0 when the tab has no
		// list.
		m_lbAchievement.text = AcMasterDataText.GetText("TX_QST_UI013").Replace("#param", GetAchievementRatio(aIndex).ToString());

		m_lbAchievement.enabled = true;
		m_lbAchievementTitle.enabled = true;

		// An unmapped tab yields dungeon id 0; a missing stage record falls back to the
		// TX_QST_UI002 title.
		int dungeonId = GetDungeonId(aIndex);
		var masterData = AcMasterDataStage.Instance.GetRecord(dungeonId);
		if(masterData != null)
		{
			m_labelTitle.text = AcMasterDataText.GetText(masterData.InfoKey);
		}
		else
		{
			m_labelTitle.text = AcMasterDataText.GetText("TX_QST_UI002");
		}

		WindowOpen();
		// The do-while always yields at least one frame, even when the window is already shown,
		// and then waits for Show before changing the tab selection.
		do
		{
			yield return 0;
		} while (m_sequence != ESequence.Show);

		if(m_dictTabs.ContainsKey(m_nowChapterIndex))
		{
			m_dictTabs[m_nowChapterIndex].SetSelect(false);
		}
		m_dictTabs[aIndex].SetSelect(true);
		ShowQuestList(aIndex);
	}

	private void ShowQuestList(int aIndex)
	{
		if (!m_dictQuestList.ContainsKey(aIndex))
		{
			return;
		}

		// All lists are parked first, then the chosen one is moved to the origin and faded in.
		HideQuestList();

		AcQuestList list = m_dictQuestList[aIndex];
		list.gameObject.transform.localPosition = Vector3.zero;

		list.FadeIn();
		m_nowChapterIndex = aIndex;
	}

	private void HideQuestList()
	{
		foreach (AcQuestList list in m_dictQuestList.Values)
		{
			list.gameObject.transform.localPosition = m_hidePosition;
		}
	}

	private AcQuestList CreateQuestList(int aIndex)
	{
		GameObject listObj = Instantiate(m_prefabList) as GameObject;
		if (listObj == null)
		{
			return null;
		}
		// New lists sit under m_objectOffset at the parking position until shown.
		listObj.transform.parent = m_objectOffset.transform;
		listObj.transform.localPosition = m_hidePosition;
		listObj.transform.localScale = Vector3.one;

		AcQuestList listScript = listObj.GetComponent<AcQuestList>();
		if (listScript == null)
		{
			Destroy(listObj);
			return null;
		}
		listScript.SetPanelDepth(m_panel.depth + 1);
		listScript.CreateList((uint)aIndex);

		return listScript;
	}

	private IEnumerator OpenInfoProc(MasterDataSequence.LcDataQuestRecord aRecord)
	{
		WindowOpen();
		while (m_sequence != ESequence.Show)
		{
			yield return 0;
		}
		ShowQuestInfo(aRecord);

	}

	private void ShowQuestInfo(MasterDataSequence.LcDataQuestRecord aRecord)
	{
		m_questInfo = CreateQuestInfo(aRecord);
		m_questInfo.FadeIn();
	}

	private AcQuestInfo CreateQuestInfo(MasterDataSequence.LcDataQuestRecord aRecord)
	{
		GameObject infoObj = Instantiate(m_prefabInfo) as GameObject;
		if (infoObj == null)
		{
			return null;
		}
		infoObj.transform.parent = m_objectOffset.transform;
		// Unlike lists, the info view is placed at the origin immediately.
		infoObj.transform.localPosition = Vector3.zero;
		infoObj.transform.localScale = Vector3.one;

		AcQuestInfo infoScript = infoObj.GetComponent<AcQuestInfo>();
		if (infoScript == null)
		{
			Destroy(infoObj);
			return null;
		}
		infoScript.SetPanelDepth(m_panel.depth + 1);
		infoScript.SetRecord(aRecord);

		return infoScript;
	}

	private void DestroyQuestInfo()
	{
		if (m_questInfo == null)
		{
			return;
		}
		Destroy(m_questInfo.gameObject);
		m_questInfo = null;
	}

	private AcQuestChapterTab CreateTab(int aIndex)
	{
		GameObject tabObj = Instantiate(m_prefabTab) as GameObject;
		if(tabObj == null)
		{
			return null;
		}
		tabObj.transform.parent = m_gridTabGrid.gameObject.transform;
		tabObj.transform.localPosition = Vector3.zero;
		tabObj.transform.localScale = Vector3.one;

		AcQuestChapterTab tabScript = tabObj.GetComponent<AcQuestChapterTab>();
		if (tabScript == null)
		{
			Destroy(tabObj);
			return null;
		}
		// Each tab reports its index to OnChangeTab, which reopens the list view on that tab.
		tabScript.SetIndex(aIndex, OnChangeTab);
		return tabScript;
	}

	private IEnumerator RepositionTab()
	{
		// Waits one frame before laying out the grid, so the tabs created this frame are included.
		yield return 0;
		m_gridTabGrid.Reposition();
	}

	private void SetTabEnable(bool aDisable)
	{
		foreach (AcQuestChapterTab tab in m_listTabs)
		{
			tab.SetEnable(aDisable);
		}
	}

	private void OnChangeTab(int aIndex)
	{
		OpenList(aIndex);
	}

	private IEnumerator OpenInfoHelp()
	{
		// A fixed help id; if the help panel is missing or this help has already been read, the
		// window ends at once.
		var id = (uint)80360;

		if (!AcHelpPanel.IsValid || AcHelpPanel.Instance.IsReadHelp(id))
		{
			EndProc();
			yield break;
		}

		bool close_help = false;
		// The callback only sets a flag; the loop below polls it each frame, so EndProc runs after
		// the help closes.
		AcHelpPanel.Instance.OpenHelp(id, () =>
									  {
			close_help = true;
		});

		while (close_help == false)
		{
			yield return 0;
		}

		EndProc();
	}

	private void EndProc()
	{
		// The event is sent before the object is destroyed, so the receiver can drop its reference
		// to this window.
		SendEvent("OnQuestWindowClosed");
		Destroy(this.gameObject);
	}

	private int GetAchievementRatio(int aTabIndex)
	{
		if(!m_dictQuestList.ContainsKey(aTabIndex))
		{
			return 0;
		}
		
		AcQuestList questlist = m_dictQuestList[aTabIndex];

		return questlist.GetAchievementRatio();
	}

	private int GetDungeonId(int aTabId)
	{
		if(m_tabIdToDungeonId.ContainsKey(aTabId))
		{
			return m_tabIdToDungeonId[aTabId];
		}
		// 0 for tabs with no mapping.
		return 0;
	}
}
