/*
 * Two-tab event banner menu, with running and result tabs, built on the shop action menu. AddItem
 * creates banner rows through the inherited CreateBannerItem and files each on the list-menu panel
 * for its tab. Tab clicks before the first Update only switch panels; after it, they also play a
 * click sound, swap tab looks and pass the new tab to DisableDragNotNeedPanel.
 */
using System;
using UnityEngine;

public class AcTownEventActionSelectMenu : AcTownShopActionSelectMenu
{
	[SerializeField]
	private UIButton[] m_buttonTabs;

	[SerializeField]
	private UISprite[] m_spriteTabsBg;

	[SerializeField]
	private AcMultiListMenu m_listMenu;

	private int m_selectedIndex		= (int)TAB_INDEX.RUNNING;
	private bool m_isInitialized	= false;

	private enum TAB_INDEX
	{
		RUNNING,
		RESULT
	}

	public class tabclic_callback
	{
		public int index;
		public Action<int> onClick;

		public void OnClick()
		{
			onClick( index );
		}
	}

	public AcTownShopActionSelectItem AddItem( int aId, Texture aTexture, int aTabIndex )
	{
		// Banner rows carry only an id and a texture, with empty text arguments. Each row is also
		// tracked in the inherited m_listMenuItem, and aTabIndex is used directly as the panel
		// index.
		AcTownShopActionSelectItem item = CreateBannerItem( aId, string.Empty, string.Empty, string.Empty, aTexture );
		m_listMenuItem.Add( item );
		m_listMenu.AddItemObject( item.gameObject, aTabIndex );

		return item;
	}

	public void OnClickTab( int aIndex )
	{
		if( m_isInitialized == false ) {
			m_selectedIndex = aIndex;
			m_listMenu.ChangePanel( m_selectedIndex );
			return;
		}

		AcUISoundController.PlayClick();

		SetDeactiveTab( m_selectedIndex );
		m_selectedIndex = aIndex;
		SetActiveTab( aIndex );

		m_listMenu.ChangePanel( m_selectedIndex );
		m_listMenu.DisableDragNotNeedPanel( m_selectedIndex );
	}

	public override void Open( Action<int> aCallback )
	{
		m_listMenu.DisableDragNotNeedPanel( m_selectedIndex );
		// Stores the callback in the inherited m_callback before opening the window.
		m_callback = aCallback;
		m_listMenu.WindowOpen();
	}

	public override void Close()
	{
		m_listMenu.WindowClose();
	}

	public bool IsOpen()
	{
		return m_listMenu.IsOpen();
	}

	public bool IsOpenComplete()
	{
		return m_listMenu.IsOpenComplete();
	}

	public override void SetPanelDepth( int aDepth )
	{
		base.SetPanelDepth( aDepth );
		m_listMenu.SetPanelDepth( aDepth + 1 );
	}

	private void SetActiveTab( int aIndex )
	{
		UIButton button			= null;
		UISprite sprite			= null;
		button					= m_buttonTabs[ aIndex ];
		sprite					= m_spriteTabsBg[ aIndex ];

		// Disabling the selected button stops repeat clicks, and depth 2 draws its background
		// above idle tabs at depth 0.
		button.enabled			= false;
		sprite.color			= button.disabledColor;
		sprite.depth			= 2;
	}

	private void SetDeactiveTab( int aIndex )
	{
		UIButton button			= null;
		UISprite sprite			= null;
		button					= m_buttonTabs[ aIndex ];
		sprite					= m_spriteTabsBg[ aIndex ];

		button.enabled			= true;
		sprite.color			= button.defaultColor;
		sprite.depth			= 0;
	}

	private void Awake()
	{
		int i = 0;
		foreach( UIButton tabButton in m_buttonTabs ) {
			// Each button gets its own tabclic_callback holding the current i, since the shared
			// counter keeps changing.
			tabButton.onClick.Add( new EventDelegate( new tabclic_callback() { index = i, onClick = OnClickTab }.OnClick ) );
			++i;
		}

		foreach( UISprite tabSprite in m_spriteTabsBg ) {
			tabSprite.depth = 0;
		}
	}

	private void Update()
	{
		// Applies the starting tab's look once, after Awake and any early OnClickTab.
		if( !m_isInitialized ) {
			SetActiveTab( m_selectedIndex );
			m_isInitialized = true;
		}
	}
}
