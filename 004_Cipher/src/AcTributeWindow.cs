/*
 * Lets the player pick owned items to hand over for one NPC tribute request, listing matching
 * entries from the bag and the warehouse on two tabs. The caller sets the request with
 * SetTributeData and then opens the window with a result callback. Item lists are built only after
 * the open tween reaches Show, in OnFinishedTween. Each list item calls back UpdateTributeButton,
 * which enables the tribute button only when the selected count equals the requested count. The
 * tribute or cancel button closes the window, and when the close tween ends the callback receives
 * the outcome and the selected items before every list item is destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 依頼貢納品画面
/// </summary>
public class AcTributeWindow : AcWindowBase<AcTributeWindow>
{

#region enum

	/// <summary>
	/// タブ
	/// </summary>
	public enum ECategory
	{
		/// <summary>
		/// Awake pairs Bag with index 0 and Warehouse with index 1 of the serialized tab, panel and
		/// grid arrays.
		/// </summary>
		Bag = 0,
		Warehouse,
	}

#endregion



#region serialize members

	/// <summary>
	/// Cloned once per matching owned item; a clone without an AcTributeListItem is destroyed by
	/// CreateListItem and skipped.
	/// </summary>
	[SerializeField]
	private GameObject m_prefabListItem = null;

	/// <summary>
	/// This array and the grid and tab arrays need at least two entries each, index 0 for the bag
	/// and 1 for the warehouse, or Awake throws.
	/// </summary>
	[SerializeField]
	private UIDraggablePanel[] m_draggablePanels = null;

	[SerializeField]
	private UIGrid[] m_grids = null;

	[SerializeField]
	private UIToggle[] m_tabs = null;

	[SerializeField]
	private UIButton m_buttonTribute = null;

	[SerializeField]
	private UIButton m_buttonCancel = null;

#endregion



#region private members

	private Dictionary<ECategory, UIToggle> m_dictTab = new Dictionary<ECategory, UIToggle>();
	private Dictionary<ECategory, UIDraggablePanel> m_dictDraggablePanel = new Dictionary<ECategory, UIDraggablePanel>();
	private Dictionary<ECategory, UIGrid> m_dictGrid = new Dictionary<ECategory, UIGrid>();

	/// <summary>
	/// List items built for each tab; the GetSelected methods treat an entry whose IsActive is true
	/// as selected, and ClearList empties both lists.
	/// </summary>
	private List<AcTributeListItem> m_itemsInBag = new List<AcTributeListItem>();
	private List<AcTributeListItem> m_itemsInWarehouse = new List<AcTributeListItem>();

	private ECategory m_nowTabCategory = ECategory.Bag;

	/// <summary>
	/// InitList reads its ItemId and UpdateTributeButton reads its Count, so it must be set before
	/// the open tween finishes.
	/// </summary>
	private MasterDataSequence.LcDataNpcTribute m_tributeData = null;

	/// <summary>
	/// Receives the success flag plus the selected bag and warehouse items when the close tween
	/// ends.
	/// </summary>
	private System.Action<bool, AcItemOwn[], AcItemOwn[]> m_callbackResult = null;
	private bool m_tributeResult = false;

#endregion



#region public methods

	/// <summary>
	/// 今開いているカテゴリ
	/// </summary>
	public ECategory NowCategory
	{
		get { return m_nowTabCategory; }
	}

	/// <summary>
	/// 貢納品データ
	/// </summary>
	public void SetTributeData(MasterDataSequence.LcDataNpcTribute aData)
	{
		// A null request is ignored and the previous one stays in effect.
		if (aData == null)
		{
			return;
		}

		m_tributeData = aData;
	}

	/// <summary>
	/// ウィンドウを開く
	/// </summary>
	/// <param name="aCallback">閉じたときに結果を渡すためのコールバック</param>
	public void WindowOpen(System.Action< bool, AcItemOwn[], AcItemOwn[] > aCallback)
	{
		// The base call does nothing unless the window is hidden or closing, but the label, button
		// and callback setup below still runs.
		base.WindowOpen();

		// タブ
		UILabel bagTab = m_tabs[0].gameObject.GetComponentInChildren<UILabel>();
		bagTab.text = AcMasterDataText.GetText( "TX_QST_DELIVER001" );
		
		UILabel warehouseTab = m_tabs[1].gameObject.GetComponentInChildren<UILabel>();
		warehouseTab.text = AcMasterDataText.GetText( "TX_QST_DELIVER002" );

		// ボタン
		m_buttonTribute.gameObject.SetActive(false);
		
		m_buttonCancel.gameObject.SetActive(false);

		// コールバック
		m_callbackResult = aCallback;
		// Reset so that a close by any path other than the tribute button reports failure.
		m_tributeResult = false;
	}

	/// <summary>
	/// ウィンドウを閉じる
	/// </summary>
	public override void WindowClose()
	{
		m_buttonTribute.gameObject.SetActive(false);
		m_buttonCancel.gameObject.SetActive(false);

		// Both lists are shifted aside while the close tween plays; their objects are destroyed
		// later, in ClearList.
		ShowList(ECategory.Bag, false);
		ShowList(ECategory.Warehouse, false);

		base.WindowClose();
	}

	/// <summary>
	/// 選択した所持アイテムのリストを取得する
	/// </summary>
	/// <returns></returns>
	public List< AcItemOwn > GetSelectedItemsInBag()
	{
		List<AcItemOwn> items = new List<AcItemOwn>();

		// Collects only entries whose IsActive is true, in list order; when nothing is selected
		// the list comes back empty.
		foreach( var listItem in m_itemsInBag )
		{
			if( listItem.IsActive == false )
			{
				continue;
			}

			items.Add( listItem.ItemOwn );
		}

		return items;
	}

	/// <summary>
	/// 選択した倉庫アイテムのリストを取得する
	/// </summary>
	/// <returns></returns>
	public List< AcItemOwn > GetSelectedItemsInWarehouse()
	{
		List<AcItemOwn> items = new List<AcItemOwn>();

		foreach( var listItem in m_itemsInWarehouse )
		{
			if( listItem.IsActive == false )
			{
				continue;
			}

			items.Add( listItem.ItemOwn );
		}

		return items;
	}

	/// <summary>
	/// 持ち物タブをクリック
	/// </summary>
	public void OnClickBagTab()
	{
		AcUISoundController.PlayClick();

		// The warehouse list is only shifted aside, not destroyed, so selections survive tab
		// switches.
		ShowList(ECategory.Bag, true);
		ShowList(ECategory.Warehouse, false);

		m_nowTabCategory = ECategory.Bag;
	}

	/// <summary>
	/// 倉庫タブをクリック
	/// </summary>
	public void OnClickWarehouseTab()
	{
		AcUISoundController.PlayClick();

		ShowList(ECategory.Bag, false);
		ShowList(ECategory.Warehouse, true);

		m_nowTabCategory = ECategory.Warehouse;
	}

#endregion



#region private methods

	/// <summary>
	/// 開始
	/// </summary>
	protected override void Awake()
	{
		// 深度の調整
		foreach (UIDraggablePanel panel in m_draggablePanels)
		{
			// Panels without a UIPanel are skipped; the rest get a depth one above the window
			// panel so the scrolling lists draw over it.
			UIPanel uiPanel = panel.gameObject.GetComponent<UIPanel>();
			if (uiPanel == null)
			{
				continue;
			}

			uiPanel.depth = m_windowTweener.Panel.depth + 1;
		}

		// カテゴリ別オブジェクトの登録
		m_dictTab.Add(ECategory.Bag, m_tabs[0]);
		m_dictTab.Add(ECategory.Warehouse, m_tabs[1]);

		// スクロールするパネル
		m_dictDraggablePanel.Add(ECategory.Bag, m_draggablePanels[0]);
		m_dictDraggablePanel.Add(ECategory.Warehouse, m_draggablePanels[1]);
		
		// リストを格納しているGrid
		m_dictGrid.Add(ECategory.Bag, m_grids[0]);
		m_dictGrid.Add(ECategory.Warehouse, m_grids[1]);


		// Base Awake runs after the dictionaries are filled; it disables the collider and adds the
		// one-frame disable helper to the contents.
		base.Awake();
	}

	/// <summary>
	/// ウィンドウのアニメーションが終了した時
	/// </summary>
	protected override void OnFinishedTween()
	{
		// Show means the open tween just ended; otherwise the close tween ended and the base has
		// already set Hide.
		if( m_sequence == ESequence.Show )
		{
			m_buttonTribute.gameObject.SetActive( true );
			m_buttonCancel.gameObject.SetActive( true );

			// リスト作成
			InitList();

			UILabel labelCancel = m_buttonCancel.gameObject.GetComponentInChildren<UILabel>();
			labelCancel.text = AcMasterDataText.GetText( "TX_QST_DELIVER003" );

			// タブを初期化
			m_dictTab[ECategory.Bag].value = true;
			// Setting the toggle and calling the handler directly shows the bag list and keeps
			// m_nowTabCategory in step with the toggle.
			OnClickBagTab();

			// Leaves the button disabled after the UpdateTributeButton call inside InitList; list
			// item callbacks re-evaluate it.
			m_buttonTribute.isEnabled = false;
		}
		else
		{
			if( m_callbackResult != null )
			{
				if( m_tributeResult )
				{
					// Selections are read before ClearList destroys the items; reversing that
					// order would hand the callback empty arrays.
					var bagItems = GetSelectedItemsInBag();
					var warehouseItems = GetSelectedItemsInWarehouse();
					m_callbackResult.Invoke( m_tributeResult, bagItems.ToArray(), warehouseItems.ToArray() );
				}
				else
				{
					// A cancel, or any close without the tribute button, passes null arrays rather
					// than empty ones.
					m_callbackResult.Invoke( m_tributeResult, null, null );
				}
			}

			ClearList();
		}
	}

	/// <summary>
	/// 開始
	/// </summary>
	private void Start()
	{
	}
	
	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
	}

	/// <summary>
	/// アイテムのデータを持ち物から探す
	/// </summary>
	private List<AcItemOwn> GetItemsFromBag(uint aItemId)
	{
		List<AcItemOwn> foundDatas = new List<AcItemOwn>();

		// Linear scan: several stacks with the same ItemId each yield their own entry, and no
		// match yields an empty list.
		foreach (var itemOwn in SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList)
		{
			if (itemOwn.ItemId != aItemId)
			{
				continue;
			}

			foundDatas.Add(itemOwn);
		}

		return foundDatas;
	}

	/// <summary>
	/// アイテムのデータを倉庫から探す
	/// </summary>
	private List<AcItemOwn> GetItemsFromWarehouse(uint aItemId)
	{
		List<AcItemOwn> foundDatas = new List<AcItemOwn>();

		foreach (var itemOwn in SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList)
		{
			if (itemOwn.ItemId != aItemId)
			{
				continue;
			}

			foundDatas.Add(itemOwn);
		}

		return foundDatas;
	}

	/// <summary>
	/// リストをクリアする
	/// </summary>
	private void ClearList()
	{
		foreach (var data in m_itemsInBag)
		{
			// Destroy only takes effect at the end of the frame, so the lists are cleared right
			// after to drop references to the destroyed objects.
			GameObject.Destroy(data.gameObject);
		}

		foreach (var data in m_itemsInWarehouse)
		{
			GameObject.Destroy(data.gameObject);
		}

		m_itemsInBag.Clear();
		m_itemsInWarehouse.Clear();
	}

	/// <summary>
	/// リストを作成する
	/// </summary>
	private void InitList()
	{
		// Without a request, or without a master record for its item, nothing is rebuilt and the
		// lists stay as they were.
		if( m_tributeData == null )
		{
			return;
		}
		
		var targetMasterData = AcMasterDataItem.GetRecord( m_tributeData.ItemId );
		if( targetMasterData == null )
		{
			return;
		}

		// Removes items left from an earlier open before the new ones are built.
		ClearList();

		// アイテムを拾ってくる
		List<AcItemOwn> foundDatasOnBag = GetItemsFromBag(m_tributeData.ItemId);
		foreach (var ownItem in foundDatasOnBag)
		{
			AcTributeListItem baseButton = CreateListItem(ownItem);
			if (baseButton == null)
			{
				continue;
			}

			// リストの親をスクロールパネルに設定する
			baseButton.gameObject.transform.parent = m_dictGrid[ECategory.Bag].gameObject.transform;
			// Assigning transform.parent keeps the world transform, so scale and position are
			// reset under the grid; ResetListPosition lays the items out one frame later.
			baseButton.gameObject.transform.localScale = Vector3.one;
			baseButton.gameObject.transform.localPosition = Vector3.zero;

			m_itemsInBag.Add(baseButton);
		}

		// The bag list stays shifted aside here; OnClickBagTab shows it after InitList returns.
		ShowList(ECategory.Bag, false);
		StartCoroutine(ResetListPosition(ECategory.Bag));

		// アイテムを拾ってくる
		List<AcItemOwn> foundDatasOnWarehouse = GetItemsFromWarehouse(m_tributeData.ItemId);
		foreach (var ownItem in foundDatasOnWarehouse)
		{
			AcTributeListItem baseButton = CreateListItem(ownItem);
			if (baseButton == null)
			{
				continue;
			}

			// リストの親をスクロールパネルに設定する
			baseButton.gameObject.transform.parent = m_dictGrid[ECategory.Warehouse].gameObject.transform;
			baseButton.gameObject.transform.localScale = Vector3.one;
			baseButton.gameObject.transform.localPosition = Vector3.zero;

			m_itemsInWarehouse.Add(baseButton);
		}

		ShowList(ECategory.Warehouse, false);
		StartCoroutine(ResetListPosition(ECategory.Warehouse));

		UpdateTributeButton();
	}

	/// <summary>
	/// アイテム枠の作成
	/// </summary>
	private AcTributeListItem CreateListItem(AcItemOwn aItem)
	{
		// Returns null and destroys the clone when the prefab has no AcTributeListItem.
		GameObject baseObject = GameObject.Instantiate(m_prefabListItem) as GameObject;
		
		AcTributeListItem baseButton = baseObject.GetComponent<AcTributeListItem>();
		if (baseButton == null)
		{
			GameObject.Destroy(baseObject);
			return null;
		}

		// Handing UpdateTributeButton to the item lets a selection change recount the totals.
		baseButton.SetItemInfo(aItem, UpdateTributeButton);
		return baseButton;
	}

	/// <summary>
	/// 貢納ボタンをクリック
	/// </summary>
	private void OnClickTributeButton()
	{
		AcUISoundController.PlayOK();

		// Set before WindowClose so that OnFinishedTween, after the close tween, passes the
		// selected items to the callback.
		m_tributeResult = true;
		WindowClose();
	}

	/// <summary>
	/// キャンセルボタンをクリック
	/// </summary>
	private void OnClickCancelButton()
	{
		AcUISoundController.PlayCancel();

		m_tributeResult = false;
		WindowClose();
	}

	/// <summary>
	/// リストを表示するかどうか
	/// </summary>
	private void ShowList(ECategory aCategory, bool aShow)
	{
		if (aShow)
		{
			// Showing snaps the panel back to its local origin and fades it in from alpha 0.
			m_dictDraggablePanel[aCategory].transform.localPosition = Vector3.zero;

			var panel = m_dictDraggablePanel[aCategory].gameObject.GetComponent<UIPanel>();
			if (panel != null)
			{
				StartCoroutine(FadePanel(panel));
			}
		}
		else
		{
			// Hiding shifts the panel 1000 units along x instead of deactivating it, so its items
			// and their selections stay alive.
			m_dictDraggablePanel[aCategory].transform.localPosition = new Vector3(1000, 0, 0);
		}
	}

	/// <summary>
	/// 貢納ボタンの更新
	/// </summary>
	private void UpdateTributeButton()
	{
		AcUISoundController.PlayClick();

		var bagItems = GetSelectedItemsInBag();
		uint bagCount = (uint)bagItems.Count;

		var warehouseItems = GetSelectedItemsInWarehouse();
		uint warehouseCount = (uint)warehouseItems.Count;

		// Example: with a request Count of 3, two items selected in the bag plus one in the
		// warehouse gives 3 and enables the button; a fourth selection disables it again.
		uint totalCount = bagCount + warehouseCount;
		
		string origin = AcMasterDataText.GetText("TX_QST_DELIVER004");
		// TX_QST_DELIVER005 is a format string that takes the selected total and then the required
		// count.
		string withcount = string.Format(AcMasterDataText.GetText( "TX_QST_DELIVER005" ), totalCount, m_tributeData.Count );

		UILabel label = m_buttonTribute.gameObject.GetComponentInChildren<UILabel>();
		if (label != null)
		{
			label.text = origin + "\n" + withcount;
		}

		m_buttonTribute.isEnabled = (totalCount == m_tributeData.Count);
	}

	/// <summary>
	/// パネルをフェードさせる
	/// </summary>
	/// <param name="aPanel"></param>
	private IEnumerator FadePanel(UIPanel aPanel)
	{
		// Alpha rises by 3 per second: at 60 fps each frame adds about 0.05, so the panel is
		// opaque after about 20 frames, or a third of a second.
		aPanel.alpha = 0;
		float alpha = 0.0f;

		do
		{
			yield return 0;

			// 再生
			alpha = Mathf.Clamp01(alpha + Time.deltaTime * 3.0f);
			aPanel.alpha = alpha;

		} while (alpha < 1.0f);
	}

	/// <summary>
	/// Gridとパネルの位置をリストをリセットする
	/// </summary>
	/// <param name="aCategory"></param>
	private IEnumerator ResetListPosition(ECategory aCategory)
	{
		// 少し待ってからリセットするとうまく行く
		yield return 0;

		// Gridを補正
		m_dictGrid[aCategory].Reposition();

		// パネルを補正
		m_dictDraggablePanel[aCategory].ResetPosition();
	}

#endregion

}
