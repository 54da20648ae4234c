/*
 * Keeps the scene's list of open quest records and opens the quest window when asked. On Start it
 * waits in a coroutine until quest and stage master data are ready, then fills the record list
 * from the quest manager; GetCategoryQuests and GetRunningQuests filter that list. OpenList and
 * OpenInfo create the window from a prefab only when none exists, place it one depth above this
 * panel and point its events at this object. When the window reports OnQuestWindowClosed, the
 * cached reference is dropped, so the next call builds a fresh window. Show and Hide fade the
 * panel's alpha over a quarter second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class AcQuestPanel : Singleton<AcQuestPanel>
{
	[SerializeField]
	private GameObject m_prefabQuestWindow;

	[SerializeField]
	private GameObject m_prefabShortcutButton;

	[SerializeField]
	private GameObject m_prefabResultDialoag;

	[SerializeField]
	private UIButton m_questButton;

	[SerializeField]
	private UIGrid m_gridShortcutButton;

	private AcQuestWindow m_questWindow;

	private AcQuestResultDialog m_questResultDialog;

	/// <summary>
	/// Replaced wholesale by UpdateQuestList; it stays empty until the master-data wait in Start
	/// finishes, so both query methods return empty arrays before then.
	/// </summary>
	private List<MasterDataSequence.LcDataQuestRecord> m_listQuestRecord = new List<MasterDataSequence.LcDataQuestRecord>();

	private List<AcQuestShortcutButton> m_listShortcutButton = new List<AcQuestShortcutButton>();

	private UIPanel m_panel;
	/// <summary>
	/// Starts true, so the first Show does nothing and the first Hide fades out; it is set before
	/// the fade starts, so IsVisible reports the target state rather than the current alpha.
	/// </summary>
	private bool m_isShow = true;

	public MasterDataSequence.LcDataQuestRecord[] GetCategoryQuests(uint aCategoryId)
	{
		// OrderBy is stable, so records with equal Param keep their list order.
		var ordered = m_listQuestRecord.Where(p => p.Record.CategoryId == aCategoryId).OrderBy(p => p.Record.Param);
		return ordered.ToArray();
	}

	public MasterDataSequence.LcDataQuestRecord[] GetRunningQuests()
	{
		var where = m_listQuestRecord.Where(p => p.IsClear == false);
		return where.ToArray();
	}

	public void OpenList()
	{
		// The window is created once and reused until it reports closing; a missing prefab or
		// component leaves the field null and the call returns without opening anything.
		if (m_questWindow == null)
		{
			m_questWindow = CreateQuestWindow();
			if (m_questWindow == null)
			{
				return;
			}
			// Depth + 1 draws the window above this panel; EventReceiver directs the window's
			// events at this object, which defines OnQuestWindowClosed.
			UIPanel panel = this.gameObject.GetComponent<UIPanel>();
			m_questWindow.SetPanelDepth(panel.depth + 1);
			m_questWindow.EventReceiver = this.gameObject;
		}
		// 0 is a position in the window's tab list (the first tab that had open quests), not a
		// dungeon id.
		m_questWindow.OpenListByIndex(0);
	}

	public void OpenInfo(uint aQuestId)
	{
		// Linear search by quest number; the first match wins, and an unknown id opens nothing and
		// plays no sound.
		foreach (MasterDataSequence.LcDataQuestRecord record in m_listQuestRecord)
		{
			if (record.Record.QuestNnmber == aQuestId)
			{
				OpenInfo(record);
				return;
			}
		}
	}

	public void OpenInfo(MasterDataSequence.LcDataQuestRecord aRecord)
	{
		// The OK sound plays even when the window cannot be created.
		AcUISoundController.PlayOK();

		if (m_questWindow == null)
		{
			m_questWindow = CreateQuestWindow();
			if (m_questWindow == null)
			{
				return;
			}
			UIPanel panel = this.gameObject.GetComponent<UIPanel>();
			m_questWindow.SetPanelDepth(panel.depth + 1);
			m_questWindow.EventReceiver = this.gameObject;
		}
		m_questWindow.OpenInfo(aRecord);
	}

	public void UpdateQuestList()
	{
		// Runs once master data is ready (see RequestUpdateQuestList); afterwards the field refers
		// to the list object returned by the quest manager.
		m_listQuestRecord.Clear();
		m_listQuestRecord = AcQuestManager.Instance.GetOpenQuestData(0);
	}

	public void OpenResultDialog(int aQuestId, System.Action aCloseCallback = null)
	{
		// The NET_LIMIT_PRESENT master value replaces the #day placeholder in the reward text; the
		// yes-only dialog ignores its result argument and runs aCloseCallback, if given, when it
		// closes.
		string day = AcMasterDataAll.Instance.GetValue("NET_LIMIT_PRESENT").ToString();

		Singleton<AcYesNoWindow>.Instance.OpenYesOnly(
			AcGameUtility.ConvertText("TX_QST_REWARD_TITLE00"),
			AcGameUtility.ConvertText("TX_QST_REWARD_TEXT00").Replace("#day", day),
			(ret) =>
			{
				if (aCloseCallback != null)
				{
					aCloseCallback();
				}
			});
		// Gives the single button the OK label; the second label is empty.
		Singleton<AcYesNoWindow>.Instance.SetButtonText(AcGameUtility.ConvertText("TX_UI_OK"), string.Empty);
	}

	public bool IsVisible
	{
		get
		{
			return m_isShow;
		}
	}

	public void Show()
	{
		// Repeated Show calls do nothing; stopping the opposite fade first keeps two coroutines
		// from writing alpha at once. Coroutines are started by name because StopCoroutine(string)
		// only stops coroutines started that way.
		if (m_isShow)
		{
			return;
		}
		m_isShow = true;

		StopCoroutine("StateFadeOut");
		StartCoroutine("StateFadeIn");
	}

	public void Hide()
	{
		if (!m_isShow)
		{
			return;
		}
		m_isShow = false;

		StopCoroutine("StateFadeIn");
		StartCoroutine("StateFadeOut");
	}

	protected override void Awake()
	{
		base.Awake();
		// Cached for the fade coroutines and for the result dialog's depth.
		m_panel = GetComponent<UIPanel>();
	}

	// Use this for initialization
	void Start ()
	{
		var label = m_questButton.gameObject.GetComponentInChildren<UILabel>();
		if(label != null)
		{
			label.text = AcMasterDataText.GetText("TX_QST_UI001");
		}

		// Only the quest button is hidden in the Dungeon and Map scenes; the panel itself stays
		// active.
		if(Application.loadedLevelName == "Dungeon")
		{
			m_questButton.gameObject.SetActive(false);
		}

		if(Application.loadedLevelName == "Map")
		{
			m_questButton.gameObject.SetActive(false);
		}

		// The result dialog is instantiated once at start and kept for the panel's lifetime.
		m_questResultDialog = CreateResultDialog();

		StartCoroutine(RequestUpdateQuestList());
	}

	private IEnumerator RequestUpdateQuestList()
	{
		// Polls once per frame until both quest and stage master data report ready, then loads the
		// list a single time.
		while (!AcMasterDataQuest.Instance.IsReady()
			   || !AcMasterDataStage.Instance.IsReady())
		{
			yield return 0;
		}
		UpdateQuestList();
	}

	void OnPressWindowButton()
	{
		AcUISoundController.PlayOK();
		OpenList();
	}

	private AcQuestShortcutButton CreateShortcutButton(MasterDataSequence.LcDataQuestRecord aRecord)
	{
		if(m_prefabShortcutButton == null)
		{
			return null;
		}

		// Parented under the shortcut grid with a small negative z; local scale is reset to one
		// after parenting.
		GameObject obj = Instantiate(m_prefabShortcutButton) as GameObject;

		obj.transform.parent = m_gridShortcutButton.gameObject.transform;
		obj.transform.localPosition = new Vector3(0f, 0f, -0.1f);
		obj.transform.localScale = Vector3.one;

		AcQuestShortcutButton buttonScript = obj.GetComponent<AcQuestShortcutButton>();
		if(buttonScript == null)
		{
			Destroy(buttonScript);
			return null;
		}

		buttonScript.SetRecord(aRecord);

		return buttonScript;
	}

	private AcQuestWindow CreateQuestWindow()
	{
		if(m_prefabQuestWindow == null)
		{
			return null;
		}

		GameObject obj = Instantiate(m_prefabQuestWindow) as GameObject;

		obj.transform.parent = this.gameObject.transform;
		obj.transform.localPosition = new Vector3(0f, 0f, -0.1f);
		obj.transform.localScale = Vector3.one;

		AcQuestWindow windowScript = obj.GetComponent<AcQuestWindow>();
		if(windowScript == null)
		{
			Destroy(windowScript);
			return null;
		}

		return windowScript;
	}

	private void OnQuestWindowClosed()
	{
		// Clearing the reference makes the next OpenList or OpenInfo build a new window;
		// UnloadUnusedAssets then frees assets no longer referenced once the window is gone.
		m_questWindow = null;

		Resources.UnloadUnusedAssets();
	}

	private AcQuestResultDialog CreateResultDialog()
	{
		if(m_prefabResultDialoag == null)
		{
			return null;
		}

		GameObject obj = Instantiate(m_prefabResultDialoag) as GameObject;

		obj.transform.parent = this.gameObject.transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;

		AcQuestResultDialog dialogScript = obj.GetComponent<AcQuestResultDialog>();
		if(dialogScript == null)
		{
			Destroy(obj);
			return null;
		}

		// The default depth is one above this panel; if a message window exists, the dialog goes
		// one above that instead.
		dialogScript.Panel.depth = m_panel.depth + 1;

		if (Singleton<AcMessageWindow>.IsValid)
		{
			dialogScript.Panel.depth = Singleton<AcMessageWindow>.Instance.Panel.depth + 1;
		}
	
		return dialogScript;
	}


	private IEnumerator StateFadeIn()
	{
		float alpha = m_panel.alpha;
		float fade_time = 0.25f;

		// Alpha rises at 1 / 0.25 = 4 per second from its current value, so a fade from 0 takes
		// about 0.25 s and one from 0.5 about 0.125 s; the yield delays the first change to the
		// next frame.
		while (alpha < 1.0f)
		{
			yield return null;

			alpha += ((1.0f / fade_time) * Time.deltaTime);
			if (alpha > 1.0f) 
			{
				alpha = 1.0f;
			}
			m_panel.alpha = alpha;
		}
		// Ensures alpha ends at exactly 1 after the loop.
		m_panel.alpha = 1.0f;
	}

	private IEnumerator StateFadeOut()
	{
		float alpha = m_panel.alpha;
		float fade_time = 0.25f;

		while (alpha > 0.0f)
		{
			yield return null;

			alpha -= ((1.0f / fade_time) * Time.deltaTime);
			// Values below float.Epsilon, including negatives, snap to 0 so the loop ends.
			if(alpha < float.Epsilon)
			{
				alpha = 0.0f;
			}
            m_panel.alpha = alpha;
		}
        m_panel.alpha = 0.0f;
	}
}
