/*
 * Abstract base for town facility menus. Subclasses implement Open and Close and report their
 * state through m_isOpen, while the helpers here build their parts. CreateActionMenu and
 * CreateListMenu instantiate prefabs as children of this object at zero position and unit scale,
 * and return null if the expected component is missing. List items are taken from an object pool
 * instead. Awake caches this object's UIPanel so list menus can sit one depth above it, and two
 * lookups collect owned items by id from the inventory or the warehouse.
 */
using UnityEngine;
using System.Linq;

public abstract class AcTownFacilityMenuBase : MonoBehaviour
{
	[SerializeField]
	protected GameObject	m_prefabActionSelectMenu	= null;

	[SerializeField]
	protected GameObject	m_prefabListMenu			= null;

	[SerializeField]
	protected LcGameObjectPool m_poolListItem			= null;

	/// <summary>
	/// 開いてるか
	/// </summary>
	public bool IsOpen
	{
		get
		{
			return m_isOpen;
		}
	}

	public bool IsTutorialMode
	{
		get { return m_isTutorial; }
		set { m_isTutorial = value; }
	}

	/// <summary>
	/// 開く
	/// </summary>
	public abstract void Open();

	/// <summary>
	/// 閉じる
	/// </summary>
	public abstract void Close();

	/// <summary>
	/// Subclasses set these flags; the base only exposes them through IsOpen and IsTutorialMode.
	/// </summary>
	protected bool m_isOpen		= false;
	protected bool m_isTutorial	= false;
	protected UIPanel m_panel	= null;

	/// <summary>
	/// Subclasses that override Awake must call this, or m_panel stays null and CreateListMenu
	/// leaves the list's depth unset.
	/// </summary>
	protected virtual void Awake()
	{
		m_panel = this.gameObject.GetComponent<UIPanel>();
	}

	/// <summary>
	/// 選択メニュー作成
	/// </summary>
	protected AcTownShopActionSelectMenu CreateActionMenu()
	{
		GameObject menuObject		= Instantiate( m_prefabActionSelectMenu ) as GameObject;
		menuObject.transform.parent	= this.gameObject.transform;
		menuObject.transform.localPosition = Vector3.zero;
		menuObject.transform.localScale = Vector3.one;

		AcTownShopActionSelectMenu menu = menuObject.GetComponent<AcTownShopActionSelectMenu>();

		if( menu == null ) {
			GameObject.Destroy( menuObject );
			return null;
		}

		return menu;
	}

	/// <summary>
	/// リスト作成
	/// </summary>
	protected AcListMenu CreateListMenu()
	{
		GameObject menuObject		= Instantiate( m_prefabListMenu ) as GameObject;
		if( menuObject == null ) {
			return null;
		}

		menuObject.transform.parent	= this.gameObject.transform;
		menuObject.transform.localPosition = Vector3.zero;
		menuObject.transform.localScale = Vector3.one;

		AcListMenu menu				= menuObject.GetComponent<AcListMenu>();
		
		if( menu == null ) {
			GameObject.Destroy( menuObject );
			return null;
		}

		if( m_panel != null ) {
			// One depth above the facility panel so the list draws over it.
			menu.SetPanelDepth( m_panel.depth + 1 );
		}

		return menu;
	}

	/// <summary>
	/// リストアイテム作成
	/// </summary>
	protected AcTownShopListItem CreateListItem()
	{
		return CreateListItem<AcTownShopListItem>();
	}

	protected T CreateListItem<T>() where T : MonoBehaviour
	{
		// Items are reused from the pool rather than instantiated. The result is null when the
		// pool yields nothing or when the object has no T component.
		GameObject itemObject			= m_poolListItem.PopObject();
		if( itemObject == null ) {
			return null;
		}

		T item							= itemObject.GetComponent<T>();

		return item;
	}

	protected AcItemOwn[] GetItemOwnArray( uint aItemId )
	{
		// Returns every matching entry, possibly several for one id, and an empty array when none
		// match.
		var iq = from p in DataHolderNew.Instance.ItemInventory.ItemOwnList where p.ItemId == aItemId select p;
		return iq.ToArray<AcItemOwn>();
	}

	protected AcItemOwn[] GetWarehouseItemOwnArray( uint aItemId )
	{
		// Same lookup as GetItemOwnArray, over the warehouse list instead of the inventory.
		var iq = from p in DataHolderNew.Instance.Warehouse.ItemWarehouseList where p.ItemId == aItemId select p;
		return iq.ToArray<AcItemOwn>();
	}
}
