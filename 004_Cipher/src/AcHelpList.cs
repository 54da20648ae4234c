/*
 * Drives the help list window, which has an index of categories and, for each category, a list of
 * help entries, each held in its own AcHelpListController. AcHelpPanel starts it through
 * OpenIndexList. OpenListCoroutine hides both lists, fades the window in through AcWindowTweener,
 * and shows the chosen list once OnFadeFinished reports Show. Picking a category builds its entry
 * rows from master data. Picking an entry fades the window out and asks AcHelpPanel to open that
 * help view, whose close callback later reopens the entry list. Closing from the index clears the
 * rows, fades out and destroys this object, with m_sequence gating each step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// ヘルプリスト.
/// </summary>
public class AcHelpList : Singleton<AcHelpList>
{
	[System.Serializable]
	/// <summary>
	/// 表示パラメータ.
	/// </summary>
	public class AcHelpParam
	{
		/// <summary>
		/// Master-data category id, the help record's Idx, that this entry names; Awake matches it
		/// against records whose Idx is non-zero.
		/// </summary>
		public int CategoryId;
		/// <summary>
		/// Text key for the index row label, resolved through AcMasterDataText.GetText in
		/// CreateIndexList; a category with no entry gets a blank label.
		/// </summary>
		public string TitleKey;
	}

	/// <summary>
	/// リスト種別.
	/// </summary>
	public enum ListType
	{
		/// <summary>
		/// The values double as indexes into m_listController, so the inspector array must hold the
		/// index-list controller at 0 and the help-list controller at 1.
		/// </summary>
		IndexList = 0,
		HelpList,
	}
	/// <summary>
	/// シーケンス.
	/// </summary>
	public enum ESequence
	{
		Hide,		// 非表示.
		Open,		// 開く途中.
		Show,		// 表示.
		Close,		// 閉じる途中.
	}

	//==============================
	// 変数.
	//==============================
	[SerializeField]
	private AcHelpListController[] m_listController;
	[SerializeField]
	private GameObject m_prefabItemObject;
	[SerializeField]
	private UIButton m_buttonClose;

	[SerializeField]
	private List<AcHelpParam> m_helpParamList;

	/// <summary>
	/// Maps category id to title key, with one entry per distinct non-zero Idx; it is built once in
	/// Awake and read by CreateIndexList.
	/// </summary>
	private Dictionary<int, string> m_dictIndexLabel = new Dictionary<int, string>();
	/// <summary>
	/// Defaults to IndexList, so until a help list has been shown the close button shuts the whole
	/// window.
	/// </summary>
	private ListType m_nowDispListType;
	private ESequence m_sequence = ESequence.Hide;

	protected System.Action m_callbackClose = null;

	protected AcWindowTweener m_windowTweener;
	private UIPanel m_panel;
	private UILabel m_buttonLabel;

	/// <summary>
	/// Category whose help list is currently built. It starts at 0, which Awake's filter never
	/// admits as a category, so the first index click always builds a list.
	/// </summary>
	private uint m_nowListIndex;

	public ESequence NowSequence
	{
		get { return m_sequence; }
	}
	public bool IsOpen
	{
		get { return (m_sequence != ESequence.Hide); }
	}
	public System.Action CallbackClose
	{
		set { m_callbackClose = value; }
	}

	protected override void Awake()
	{
		base.Awake();

		m_panel = gameObject.GetComponent<UIPanel>();
		m_buttonLabel = m_buttonClose.GetComponentInChildren<UILabel>();

		m_windowTweener = gameObject.GetComponent<AcWindowTweener>();

		// Indexラベル情報を作成しておく.
		List<AcMasterDataHelpRecord> list = AcMasterDataHelp.GetAllRecord().Where(record=>record.Idx != 0).ToList();
		// Only the first record of each category adds an entry; later records with the same Idx
		// hit the ContainsKey check and are skipped.
		foreach(AcMasterDataHelpRecord record in list)
		{
			int categoryId = (int)record.Idx;

			string title = string.Empty;
			if(m_dictIndexLabel.ContainsKey(categoryId))
			{
				continue;
			}

			AcHelpParam param = m_helpParamList.FirstOrDefault(p => p.CategoryId == categoryId);
			if(param != null)
			{
				title = param.TitleKey;
			}

			m_dictIndexLabel.Add(categoryId, title);
		}
	}

	private void Start()
	{
		m_buttonClose.gameObject.SetActive(false);
	}

	private void Update()
	{
		// Escape or Menu only act while fully shown, so a key press during a fade does nothing.
		if(m_sequence == ESequence.Show && (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu)))
		{
			//閉じる処理.
			OnClickCloseButton();
		}
	}

	/// <summary>
	/// Example: aDepth 11 puts this window at 11 and each list controller's panel at 12, so the
	/// list rows draw above the window.
	/// </summary>
	public void SetPanelDepth(int aDepth)
	{
		m_panel.depth = aDepth;
		foreach(AcHelpListController ctrl in m_listController)
		{
			if(ctrl != null && ctrl.Panel != null)
			{
				ctrl.Panel.depth = aDepth + 1;
			}
		}
	}

	/// <summary>
	/// インデックスリストを開く.
	/// </summary>
	public void OpenIndexList()
	{
		// 配置しておく、読み込んだら大分時間かかりそう.
		CreateIndexList();
		
		// リスト開く.
		StartCoroutine(OpenListCoroutine(ListType.IndexList));
	}

	/// <summary>
	/// 閉じるボタンを押した.
	/// </summary>
	public void OnClickCloseButton()
	{
		// From the index list this closes the whole help list; from a help list it goes back to
		// the index instead.
		if(m_nowDispListType == ListType.IndexList)
		{
			// ヘルプを閉じる.
			HideAllList();

			// 黒幕を非表示、ウィンドウを閉じる.
			StartCoroutine(CloseWindowAndDestroy());

			// The close callback runs at once, while CloseWindowAndDestroy is still waiting on
			// later frames.
			if(m_callbackClose != null)
			{
				m_callbackClose();
			}
			
			// タップ音.
			AcUISoundController.PlayOK();
		}
		else
		{
			// インデックスリストへ.
			StartCoroutine(OpenListCoroutine(ListType.IndexList));
		}
	}

	/// <summary>
	/// フェード終了時.
	/// </summary>
	public void OnFadeFinished()
	{
		// Any sequence other than Open is taken as the end of a close.
		if(m_sequence == ESequence.Open)
		{
			m_buttonClose.gameObject.SetActive(true);
			m_sequence = ESequence.Show;
		}
		else
		{
			m_sequence = ESequence.Hide;
		}
	}

	/// <summary>
	/// インデックスリスト作成.
	/// </summary>
	private void CreateIndexList()
	{
		List<GameObject> createList = new List<GameObject>();
		foreach(int index in m_dictIndexLabel.Keys)
		{
			// 作成.
			AcHelpListItem item = CreateListItem();
			if(item == null)
			{
				continue;
			}

			// 初期化.
			string textKey = string.Empty;
			if(!string.IsNullOrEmpty(m_dictIndexLabel[index]))
			{
				textKey = AcMasterDataText.GetText(m_dictIndexLabel[index]);
			}
			
			item.SetInfo((uint)index, textKey, OnClickIndexItem);
			
			// リストの配列に格納.
			createList.Add(item.gameObject);
		}

		// SetItemObjects replaces whatever rows the index controller held before.
		m_listController[(int)ListType.IndexList].SetItemObjects(createList.ToArray());
	}

	/// <summary>
	/// インデックスの項目を押した.
	/// </summary>
	private void OnClickIndexItem(uint aId)
	{
		// ヘルプリスト作成.
		if(m_nowListIndex != aId)
		{
			// Rows are rebuilt only when the category changes, so picking the same category again
			// keeps the existing rows.
			CreateHelpList((HelpDefine.EHelpIndex)(int)aId);
			m_nowListIndex = aId;
		}

		// リスト開く.
		StartCoroutine(OpenListCoroutine(ListType.HelpList));
	}

	/// <summary>
	/// ヘルプリスト作成.
	/// </summary>
	private void CreateHelpList(HelpDefine.EHelpIndex aIndex)
	{
		// 対象インデックスを取得.
		AcMasterDataHelpRecord[] records = AcMasterDataHelp.GetRecordFromIndex((uint)(int)aIndex);
		List<GameObject> createList = new List<GameObject>();
		foreach(AcMasterDataHelpRecord record in records)
		{
			AcHelpListItem item = CreateListItem();
			if(item == null)
			{
				continue;
			}

			// 初期化.
			string textKey = AcMasterDataText.GetText(record.IdxKey);
			// The row carries the record id, which OnClickHelpItem passes on to
			// AcHelpPanel.OpenHelp.
			item.SetInfo(record.Id, textKey, OnClickHelpItem);

			// リストの配列に格納.
			createList.Add(item.gameObject);
		}

		m_listController[(int)ListType.HelpList].SetItemObjects(createList.ToArray());
	}

	/// <summary>
	/// リストを開くコルーチン.
	/// </summary>
	private IEnumerator OpenListCoroutine(ListType aListType)
	{
		// 全リスト収納.
		HideAllList();

		// One frame passes between hiding the lists and reopening the window.
		yield return 0;

		// 黒幕と一緒にウィンドウを開く.
		OpenWindow();
		
		// OpenWindow does nothing unless the sequence is Hide. If the window is already shown this
		// loop exits at once; otherwise it waits for OnFadeFinished to set Show.
		while(m_sequence != ESequence.Show)
		{
			yield return 0;
		}

		m_buttonLabel.text = AcMasterDataText.GetText("TX_UI_BACK");
		m_listController[(int)aListType].ShowList();

		m_nowDispListType = aListType;
	}
	
	/// <summary>
	/// 黒幕を非表示、ウィンドウを閉じる.
	/// </summary>
	private IEnumerator CloseWindowAndDestroy()
	{
		// 全リスト削除.
		yield return 0;

		// If a fade-in is still running, this waits for it, because CloseWindow only acts from
		// Show and would otherwise be skipped.
		while(m_sequence == ESequence.Open)
		{
			yield return 0;
		}

		ClearAllList();

		// 黒幕と一緒にウィンドウを閉じる.
		CloseWindow();
		
		while(m_sequence != ESequence.Hide)
		{
			yield return 0;
		}
		
		// The whole list object is destroyed once the close fade reports Hide; AcHelpPanel builds
		// a new one on the next OpenList.
		Destroy(gameObject);
	}

	/// <summary>
	/// ウィンドウを開く.
	/// </summary>
	private void OpenWindow()
	{
		if(m_sequence != ESequence.Hide)
		{
			return;
		}

		m_windowTweener.Open(OnFadeFinished);
		
		m_sequence = ESequence.Open;
	}

	/// <summary>
	/// ウィンドウを閉じる.
	/// </summary>
	private void CloseWindow()
	{
		if(m_sequence != ESequence.Show)
		{
			return;
		}

		// 全リスト隠す.
		HideAllList();
		
		m_buttonClose.gameObject.SetActive(false);
		m_windowTweener.Close(OnFadeFinished);

		m_sequence = ESequence.Close;
	}

	/// <summary>
	/// すべてのリストを隠す.
	/// </summary>
	private void HideAllList()
	{
		foreach(AcHelpListController listCtrl in m_listController)
		{
			listCtrl.HideList();
		}
	}
	/// <summary>
	/// すべてのリストを削除
	/// </summary>
	private void ClearAllList()
	{
		foreach(AcHelpListController listCtrl in m_listController)
		{
			listCtrl.ClearItemObjects();
		}
	}

	/// <summary>
	/// ヘルプの項目を押した.
	/// </summary>
	private void OnClickHelpItem(uint aId)
	{
		// The window fades out first; OpenHelpCoroutine waits 0.3 s of scaled time before the view
		// opens.
		CloseWindow();

		StartCoroutine(OpenHelpCoroutine(aId));
	}

	/// <summary>
	/// ヘルプを開くコルーチン.
	/// </summary>
	private IEnumerator OpenHelpCoroutine(uint aId)
	{
		// ウィンドウ閉じて.
		yield return new WaitForSeconds(0.3f);

		// ヘルプを開く.
		AcHelpPanel.Instance.OpenHelp(aId, OnCloseHelpView);
	}

	/// <summary>
	/// ヘルプビューを閉じたときのコールバック.
	/// </summary>
	private void OnCloseHelpView()
	{
		// リストに戻る.
		StartCoroutine(ReturnListCoroutine());
	}

	/// <summary>
	/// リスト戻るコルーチン.
	/// </summary>
	private IEnumerator ReturnListCoroutine()
	{
		// OnCloseHelpView reaches here through AcHelpPanel when the view closes. After 0.3 s the
		// window reopens on the help list of m_nowListIndex, whose rows were left in place.
		yield return new WaitForSeconds(0.3f);
		
		// リスト開く.
		StartCoroutine(OpenListCoroutine(ListType.HelpList));
	}

	/// <summary>
	/// リスト項目作成.
	/// </summary>
	private AcHelpListItem CreateListItem()
	{
		// 生成.
		GameObject obj = Instantiate(m_prefabItemObject) as GameObject;
		// ここで親子付ける場合はローカルポジションを0に入れないとレイヤー飛ばないのでここでは入れない.
		
		// オフセットを変更しておく.
		obj.transform.localPosition = new Vector3(0, 0, (-0.1f));
		// The row is not parented yet; SetItemObjects later parents it under the grid and resets
		// its position and scale.
		obj.transform.localScale = new Vector3(1, 1, 1);
		
		// 情報取得.
		AcHelpListItem item = obj.GetComponent<AcHelpListItem>();
		// A prefab without AcHelpListItem yields null and its instance is destroyed; both list
		// builders skip such rows.
		if(item == null)
		{
			Destroy(obj);
			return null;
		}

		return item;
	}
}
