/*
 * Builds a scrollable menu of AcTownShopActionSelectItem rows and reports which row was clicked.
 * Each AddItem overload creates a row from the item prefab or the banner prefab through
 * CreateItemBase, fills it with SetInfo, and records it in m_listMenuItem. Every row's click goes
 * to OnClickItem, which reads m_callback at click time, so rows can be added before Open supplies
 * the callback. Open waits one frame, then lays out the grid, resets the drag panel and moves the
 * menu to its parent's origin. Close destroys the menu object, and OnDestroy then destroys each
 * tracked row.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// アクションを選択するメニュー.
/// </summary>
public class AcTownShopActionSelectMenu : MonoBehaviour
{
	[SerializeField]
	protected GameObject m_prefabItem;
	[SerializeField]
	protected GameObject m_prefabBanner;
	[SerializeField]
	protected UIGrid m_grid;
	[SerializeField]
	protected UIDraggablePanel m_draggablePanel;

	protected Action<int> m_callback;
	/// <summary>
	/// Running number used only for row object names; it grows only when a row is created
	/// successfully.
	/// </summary>
	protected int m_createCount;

	protected List<AcTownShopActionSelectItem> m_listMenuItem = new List<AcTownShopActionSelectItem>();

	//==============================================================================
	// プロパティ( Public )
	//==============================================================================
	
	/// <summary>
	/// アイテム数.
	/// </summary>
	public int ItemCount
	{
		get{ return m_listMenuItem.Count; }
	}

	/// <summary>
	/// アイテム追加.
	/// </summary>
	public AcTownShopActionSelectItem AddItem( int aId, string aText )
	{
		AcTownShopActionSelectItem item = CreateItem( aId, aText );
		m_listMenuItem.Add( item );
		return item;
	}

	/// <summary>
	/// アイテム追加.
	/// </summary>
	public AcTownShopActionSelectItem AddItem( int aId, string aName, string aCost, string aCostTypeSpriteName, Texture aTexture )
	{
		// Banner rows use the banner prefab and do not require m_grid; without a grid the row is
		// left unparented.
		AcTownShopActionSelectItem item = CreateBannerItem( aId, aName, aCost, aCostTypeSpriteName, aTexture );
		m_listMenuItem.Add( item );
		return item;
	}

	/// <summary>
	/// アイテム追加.
	/// </summary>
	public AcTownShopActionSelectItem AddItem( int aId, string aName, string aSpriteName )
	{
		// Uses the plain item prefab with the full SetInfo, so the sprite named here is shown
		// while the cost label is enabled with null text and the texture is null.
		AcTownShopActionSelectItem item = CreateItem( aId, aName, null, aSpriteName, null );
		m_listMenuItem.Add( item );
		return item;
	}
	
	/// <summary>
	/// 開く.
	/// </summary>
	public virtual void Open( Action<int> aCallback )
	{
		m_callback = aCallback;

		//曖昧なのでコルーチンで回す.
		StartCoroutine( OpenProc() );
	}

	/// <summary>
	/// 閉じる.
	/// </summary>
	public virtual void Close()
	{
		// Destroying the menu object triggers OnDestroy, which destroys the tracked rows.
		GameObject.Destroy( gameObject );
	}

	/// <summary>
	/// パネルの深度設定
	/// </summary>
	public virtual void SetPanelDepth( int aDepth )
	{
		UIPanel[] panels = GetComponentsInChildren< UIPanel >();

		// 深度は自身が持っている深度から子に行くごとに（配列の添字に対応して）１ずつ足して設定
		int index = 0;
		foreach( UIPanel panel in panels ) {
			panel.depth = aDepth + index;
			++index;
		}
	}

	IEnumerator OpenProc()
	{
		//次のFrameにしないと場所がおかしくなる
		yield return null;

		// Laying out the grid and resetting the drag panel happen after the one-frame wait, when
		// the new children are in place.
		if( m_grid != null ) {
			m_grid.Reposition();
		}

		if( m_draggablePanel != null )
		{
			m_draggablePanel.ResetPosition();
		}

		// The menu is moved to its parent's origin only after the layout step.
		gameObject.transform.localPosition = Vector3.zero;
	}

//==============================================================================
// メソッド(privateイベント関数)
//==============================================================================

	/// <summary>
	/// 破棄時に呼ばれる.
	/// </summary>
	void OnDestroy()
	{
		// Rows are destroyed one by one, then the list is emptied so ItemCount reads 0.
		foreach( AcTownShopActionSelectItem item in m_listMenuItem ) {
			GameObject.Destroy(item.gameObject);
		}
		
		m_listMenuItem.Clear();
	}

//==============================================================================
// メソッド(private)
//==============================================================================

	/// <summary>
	/// 項目の生成.
	/// </summary>
	AcTownShopActionSelectItem CreateItem( int aId, string aText )
	{
		// Plain item rows need both the item prefab and the grid; if either is missing, null is
		// returned.
		if( m_prefabItem == null || m_grid == null ) {
			return null;
		}

		AcTownShopActionSelectItem tsai = CreateItemBase( m_prefabItem );

		if( tsai == null ) {
			return null;
		}

		tsai.SetInfo( aId, aText, OnClickItem );

		return tsai;
	}

	/// <summary>
	/// バナータイプの項目生成.
	/// </summary>
	protected AcTownShopActionSelectItem CreateBannerItem( int aId, string aName, string aCost, string aCostTypeSpriteName, Texture aTexture )
	{
		if( m_prefabBanner == null ) {
			return null;
		}

		AcTownShopActionSelectItem tsai = CreateItemBase( m_prefabBanner );

		if( tsai == null ) {
			return null;
		}

		tsai.SetInfo( aId, aName, aCost, aCostTypeSpriteName, aTexture, OnClickItem );
		
		return tsai;
	}

	/// <summary>
	/// 項目の生成.
	/// </summary>
	AcTownShopActionSelectItem CreateItem( int aId, string aName, string aCost, string aCostTypeSpriteName, Texture aTexture )
	{
		if( m_prefabItem == null || m_grid == null ) {
			return null;
		}
		
		AcTownShopActionSelectItem tsai = CreateItemBase( m_prefabItem );
		
		if( tsai == null ) {
			return null;
		}
		
		tsai.SetInfo( aId, aName, aCost, aCostTypeSpriteName, aTexture, OnClickItem );
		
		return tsai;
	}

	/// <summary>
	/// 項目の生成ベース.
	/// </summary>
	AcTownShopActionSelectItem CreateItemBase( GameObject aPrefab )
	{
		if( aPrefab == null ) {
			return null;
		}
		
		// When m_grid is null the instance stays wherever Instantiate put it, with no reparenting
		// or reset.
		GameObject o = GameObject.Instantiate( aPrefab ) as GameObject;
		
		if( m_grid != null ) {
			o.transform.parent = m_grid.gameObject.transform;
			o.transform.localPosition = Vector3.zero;
			o.transform.localScale = Vector3.one;
		}
		
		// Names use a three-digit counter: the first successful row is ShopActionSelectItem000,
		// the third ShopActionSelectItem002.
		o.name = string.Format("ShopActionSelectItem{0:D3}", m_createCount);
		AcTownShopActionSelectItem tsai = o.GetComponent<AcTownShopActionSelectItem>();
		
		// An instance without the row component is destroyed, null is returned, and the counter is
		// left unchanged.
		if( tsai == null ) {
			GameObject.Destroy( o );
			return null;
		}
		
		++m_createCount;
		
		return tsai;
	}

	/// <summary>
	/// 項目をクリックした時に呼ばれる.
	/// </summary>
	void OnClickItem( int aId )
	{
		// Forwards the clicked row's id; the click is ignored while Open has not set a callback.
		if( m_callback != null ) {
			m_callback( aId );
		}
	}
}
