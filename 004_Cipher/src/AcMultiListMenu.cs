/*
 * Shows several scrollable item lists in one window, one list panel at a time. Awake builds an
 * empty item list for each grid and hides every list panel. WindowOpen and WindowClose move the
 * sequence from Hide to Open to Show, and from Show to Close to Hide, through the tweener, whose
 * callback shows or hides the active panel and notifies the event receiver by SendMessage.
 * AddItemObject parents each item under a grid and gives it its list position as its index. The
 * grid is laid out one frame later through InitItemObjects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class AcMultiListMenu : MonoBehaviour {

	// バッグと倉庫のリストのパネル
	public enum ePanel
	{
		Bag,
		Warehouse,
	}

	public enum ESequence
	{
		Hide,
		Open,
		Show,
		Close,
	}

	// Serialize
	[SerializeField] protected GameObject		m_contentsObject;	// 画面生成時に一緒に生成するオブジェクト
	[SerializeField] protected BoxCollider		m_collider;			// 非表示時に当たり判定をなくす
	[SerializeField] protected GameObject		m_eventReceiver;	// イベントを通知するオブジェクト
	[SerializeField] protected AcWindowTweener	m_windowTweener;	// ウィンドウオープン/クローズ用トゥイーナー
	[SerializeField] private UIDraggablePanel[]	m_draggablePanel;
	[SerializeField] private UIGrid[]			m_listGrid;			// リスト子要素配置用
	[SerializeField] private UIButton			m_backButton;

	// 内部で使うフィールド
	protected ESequence							m_sequence;
	/// <summary>
	/// Each list matches m_listGrid by index, and m_listPanel matches m_draggablePanel, so the
	/// serialized grid and draggable panel arrays must be in the same order.
	/// </summary>
	private List<GameObject>[]					m_listItemObject;
	private UIPanel[]							m_listPanel;
	/// <summary>
	/// Starts at 0, so the first panel is the active one on Start.
	/// </summary>
	private int									m_activePanelIndex;


	public GameObject EventReceiver { get { return m_eventReceiver; } set { m_eventReceiver = value; } }
	public ESequence NowSequence { get { return m_sequence; } }
	public UIButton BackButton { get { return m_backButton; } }
	// リスナーを取得するためのプロパティ
	public UIPanel Panel { get { return m_windowTweener.Panel; } }
	// 表示中のパネル
	public int ActivePanelIndex { get { return m_activePanelIndex; } }
	/// <summary>
	/// These do no range check and rely on ChangePanel, the only setter, validating the index.
	/// </summary>
	public UIPanel ActivePanel { get { return m_listPanel[m_activePanelIndex]; } }
	public UIGrid ActiveGrid { get { return m_listGrid[m_activePanelIndex]; } }
	public List<GameObject> ActiveList { get { return m_listItemObject[m_activePanelIndex]; } }


	public void SetPanelDepth( int aDepth )
	{
		UIPanel panel = m_windowTweener.Panel;
		panel.depth = aDepth;

		foreach( var v in m_listPanel )
		{
			// List panels get one more than the window depth so they draw above it.
			v.depth = aDepth + 1;
		}
	}

	public void AddItemObject( GameObject aItemObject, int aListIndex )
	{
		// Invalid or null-grid indexes are logged and the item is left unparented and untracked.
		if ( aListIndex >= m_listGrid.Length || aListIndex < 0 || m_listGrid[aListIndex] == null )
		{
			LcLogger.Error( "MultiListMenu : aListIndex is invalid value[ " + aListIndex + " ]" );
			return;
		}

		// アイテムのセットアップ
		AcListItemBase item = aItemObject.GetComponent<AcListItemBase>();
		if ( item != null )
		{
			// An item's index is the number of items already in the list, which is its position
			// in the list once it is added.
			item.ItemIndex = m_listItemObject[aListIndex].Count;
			item.SetNonSelectedColor();
		}

		// 親子に入れ込む
		Transform trans = aItemObject.transform;

		// Local transform is reset after reparenting so the grid's Reposition alone decides
		// placement.
		trans.parent = m_listGrid[aListIndex].gameObject.transform;
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.identity;
		trans.localScale = Vector3.one;

		// 持っている場合は自動的にドラッグするようにさせる
		UIDragPanelContents drag = aItemObject.GetComponent<UIDragPanelContents>();
		if ( drag != null )
		{
			// Items with a drag component scroll the draggable panel of the same list index.
			drag.draggablePanel = m_draggablePanel[aListIndex];
		}

		// リストに入れ込む
		m_listItemObject[aListIndex].Add( aItemObject );
	}

	// リストの数を返す
	public int GetItemCount( int aListIndex )
	{
		if ( aListIndex >= m_listGrid.Length || aListIndex < 0 || m_listGrid[aListIndex] == null )
		{
			LcLogger.Error( "MultiListMenu : aListIndex is invalid value[ " + aListIndex + " ]" );
			// An invalid index is logged and counts as an empty list.
			return 0;
		}
		return m_listItemObject[aListIndex].Count;
	}

	// リストを返す
	public List<GameObject> GetItemList( int aListIndex )
	{
		return m_listItemObject[aListIndex];
	}
	
	public void RemoveItemObject( GameObject aItemObject, int aListIndex )
	{
		List<GameObject> itemList = m_listItemObject[aListIndex];

		AcListItemBase item = aItemObject.GetComponent<AcListItemBase>();
		// アイテムのインデックスを再設定する
		if ( item != null )
		{
			// Items after the removed one shift down by one, for example removing index 1 of four
			// renumbers 2 and 3 to 1 and 2. This relies on ItemIndex matching the list position
			// and runs before the removal.
			for ( int setIndex = item.ItemIndex + 1; setIndex < itemList.Count; ++setIndex )
			{
				GameObject nextItemObject = itemList[setIndex];
				AcListItemBase nextItem = nextItemObject.GetComponent<AcListItemBase>();
				if ( nextItem != null )
				{
					nextItem.ItemIndex = setIndex - 1;
					// 選択状態でない場合は非選択状態にする
					if ( !nextItem.IsSelectedColor() )
					{
						// Only unselected items are recoloured, so a selected item keeps its
						// highlight.
						nextItem.SetNonSelectedColor();
					}
				}
			}
		}
		// リストから消す
		itemList.Remove( aItemObject );
	}

	// リストに入っているすべてのオブジェクトを破棄する
	public void ClearAllItemObject( bool aIsDestroy = true )
	{
		foreach( var itemList in m_listItemObject )
		{
			// With false the objects survive and only the lists are emptied, which is what
			// OnDestroy uses.
			if ( aIsDestroy )
			{
				foreach( GameObject itemObject in itemList )
				{
					Destroy( itemObject );
				}
			}
			itemList.Clear();
		}
	}

	// 子要素を整理する
	public void Reposition()
	{
		StartCoroutine( InitItemObjects() );
	}

	// スクロールが必要ないパネルは動かなくする
	public void DisableDragNotNeedPanel( int aIndex )
	{
		StartCoroutine( StateDisableDragNotNeedPanel( aIndex ) );
	}

	private IEnumerator StateDisableDragNotNeedPanel( int aIndex )
	{
		// Waiting a frame means children destroyed this frame, which Unity removes at frame end,
		// are no longer counted.
		yield return null;

		UIGrid grid = m_listGrid[aIndex];
		UIPanel panel = m_draggablePanel[aIndex].panel;

		// 現在の子アイテム数
		int item_num = grid.transform.childCount;
		// 表示できる数
		Vector4 size = panel.clipRange;
		if ( panel.clipping == UIDrawCall.Clipping.SoftClip )
		{
			// With height 400, softness 20 and cell height 95, (400 − 20) / 95 gives 4 visible
			// rows; four or fewer children turn dragging off.
			size.w -= panel.clipSoftness.y;
		}
		int can_disp_num = (int)( size.w / grid.cellHeight );

		if ( item_num <= can_disp_num )
		{
			m_draggablePanel[aIndex].enabled = false;
		}
		else
		{
			m_draggablePanel[aIndex].enabled = true;
		}
	}

	// 開いているかどうか
	public bool IsOpen()
	{
		return m_sequence != ESequence.Hide;
	}

	// 開ききってるかどうか
	public bool IsOpenComplete()
	{
		return m_sequence == ESequence.Show;
	}

	// パネルを切り替える
	public void ChangePanel( int aIndex )
	{
		if ( aIndex >= m_listPanel.Length || aIndex < 0 || m_listPanel[aIndex] == null )
		{
			LcLogger.Error( "MultiListMenu : aIndex is invalid [ " + aIndex + " ]" );
			return;
		}
		if ( m_activePanelIndex == aIndex )
		{
			return;
		}

		// The old panel goes transparent and inactive before the new one is activated and made
		// opaque.
		m_listPanel[m_activePanelIndex].alpha = 0;
		m_listPanel[m_activePanelIndex].gameObject.SetActive( false );

		m_listPanel[aIndex].gameObject.SetActive( true );
		m_listPanel[aIndex].alpha = 1;

		if ( m_listGrid[aIndex].enabled )
		{
			m_listGrid[aIndex].Reposition();
		}
		// The new panel's scroll position is reset when switching lists.
		m_draggablePanel[aIndex].ResetPosition();
		m_activePanelIndex = aIndex;
	}

	// ウィンドウを開く
	public void WindowOpen()
	{
		// 待機状態でない場合は開かない
		if ( m_sequence != ESequence.Hide )
		{
			return;
		}

		// 子要素の整理
		StartCoroutine( InitItemObjects() );

		m_collider.enabled = true;

		// ウィンドウ開始演出
		m_sequence = ESequence.Open;
		m_windowTweener.Open( FinishedTween );
	}

	// ウィンドウを閉じる
	public void WindowClose()
	{
		// 表示中でない場合は閉じない
		if ( m_sequence != ESequence.Show )
		{
			return;
		}

		// ウィンドウ終了演出
		m_sequence = ESequence.Close;
		m_windowTweener.Close( FinishedTween );
	}


	// ==================================================================
	#region -- MonoBehaviour --
	private void Awake()
	{
		// リストの初期化
		int listIndex = 0;
		m_listItemObject = new List<GameObject>[m_listGrid.Length];
		foreach( var g in m_listGrid )
		{
			m_listItemObject[listIndex] = new List<GameObject>();
			++listIndex;
		}

		if ( m_collider == null )
		{
			// Falls back to a BoxCollider on this object when none is assigned.
			m_collider = gameObject.GetComponent<BoxCollider>();
		}

		// コライダーを無効にする
		m_collider.enabled = false;

		// パネルも非表示にしておく
		m_listPanel = new UIPanel[m_draggablePanel.Length];
		int i = 0;
		foreach( var p in m_draggablePanel )
		{
			// Each draggable panel must carry a UIPanel on the same object.
			m_listPanel[i] = p.gameObject.GetComponent<UIPanel>();
			m_listPanel[i].alpha = 0f;
			m_listPanel[i].gameObject.SetActive( false );
			++i;
		}
	}

	private void Start()
	{
		for ( int i = 0; i < m_listPanel.Length; ++i )
		{
			// Only the active panel is activated; its alpha stays 0 until opening finishes.
			m_listPanel[i].gameObject.SetActive( i == m_activePanelIndex );
		}
	}
	#endregion


	// ==================================================================
	#region -- event function --
	// 開いたり閉じたり終了時の関数
	private void FinishedTween()
	{
		// 開き終わった
		if ( m_sequence == ESequence.Open )
		{
			m_sequence = ESequence.Show;
		}
		// 閉じ終わった
		else
		{
			m_collider.enabled = false;
			m_sequence = ESequence.Hide;
		}

		OnFinishedTween();
	}

	private void OnFinishedTween()
	{
		if ( m_sequence == ESequence.Show )
		{
			// The active panel is shown and laid out only once the open animation is complete.
			m_listPanel[m_activePanelIndex].gameObject.SetActive( true );
			m_listPanel[m_activePanelIndex].alpha = 1;
			StartCoroutine( InitItemObjects() );
			SendEvent( "ListMenuOpen" );
		}
		else
		{
			m_listPanel[m_activePanelIndex].alpha = 0;
			m_listPanel[m_activePanelIndex].gameObject.SetActive( false );
			SendEvent( "ListMenuClose" );
		}
	}

	// 閉じるボタン
	public void OnBackButton()
	{
		AcUISoundController.PlayCancel();
		WindowClose();
	}

	// 破棄した時
	void OnDestroy()
	{
		ClearAllItemObject( false );
	}
	#endregion


	// ==================================================================
	#region -- private function --
	// 子要素の配置を行う
	private IEnumerator	InitItemObjects()
	{
		// 次のフレームで整列する
		yield return 0;

		// The index is never negative through ChangePanel, so this check always passes.
		if ( m_activePanelIndex >= 0 )
		{
			// 子要素の整列
			// enabledがtrueの場合のみ
			if ( m_listGrid[m_activePanelIndex].enabled )
			{
				m_listGrid[m_activePanelIndex].Reposition();
			}
			m_draggablePanel[m_activePanelIndex].ResetPosition();
		}
	}

	private void SendEvent( string aEvent )
	{
		// イベントを送る
		if ( m_eventReceiver != null && !string.IsNullOrEmpty( aEvent ) )
		{
			// The menu passes itself as the argument, and DontRequireReceiver means no error when
			// the receiver lacks the method.
			m_eventReceiver.SendMessage( aEvent, this, SendMessageOptions.DontRequireReceiver );
		}
	}
	#endregion
}
