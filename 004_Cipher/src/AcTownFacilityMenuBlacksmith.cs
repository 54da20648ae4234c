/*
 * Runs the town blacksmith menu. An action menu leads to a tabbed list of craftable recipes, then
 * an ask dialog showing materials and gem cost, then a server synthesis request, then a result
 * dialog. Owned weapons, equipment and souls from bag and warehouse are counted into m_itemCount.
 * The list items, the recommend tab and the ask dialog all read those counts, so
 * StateInitItemCount must finish, signalled by m_isInitItemCount, before the list is built.
 * Coroutines chain the screens, and network replies land in header and data fields that the
 * combine coroutine polls. Tutorial mode replaces the server call with a local result and limits
 * the list to one weapon.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Protocol;

/// <summary>
/// Uses members of AcTownFacilityMenuBase, such as m_panel, m_poolListItem, m_prefabListMenu,
/// IsTutorialMode and CreateListItem. Every list item GameObject comes from m_poolListItem and goes
/// back to it when removed or when the list is torn down.
/// </summary>
public class AcTownFacilityMenuBlacksmith : AcTownFacilityMenuBase
{
	#region member

	// タブのインデックス.
	protected const int TAB_INDEX_RECOMMEND = 0;
	/// <summary>
	/// Tab 1 holds a second list item for each favorite recipe, separate from the item in that
	/// recipe's category tab.
	/// </summary>
	protected const int TAB_INDEX_FAVORITE = 1;
	/// <summary>
	/// Category tabs start here: m_combineItemTabMap sends item categories 1 to 7 to tabs 2 to 8,
	/// and categories 9 and 10 to tabs 9 and 10.
	/// </summary>
	protected const int TAB_INDEX_CATEGORYBEGIN = 2;

	// インスペクタ参照.
	[SerializeField]
	private GameObject m_prefabItemInfoWindow = null;
	/// <summary>
	/// Each prefab is instantiated under this object by its Create method, which destroys the
	/// instance and returns null if the expected component is absent.
	/// </summary>
	[SerializeField]
	private GameObject m_prefabCombineAskDialog = null;
	[SerializeField]
	private GameObject m_prefabCombineResultDialog = null;
	[SerializeField]
	private GameObject m_prefabForgeActionMenu = null;


	// 行動.
	protected TownDefine.EBlacksmithAction m_nowAction = TownDefine.EBlacksmithAction.NONE;
	/// <summary>
	/// Non-null only while the action menu is shown; OpenActionSelect uses it to avoid opening a
	/// second menu, and OnClickBack uses it to decide which screen the back button acts on.
	/// </summary>
	protected AcTownShopActionSelectMenu m_actionSelectMenu = null;

	// 行動(剣鍛冶・気まぐれ).
	protected TownDefine.EBlacksmithForge m_nowForgeAction = TownDefine.EBlacksmithForge.NONE;
	protected AcTownShopActionSelectMenu m_forgeActionMenu = null;

	// 合成アイテム情報ウィンドウ.
	protected AcTownItemInfoWindow m_itemInfoWindow = null;
	// 合成アイテム確認ウィンドウ.
	protected AcTownBlacksmithCombineAskDialog m_askDialog = null;

	// 合成アイテムリスト画面.
	protected AcMultiListMenu m_combineItemList = null;
	// タブマップ.
	protected Dictionary<uint, int> m_combineItemTabMap = new Dictionary<uint, int>
	{
		// 武器
		{ 1, TAB_INDEX_CATEGORYBEGIN + 0 },
		// ヘッド
		{ 2, TAB_INDEX_CATEGORYBEGIN + 1 },
		// ボディ
		{ 3, TAB_INDEX_CATEGORYBEGIN + 2 },
		// アーム
		{ 4, TAB_INDEX_CATEGORYBEGIN + 3 },
		// リーグ
		{ 5, TAB_INDEX_CATEGORYBEGIN + 4 },
		// シューズ
		{ 6, TAB_INDEX_CATEGORYBEGIN + 5 },
		// アクセサリ
		{ 7, TAB_INDEX_CATEGORYBEGIN + 6 },
		// ソウル
		{ 9, TAB_INDEX_CATEGORYBEGIN + 7 },
		// ショット
		{ 10, TAB_INDEX_CATEGORYBEGIN + 8 },
	};

	// 合成アイテムリスト.
	protected List<AcTownBlacksmithListItem> m_combineItems = new List<AcTownBlacksmithListItem>();
	// 推奨リスト.
	protected List<AcTownBlacksmithListItem> m_recommendItems = new List<AcTownBlacksmithListItem>();
	// お気に入りリスト.
	protected List<AcTownBlacksmithListItem> m_favoriteItems = new List<AcTownBlacksmithListItem>();
	/// <summary>
	/// Both limits are read from master data in Open; this one caps how many craftable recipes are
	/// copied into tab 0.
	/// </summary>
	protected int m_recommendItemCountMax = 0;	// 推奨リスト上限.
	/// <summary>
	/// Once m_favoriteItems reaches this count, OnFavoriteCallback adds no new favorite and the ask
	/// dialog disables its favorite button for recipes not already favorite.
	/// </summary>
	protected int m_favoriteItemCountMax = 0;	// お気に入りリスト上限.
	// 選択されたアイテム. 
	protected AcTownBlacksmithListItem m_selectedItem = null;
	// 合成で作成されたアイテム.
	protected AcItemOwn m_resultItem = null;

	// 所持カウント.
	protected List<AcItemOwn> m_materialItemList = new List<AcItemOwn>();
	/// <summary>
	/// Keyed by item id and rebuilt by StateInitItemCount from bag and warehouse, holding only item
	/// types 1000, 2000 and 4000; an id missing here counts as zero owned.
	/// </summary>
	protected Dictionary<uint, ItemCount> m_itemCount = new Dictionary<uint, ItemCount>();
	// アイテムのカウント管理用データ.
	public class ItemCount
	{
		// レベル毎のリスト.
		public List<item> level_list = new List<item>();
		// レベル毎がいくつあるかを返す.
		public int level_count { get { return level_list.Count; } }
		// indexに該当するレベル毎のリストを返す.
		public item this[ int i ]{ get { return level_list[ i ]; } }
		// アイテムのIDはデータ作成時に登録しておく.
		public uint item_id = 0;

		// もっているアイテムの数の合計.
		public int total_count = 0;
		// アイテムにレベルが設定された時に呼び出す.
		public void Add( int aLevel )
		{
			// Reuses the entry for an existing level. Example: adding levels 1, 1, 3 gives entries
			// {level 1: count 2} and {level 3: count 1}, with total_count 3.
			item find = level_list.FirstOrDefault( x => x.level == aLevel );
			
			if ( find == null ) {
				// 新規レベルアイテム. リストを追加.
				find = new item(){ level = aLevel };
				level_list.Add( find );
			}
			
			find.count++;
			total_count++;
		}

		// レベルチェック用のデータ. 
		public class item
		{
			public int level = 0;
			public int count = 0;
		}
		/// <summary>
		/// Orders entries by level, highest first, so in the example above level 3 comes before
		/// level 1.
		/// </summary>
		public void Sort()
		{
			level_list.Sort( ( item x, item y ) => { return y.level - x.level; } );
		}
	}

	// 合成情報取得用.
	protected AcReceiveHeader m_synthesisUserEquipHeader	= null;
	/// <summary>
	/// Set by OnSynthesisUserEquipCallback; StateCombine nulls the header before sending the
	/// request and polls until it turns non-null again.
	/// </summary>
	protected S2C_SynthesisUserEquip m_synthesisUserEquipData = null;

	/// <summary>
	/// Set by OnForgeFickleItemCallback with each forge reply, in the same way as the synthesis
	/// fields.
	/// </summary>
	protected AcReceiveHeader m_forgeFickleItemHeader = null;
	protected S2C_ForgeFickleItem m_forgeFickleItemData = null;

	// アイテム数情報の初期化が完了したか.
	protected bool m_isInitItemCount = false;

	private string m_shopMasterName = string.Empty;
	/// <summary>
	/// Passed as the voice type to SetMessage everywhere in this class except the combine-wait
	/// message, which passes 0.
	/// </summary>
	private uint m_shopMasterVoiceType = 10;

	/// <summary>
	/// Created in Awake around OnClickBack; the same instance is registered in Open and
	/// unregistered in Close, so both calls refer to one delegate.
	/// </summary>
	private EventDelegate m_dgBackButton = null;
	/// <summary>
	/// Summed in StateOpenCombineAskWindow for the selected recipe, then read by StateCombine for
	/// the confirmation text, the balance check and the request.
	/// </summary>
	private int m_needGem = 0;
	#endregion

	#region Public methods
	// サブクラスは必ずオーバーライド.
	public override void Open()
	{
		m_isOpen = true;
		m_shopMasterName = AcGameUtility.ConvertText( "TX_NPC_NAME00040" );
		// Both limits must be loaded before any list is built, because CreateCombineItemList and
		// the favorite checks compare against them.
		m_recommendItemCountMax = Singleton<AcMasterDataAll>.Instance.GetValue( "BS_RECOMMEND_MAX" );
		m_favoriteItemCountMax = Singleton<AcMasterDataAll>.Instance.GetValue( "BS_FAVORITE_MAX" );
		Singleton<AcMapController>.Instance.Menu.RegistBackCallback( m_dgBackButton );//初期アクション.
		// The action menu appears at once while item counting runs as a coroutine;
		// StateOpenCombineItemList waits on m_isInitItemCount, so opening the list early is still
		// ordered correctly.
		OpenActionSelect();
		StartCoroutine( StateInitItemCount() );
	}

	private IEnumerator StateInitItemCount()
	{
		// Cleared first so that a list opened during the recount waits for fresh counts.
		m_isInitItemCount = false;

		m_itemCount.Clear();

		// チュートリアル時は情報を取得する必要がない.
		if ( IsTutorialMode )
		{
			m_isInitItemCount = true;
			// In tutorial mode the counts stay empty; the ask window then treats every material as
			// already held.
			yield break;
		}

		System.Action<AcItemOwn> op = ( AcItemOwn aItem ) =>
		{
			// 所持アイテムから所有しているアイテム数情報を作成.
			if ( aItem.ItemRecordLink == null ) return;
			// Only these three item types are counted; any other type, or an item whose record
			// link is null, never enters m_itemCount.
			switch ( aItem.ItemRecordLink.Type )
			{
				case 1000:	// 武器.
				case 2000:	// 装備.
				case 4000:	// ソウル.
					break;
				default:	// 合成で使われない他のアイテムは登録しない.
					return;
			}

			ItemCount item_count = null;
			if ( !m_itemCount.TryGetValue( aItem.ItemId, out item_count ) )
			{
				// そのアイテムを初めて登録する.
				item_count = new ItemCount(){ item_id = aItem.ItemId };
				m_itemCount.Add( aItem.ItemId, item_count );
			}

			item_count.Add( aItem.Level );
		};
		// Bag and warehouse feed the same dictionary, so one id held in both places sums into one
		// total_count.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList.ForEach( op );
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList.ForEach( op );

		foreach ( ItemCount c in m_itemCount.Values )
		{
			c.Sort();
		}

		// The list may already exist when this runs again after a combine, because the result path
		// can reopen it first. In that case only the recommend tab is rebuilt from the new counts,
		// and category and favorite tabs keep their items.
		if ( m_combineItems.Count > 0 ) 
		{
			// 推奨リストを作り直す.
			foreach( AcTownBlacksmithListItem item in m_recommendItems ) {
				// Each old recommend item goes back to the pool and leaves tab 0 before the list
				// is cleared.
				m_poolListItem.PushObject( item.gameObject );
				m_combineItemList.RemoveItemObject( item.gameObject, 0 );
			}
			m_recommendItems.Clear();
			int level = AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Blacksmith);
			List<AcMasterDataBlackSmithEquipRecord> recommend_list = new List<AcMasterDataBlackSmithEquipRecord>();
			foreach( AcTownBlacksmithListItem item in m_combineItems ) {
				// UpdateCreateState refreshes the item with the new counts; the recipes for which
				// it returns true become recommend candidates.
				if ( item.UpdateCreateState( m_itemCount, level ) ) {
					recommend_list.Add( item.BlacksmithRecord );
				}
			}
			if ( recommend_list.Count > 0 )
			{
				// 鍛冶レベルが上の順.
				recommend_list.Sort( ( AcMasterDataBlackSmithEquipRecord a, AcMasterDataBlackSmithEquipRecord b ) =>  
                                     { return b.ListPriority - a.ListPriority; }
                                   );
				// Example: with 7 candidates and a limit of 5, the 5 with the highest ListPriority
				// are shown; with a limit of 0 the tab stays empty.
				int recommend_num = Mathf.Min( recommend_list.Count, m_recommendItemCountMax );
				for( int i = 0; i < recommend_num; ++i ) {
					AcMasterDataBlackSmithEquipRecord record = recommend_list[i];
					AcTownBlacksmithListItem rec_item = CreateListItem<AcTownBlacksmithListItem>();
					if ( rec_item != null ) {
						bool isFavorite = AcTownDataProxy.ContainFavoriteItem( record.ItemId );
						rec_item.SetItem( record, m_itemCount, level, isFavorite, OnClickItem );
						m_combineItemList.AddItemObject( rec_item.gameObject, 0 );
						m_recommendItems.Add(rec_item);
					}
				}
			}
		}

		m_isInitItemCount = true;
	}

	// サブクラスは必ずオーバーライド.
	public override void Close()
	{
		Singleton<AcTownMessageWindow>.Instance.WindowClose();
		Singleton<AcMapController>.Instance.Menu.UnregistBackCallback( m_dgBackButton );
		Destroy( gameObject );
	}

	// <summary>
	// 鍛冶専用行動.
	// </summary>
	// 行動を開く.
	protected virtual void OpenActionSelect()
	{
		if ( m_actionSelectMenu != null ) return;

		// 行動メニューを開く.
		m_actionSelectMenu = CreateActionMenu();
		if ( m_actionSelectMenu == null ) return;

		// ボトムのバックボタンを無効にする.
		if ( IsTutorialMode )
		{
			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive( false );
		}
		
		// メニュー内容を作成.
		List<string> titleList = new List<string>();
		titleList.Add( AcGameUtility.ConvertText( "TX_MP_MN_210000" ) ); // 合成する

		for ( int i = 0; i < titleList.Count; i++ )
		{
			m_actionSelectMenu.AddItem( i, titleList[i] );
		}

		m_actionSelectMenu.Open( OnSelectedAction );

		// ヒロインが話す
		string str = AcGameUtility.ConvertText( "TX_MP_TX_200000", new object[]{ "hero", AcMapDataProxy.UserName } );
		Singleton<AcTownMessageWindow>.Instance.EventReceiver = this.gameObject;
		Singleton<AcTownMessageWindow>.Instance.SetMessage( str, false, m_shopMasterName, m_shopMasterVoiceType );
		Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

		// ボトムメニューの戻るボタンを出す.
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText("TX_MP_IF_200000") );
	}

	// 行動選択する.
	protected void OnSelectedAction( int aValue )
	{
		m_nowAction = (TownDefine.EBlacksmithAction)aValue;

		m_actionSelectMenu.Close();
		m_actionSelectMenu = null;

		switch( m_nowAction ) {
		case TownDefine.EBlacksmithAction.Create:
			break;
		case TownDefine.EBlacksmithAction.Combine:
			OpenCombineItemList();
			break;
		case TownDefine.EBlacksmithAction.Exit:
			Close();
			break;
		}
	}
	// 合成アイテムリストを開く.
	protected void OpenCombineItemList()
	{
		// ヒロインが話す
		string str = AcGameUtility.ConvertText( "TX_MP_TX_210000" );
		Singleton<AcTownMessageWindow>.Instance.SetMessage( str, false, m_shopMasterName, m_shopMasterVoiceType );
		Singleton<AcTownMessageWindow>.Instance.SetMinimumSize();

		// ボトムメニューの戻るボタンを出す.
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText("TX_MP_IF_210000") );

		// The list is built in a coroutine because it must wait for the item counts and the pool.
		StartCoroutine( StateOpenCombineItemList() );
	}
	private IEnumerator StateOpenCombineItemList()
	{
		// まず、アイテム情報の初期化待ち.
		while( !m_isInitItemCount ) yield return null;

		while( !m_poolListItem.IsReady() ) yield return null;

		// 合成アイテム一覧を作成する.
		m_combineItemList = CreateCombineItemList();

		// 合成アイテム一覧の深度を取得.
		int itemListDepth = m_panel.depth;
		// This replaces the depth+1 set in CreateItemSelectMenu with the panel's own depth.
		m_combineItemList.SetPanelDepth( itemListDepth );

		// 開く.
		m_combineItemList.WindowOpen();
	}

	// 合成アイテムリスト画面を作成する.
	protected AcMultiListMenu CreateCombineItemList()
	{
		// Each recipe passing the filters gets an item in its category tab and in m_combineItems.
		// Favorites get an extra copy in tab 1, and the best craftable recipes get a copy in tab
		// 0.
		AcMultiListMenu itemSelectMenu = CreateItemSelectMenu();
		int numRec = AcMasterDataBlackSmithEquip.Count;
		int level = AcTownDataProxy.GetFacilityLevel( MasterDataTown.EFacilityType.Blacksmith );
		int itemId = Singleton<AcMasterDataAll>.Instance.GetValue( "MAP_TUTORIAL_BS_WEAPON" );
		// In tutorial mode level 0 fails every recipe's BlackSmithLevel test, so only the tutorial
		// weapon set in master data gets through.
		if ( IsTutorialMode ) level = 0;

		List<AcMasterDataBlackSmithEquipRecord> recommend_list = new List<AcMasterDataBlackSmithEquipRecord>();
		for ( int i = 0; i < numRec; ++i )
		{
			AcMasterDataBlackSmithEquipRecord record = AcMasterDataBlackSmithEquip.GetRecordByIndex( i );
			if ( record == null || record.BlackSmithLevel <= 0 ) continue;
			// A recipe is kept only when the facility level reaches its BlackSmithLevel. The only
			// exception is the tutorial weapon during the tutorial. Example: level 2 keeps recipes
			// of level 1 and 2 and drops level 3.
			if ( ( !IsTutorialMode || record.ItemId != itemId ) && level < record.BlackSmithLevel ) continue;

			AcMasterDataItemRecord item_record = AcMasterDataItem.GetRecord( (uint)record.ItemId );
			if ( item_record == null ) continue;

			int tab_index = -1;
			// A category with no tab in m_combineItemTabMap, such as 8, makes the recipe drop out
			// of every tab.
			if ( !m_combineItemTabMap.TryGetValue( item_record.Category, out tab_index ) ) continue;

			AcTownBlacksmithListItem item = CreateListItem<AcTownBlacksmithListItem>();
			if ( item == null ) continue;

			bool isFavorite = AcTownDataProxy.ContainFavoriteItem( record.ItemId );

			// Only the tutorial weapon gets the tutorial setup; any other recipe uses the normal
			// SetItem.
			if ( IsTutorialMode && (uint)itemId == item_record.Id )
			{
				// チュートリアル用に設定.
				item.SetItemForTutorial( record, m_itemCount, level, isFavorite, OnClickItem );
            }
            else
            {
				// リストに表示する.
				item.SetItem( record, m_itemCount, level, isFavorite, OnClickItem );
            }
			itemSelectMenu.AddItemObject( item.gameObject, tab_index );

			// 推奨リストの作製.
			// 合成できるアイテムだけ集めておいて、あとでスミスレベルの高い順から推奨リストを作る.
			if ( item.CanCreate ) recommend_list.Add( item.BlacksmithRecord );

			// The favorite copy is a separate pooled object so it can be removed from tab 1 alone
			// later in OnFavoriteCallback.
			if ( isFavorite )
			{
				AcTownBlacksmithListItem item2 = CreateListItem<AcTownBlacksmithListItem>();
				if ( item2 != null )
				{
					item2.SetItem( item.BlacksmithRecord, m_itemCount, level, true, OnClickItem );
					itemSelectMenu.AddItemObject( item2.gameObject, TAB_INDEX_FAVORITE );
					m_favoriteItems.Add( item2 );
				}
			}

			m_combineItems.Add( item );
		}

		if ( recommend_list.Count > 0 )
		{
			// 推奨リストを作成する
			// 鍛冶レベルが上の順.
			recommend_list.Sort((AcMasterDataBlackSmithEquipRecord a, AcMasterDataBlackSmithEquipRecord b) =>  
			             { return b.ListPriority - a.ListPriority; });
			int num = recommend_list.Count;
			// Same cap as in StateInitItemCount: at most m_recommendItemCountMax recipes, taken in
			// descending ListPriority order.
			int recommend_num = Mathf.Min( num, m_recommendItemCountMax );
			for( int i = 0; i < recommend_num; ++i ) {
				AcMasterDataBlackSmithEquipRecord record = recommend_list[i];
				AcTownBlacksmithListItem item = CreateListItem<AcTownBlacksmithListItem>();
				if ( item != null ) {
					bool isFavorite = AcTownDataProxy.ContainFavoriteItem( record.ItemId );
					if ( IsTutorialMode && record.ItemId == itemId )
					{
						// チュートリアル用表示.
						item.SetItemForTutorial( record, m_itemCount, level, isFavorite, OnClickItem );
                    }
                    else
                    {
						item.SetItem( record, m_itemCount, level, isFavorite, OnClickItem );
                    }
					itemSelectMenu.AddItemObject( item.gameObject, 0 );
					m_recommendItems.Add(item);
				}
			}
		}

		AcTownBlacksmithListMenu classifiedList = itemSelectMenu.GetComponent<AcTownBlacksmithListMenu>();
		// Opens on the first non-empty tab: recommend, then favorite, then the first category tab.
		if( itemSelectMenu.GetItemCount(0) > 0 )
		{
			classifiedList.OnClickTab(TAB_INDEX_RECOMMEND);
		}
		else if( itemSelectMenu.GetItemCount(1) > 0 )
		{
			classifiedList.OnClickTab(TAB_INDEX_FAVORITE);
		}
		else
		{
			classifiedList.OnClickTab(TAB_INDEX_CATEGORYBEGIN);
		}

		return itemSelectMenu;
	}

	/// <summary>
	/// Instantiates the list prefab under this object; returns null if instantiation fails or the
	/// prefab lacks AcMultiListMenu.
	/// </summary>
	protected AcMultiListMenu CreateItemSelectMenu() 
	{
		// インスタンス生成.
		GameObject wk = Instantiate( m_prefabListMenu ) as GameObject;
		if ( wk == null ) return null;

		// Parenting resets the local transform, so position and scale are reapplied to sit at this
		// menu's origin.
		wk.transform.parent = gameObject.transform;
		wk.transform.localPosition = Vector3.zero;
		wk.transform.localScale = Vector3.one;

		// コンポーネント取得.
		AcMultiListMenu itemSelectMenu = wk.GetComponent<AcMultiListMenu>();

		if ( itemSelectMenu == null )
		{
			Destroy( wk );
			return null;
		}

		// 主に文字列の参照用の中継オブジェクトはとりあえず自分.
		itemSelectMenu.EventReceiver = this.gameObject;

		if ( m_panel != null )
		{
			int depth = m_panel.depth;
			// The list goes one above this panel and its AcTownBlacksmithListMenu at the panel
			// depth; the ask dialog sits at +2 and the info and result windows at +3, so they draw
			// over the list.
			itemSelectMenu.SetPanelDepth(depth+1);
			AcTownBlacksmithListMenu bmenu = wk.GetComponent<AcTownBlacksmithListMenu>();
			if ( bmenu != null )
			{
				bmenu.SetPanelDepth(depth);
			}
		}

		return itemSelectMenu;
	}

	// アイテム情報ウィンドウを作成する.
	protected AcTownItemInfoWindow CreateItemInfoWindow()
	{
		// インスタンス生成.
		GameObject wk = Instantiate( m_prefabItemInfoWindow ) as GameObject;
		if ( wk == null ) return null;

		wk.transform.parent = gameObject.transform;
		wk.transform.localPosition = Vector3.zero;
		wk.transform.localScale = Vector3.one;

		// コンポーネント取得.
		AcTownItemInfoWindow infoWindow = wk.GetComponent<AcTownItemInfoWindow>();

		if ( infoWindow == null )
		{
			Destroy( wk );
			return null;
		}

		if ( m_panel != null )
		{
			// Same depth as the result dialog, one above the ask dialog it is placed on.
			infoWindow.SetPanelDepth( m_panel.depth + 3 );
		}

		return infoWindow;
	}

	// 合成アイテムの確認ウィンドウを作成する.
	protected AcTownBlacksmithCombineAskDialog CreateCombineAskDialog()
	{
		// インスタンス生成.
		GameObject wk = Instantiate( m_prefabCombineAskDialog ) as GameObject;
		if ( wk == null ) return null;

		wk.transform.parent = gameObject.transform;
		wk.transform.localPosition = Vector3.zero;
		wk.transform.localScale = Vector3.one;

		// コンポーネント取得.
		AcTownBlacksmithCombineAskDialog panel = wk.GetComponent<AcTownBlacksmithCombineAskDialog>();

		if ( panel == null )
		{
			Destroy( wk );
			return null;
		}

		if ( m_panel != null )
		{
			panel.SetPanelDepth( m_panel.depth + 2 );
		}

		return panel;
	}

	// 合成終了ウィンドウを作成.
	protected AcTownBlacksmithCombineResultDialog CreateCombineResultDialog()
	{
		GameObject wk = Instantiate( m_prefabCombineResultDialog ) as GameObject;
		if ( wk == null ) return null;

		wk.transform.parent = gameObject.transform;
		wk.transform.localPosition = Vector3.zero;
		wk.transform.localScale = Vector3.one;

		AcTownBlacksmithCombineResultDialog dialog = wk.GetComponent<AcTownBlacksmithCombineResultDialog>();

		if ( dialog == null )
		{
			Destroy( wk );
			return null;
		}

		if ( m_panel != null )
		{
			dialog.SetPanelDepth( m_panel.depth + 3 );
		}

		return dialog;
	}

	// 合成するアイテムの選択.
	protected void OnClickItem( AcTownBlacksmithListItem aItem )
	{
		// Clicks are ignored until the list has finished opening, so the ask window cannot open
		// over a half-open list.
		if ( !m_combineItemList.IsOpenComplete() ) return;

		StartCoroutine( StateOpenCombineAskWindow( aItem ) );
	}
	/// <summary>
	/// Closes the list, builds the ask dialog and item info window, then fills the dialog with the
	/// recipe's materials, owned counts and jump or sweep buttons. It also works out whether the
	/// recipe can be made and sums the gem cost into m_needGem. Each return to this window, after a
	/// refusal or a jump, runs the whole build again.
	/// </summary>
	private IEnumerator StateOpenCombineAskWindow( AcTownBlacksmithListItem aItem )
	{
		// 合成アイテムリスト画面を閉じる.
		// 画面は閉じる.
		m_combineItemList.WindowClose();

		m_selectedItem = aItem;

		int level = AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Blacksmith);
		bool isFavorite = AcTownDataProxy.ContainFavoriteItem( aItem.BlacksmithRecord.ItemId );
		m_askDialog = CreateCombineAskDialog();
		m_askDialog.SelectCallback = this.OnCombineCallback;
		m_askDialog.FavoriteCallback = this.OnFavoriteCallback;
		m_askDialog.IsFavorite = isFavorite;

		// The info window is reused if it survived a jump from StateJumpCombineItem; it is
		// destroyed only in StateCombineAskResult.
		if ( m_itemInfoWindow == null )
		{
			m_itemInfoWindow = CreateItemInfoWindow();
		}

		ItemCount item_count = null;
		int count = 0;
		if ( m_itemCount.TryGetValue( aItem.ItemRecord.Id, out item_count ) )
		{
			count = item_count.total_count;
		}

		// Shows the product with the total owned count across bag and warehouse and all levels, or
		// 0 if none is owned.
		m_itemInfoWindow.WindowOpen( aItem.ItemRecord, aItem.ItemRecord.SkillId, count, 1, isFavorite );

		Transform transInfo = m_itemInfoWindow.transform;
		// Places the info window where the ask dialog's ItemInfoRoot sits, so the two appear as
		// one screen.
		transInfo.localPosition = m_askDialog.ItemInfoRoot.localPosition;
		transInfo.localRotation = Quaternion.identity;
		transInfo.localScale = Vector3.one;

		// 素材アイテムをセット.
		AcMasterDataBlackSmithEquipRecord bs_record = aItem.BlacksmithRecord;
		// The five recipe slots are checked in parallel: an id of 0 marks an empty slot and is
		// skipped, and a missing item record is also skipped.
		int[] item_list = new int[] { bs_record.MaterialItemId01,  bs_record.MaterialItemId02,  bs_record.MaterialItemId03,  bs_record.MaterialItemId04,  bs_record.MaterialItemId05 };
		int[] count_list = new int[] { bs_record.MaterialItemCount01,  bs_record.MaterialItemCount02,  bs_record.MaterialItemCount03,  bs_record.MaterialItemCount04,  bs_record.MaterialItemCount05 };
		int list_num = item_list.Length;
		bool canCreate = true;
		m_needGem = 0;
		for ( int i = 0; i < list_num; ++i )
		{
			// 何も入っていないので抜ける.
			if ( item_list[i] == 0 ) continue;

			AcMasterDataItemRecord item_record = AcMasterDataItem.GetRecord( (uint) item_list[i] );
			if ( item_record == null ) continue;
				
			ItemCount item_count2 = null;
			int keep_count = 0;
			if ( m_itemCount.TryGetValue( (uint) item_list[i], out item_count2 ) )
			{
				keep_count = item_count2.total_count;
			}

			int need_count = count_list[i];

			// In tutorial mode the owned count is set to the required count, so no material is
			// short and no gems are added.
			if ( IsTutorialMode ) keep_count = need_count;

			// Each short material costs gems. Example: need 3, own 1, rarity 2 adds (3 - 1) * 2 =
			// 4. Rarity 0 makes the recipe uncreatable instead of adding gems.
			if ( keep_count < need_count )
			{
				// 素材が足りない.
				if ( item_record.Rarity == 0 )
				{
					// ダイヤが消費できない状態なので作成できない.
					canCreate = false;
				}
				else 
				{
					// 今回必要になる数だけダイヤが必要.
					m_needGem += ( need_count - keep_count ) * (int)item_record.Rarity;
				}
			}

			AcMasterDataBlackSmithEquipRecord recipe = AcMasterDataBlackSmithEquip.GetRecordByItemId( item_list[i] );
			System.Action<AcTownBlacksmithListItem> jumpButtonAction = null;
			bool isSweep = false;
			// If the material has its own recipe, the jump button opens that recipe when the
			// facility level reaches it; otherwise the sweep image is shown. In tutorial mode
			// neither is shown.
			if ( recipe != null && recipe.BlackSmithLevel > 0 && !IsTutorialMode )
			{
				// レシピが見つかったら鑑定レベルを見て作れるかどうか描写を切り替える.
				if ( recipe.BlackSmithLevel <= level )
				{
					// 鍛冶レベルが足りている場合は作れる画像ボタン.
					jumpButtonAction = OnClickJumpCombine;
				}
				else
				{
					// 鍛冶レベルが足りないので掃除機画像ボタン.
					isSweep = true;
				}
			}

			// The change button action is always null here, so no material gets a change button.
			System.Action<AcTownBlacksmithListItem> changeButtonAction = null;
			m_askDialog.AddMaterialItem( item_record, 1, keep_count, need_count, AcTownDataProxy.ContainFavoriteItem( item_list[i] ), 
										 isSweep, jumpButtonAction, changeButtonAction );
		}

		m_askDialog.MaterialList.Reposition();

		// 開く.
		m_askDialog.WindowOpen();

		// One frame passes after WindowOpen before CanCreate and NeedGem are set. NeedGem is
		// forced to 0 when the recipe cannot be made.
		yield return null;
		m_askDialog.CanCreate = canCreate;
		m_askDialog.NeedGem = canCreate ? m_needGem : 0;

		if ( IsTutorialMode )
		{
			m_askDialog.DisableFavoriteButton();
		}
		else if ( !isFavorite && m_favoriteItems.Count >= m_favoriteItemCountMax )
		{
			// Outside the tutorial, the favorite button is disabled only when the favorites list
			// is full and this recipe is not already a favorite, so removing a favorite is always
			// allowed.
			m_askDialog.DisableFavoriteButton();
		}

		// 精製ヘルプを選択された状態にする.
		if ( !IsTutorialMode && canCreate && m_needGem > 0 )
		{
			// This help opens only when gems are actually needed and the help has not been read
			// yet.
			uint help_id = 80720;
			if ( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp( help_id ) )
			{
				// Starting by name lets StopCoroutine by name cancel a help coroutine still
				// running from an earlier open of this window.
				StopCoroutine( "StateOpenGemCraftHelp" );
				StartCoroutine( "StateOpenGemCraftHelp" );
			}
		}

		// ボトムメニューの戻るボタンを出す.
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText("TX_MP_IF_211000") );
	}

	/// <summary>
	/// Waits for the ask dialog to finish opening so the help panel appears over a complete window.
	/// </summary>
	IEnumerator StateOpenGemCraftHelp()
	{
		while( !m_askDialog.IsOpenComplete() ) yield return null;

		Singleton<AcHelpPanel>.Instance.OpenHelp( 80720, null );
	}

	// 素材のレベルを切り替える.
	protected void OnClickChangeResource( AcTownBlacksmithListItem aItem )
	{
		// Cycles the ask item's level 1 to 2 to 3 and back to 1. Example: Level 3 gives 2, then (2
		// + 1) % 3 = 0, then 1.
		int level = aItem.Level - 1;
		level = ( level + 1 ) % 3;
		aItem.ChangeAskItemLevel( level + 1 );
	}

	// お気に入りボタンを押した場合の処理.
	protected void OnFavoriteCallback()
	{
		// お気に入りボタンを押したので、お気に入りか遷移する.
		bool isFavorite = false;
		// Toggles the selected recipe's favorite state. Removing always works; adding is skipped
		// when the list is full, which leaves isFavorite false.
		if ( AcTownDataProxy.ContainFavoriteItem( m_selectedItem.BlacksmithRecord.ItemId ) )
		{
			// お気に入りを外す.
			AcTownDataProxy.RemoveFavoriteItem( m_selectedItem.BlacksmithRecord.ItemId );

			// お気に入りタブリストから削除する.
			AcTownBlacksmithListItem fitem = m_favoriteItems.FirstOrDefault(  x => x.ItemRecord.Id == m_selectedItem.ItemRecord.Id );
			if ( fitem != null )
			{
				m_combineItemList.RemoveItemObject( fitem.gameObject, TAB_INDEX_FAVORITE );
				m_favoriteItems.Remove( fitem );
				m_poolListItem.PushObject( fitem.gameObject );
			}
		}
		else if ( m_favoriteItems.Count < m_favoriteItemCountMax ) 
		{
			// The new favorite copy uses the current facility level and the counts, like the items
			// built in CreateCombineItemList.
			isFavorite = true;
			// お気に入りを追加する.
			AcTownDataProxy.AddFavoriteItem( m_selectedItem.BlacksmithRecord.ItemId );

			// お気に入りタブリストに追加する.
			AcTownBlacksmithListItem fitem = CreateListItem<AcTownBlacksmithListItem>();
			if ( fitem != null )
			{
				int level = AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Blacksmith);
				fitem.SetItem( m_selectedItem.BlacksmithRecord, m_itemCount, level, true, OnClickItem );
				m_combineItemList.AddItemObject( fitem.gameObject, TAB_INDEX_FAVORITE );
				m_favoriteItems.Add( fitem );
			}
		}

		// お気に入りに初めて登録したら表示.
		uint help_id = 80670;
		// The help opens after any press of the button, whether adding or removing, as long as it
		// is unread.
		if ( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp( help_id ) )
		{
			Singleton<AcHelpPanel>.Instance.OpenHelp( help_id, null );
		}

		// お気に入り状態を更新する.
		if ( m_askDialog != null )
		{
			m_askDialog.IsFavorite = isFavorite;
		}
		if ( m_itemInfoWindow != null ) 
		{
			m_itemInfoWindow.IsFavorite = isFavorite;
		}
		m_selectedItem.IsFavorite = isFavorite;

		// 推奨を更新.
		AcTownBlacksmithListItem ritem = m_combineItems.FirstOrDefault(  x => x.ItemRecord.Id == m_selectedItem.ItemRecord.Id );
		// Every visible copy of the recipe is updated: category item, recommend item, ask dialog
		// item and the selected item. Items are matched by product id.
		if ( ritem != null ) ritem.IsFavorite = isFavorite;
		AcTownBlacksmithListItem rcitem = m_recommendItems.FirstOrDefault(  x => x.ItemRecord.Id == m_selectedItem.ItemRecord.Id );
		if ( rcitem != null ) rcitem.IsFavorite = isFavorite;
		if ( m_askDialog != null )
		{
			AcTownBlacksmithListItem qitem = m_askDialog.ItemList.FirstOrDefault( x => x.ItemRecord.Id == m_selectedItem.ItemRecord.Id );
			if ( qitem != null ) qitem.IsFavorite = isFavorite;
		}
	}



	// 素材の入手方法で合成ボタンが押された時に呼び出す. 
	protected void OnClickJumpCombine( AcTownBlacksmithListItem aItem )
	{
		// Ignored until the ask dialog has finished opening.
		if ( !m_askDialog.IsOpenComplete() ) return;

		StartCoroutine( this.StateJumpCombineItem( aItem ) );
	}
	private IEnumerator StateJumpCombineItem( AcTownBlacksmithListItem aItem )
	{
		AcMasterDataItemRecord item_record = aItem.ItemRecord;
		if ( item_record == null ) yield break;
		int item_id = (int) item_record.Id;
		// Jumping needs the material's recipe among the listed recipes; a recipe hidden by level
		// or category leaves this a no-op.
		AcTownBlacksmithListItem target_item = m_combineItems.FirstOrDefault( x => x.BlacksmithRecord.ItemId == item_id );
		if ( target_item == null ) yield break;

		m_itemInfoWindow.WindowClose();
		m_askDialog.WindowClose();
		while( m_itemInfoWindow.IsOpen() || m_askDialog.IsOpen() ) yield return null;

		// Only the ask dialog is destroyed; the info window stays alive and is reused by the
		// reopened ask window.
		Destroy( m_askDialog.gameObject );
		m_askDialog = null;
 
		StartCoroutine( this.StateOpenCombineAskWindow( target_item ) );
	}

	// 合成.
	protected void OnCombineCallback( bool aSelect )
	{
		StartCoroutine( StateCombineAskResult( aSelect ) );
	}

	// 合成結果.
	private IEnumerator StateCombineAskResult( bool aSelect )
	{
		// The ask dialog is destroyed at once, and the info window only after its close animation
		// has finished.
		Destroy( m_askDialog.gameObject );
		m_askDialog = null;

		// Yes leads to StateCombine; no reopens the list and restores its back button label.
		m_itemInfoWindow.WindowClose();
		while( m_itemInfoWindow.IsOpen() ) yield return null;

		Destroy( m_itemInfoWindow.gameObject );
		m_itemInfoWindow = null;

		if ( aSelect )
		{
			// 合成する
			StartCoroutine( StateCombine() );
		}
		else 
		{
			// 合成しない.
			m_combineItemList.WindowOpen();
			// ボトムメニューの戻るボタンを出す.
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText("TX_MP_IF_210000") );
		}
	}

	// 合成.
	protected IEnumerator StateCombine()
	{
		AcItemInventory inventory = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory;

		// Tutorial mode sends no request: it clears the tutorial step, closes the list, shows the
		// finish message and waits one second.
		if ( IsTutorialMode )
		{
			// チュートリアルだったら通信できないのでここは偽の結果.

			// チュートリアルは終了.
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.ClearTutorial( MasterDataSequence.ETutorialType.Blacksmith );

			// Clearing the EventReceiver before closing keeps the list from messaging this object
			// as it closes, so ListMenuClose does not run and the combine continues.
			m_combineItemList.EventReceiver = null;
			m_combineItemList.WindowClose();

			// ヒロインが「精製を終えた武器よ。」と話す.
			string str = AcGameUtility.ConvertText( "TX_MP_TX_211100" );
			Singleton<AcTownMessageWindow>.Instance.SetMessage( str, false, m_shopMasterName, m_shopMasterVoiceType );
			Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

			// 待機.
			yield return new WaitForSeconds( 1.0f );
		}
		else
		{
			// 装備中アイテムがあるかチェックを行う.
			// あったらアイテムを変更する.
			List<AcItemOwn> equip_material_list = null;
			bool existEquiped = false;
			// CreateMaterialList fills m_materialItemList and sets these flags. buyAllMaterial
			// stays true only when no owned item is used. In that case, with both bag and
			// warehouse full, an OK-only dialog is shown and the ask window reopens.
			bool buyAllMaterial = false;

			// 合成するためのアイテムリストを集める.
			CreateMaterialList( m_selectedItem.BlacksmithRecord, out equip_material_list, out existEquiped, out buyAllMaterial );

			// 持ち物がいっぱいだった場合.
			if ( AcMapDataProxy.BagSize <= AcMapDataProxy.ItemCountInBag &&
				 AcMapDataProxy.WarehouseSize <= AcMapDataProxy.ItemCountInWarehouse &&
				 buyAllMaterial )
			{
				// 倉庫にもものっていないので、確認もさせてもらえない.
				string title = AcGameUtility.ConvertText( "TX_MP_MN_200000" );
				string message = AcGameUtility.ConvertText( "TX_MP_MN_213200" );
				bool isEnd = false;
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly( 
					title,
					message, 
					( bool result ) => { isEnd = true; },
					null, 
					true );
				while( !isEnd ) yield return null;

				// After OK, the ask window is rebuilt for the same recipe.
				StartCoroutine( StateOpenCombineAskWindow( m_selectedItem ) );
				yield break;
			}
			else if ( existEquiped )
			{
				// 確認ウィンドウを開く.
				string title = AcGameUtility.ConvertText( "TX_MP_MN_213000" );
				string message = AcGameUtility.ConvertText( "TX_MP_MN_213100" );
				bool isEnd = false;
				bool isAgree = false;
				Singleton<AcYesNoWindow>.Instance.OpenYesNo( 
					title, 
					message, 
					( bool result ) => { isAgree = result; isEnd = true; },
					null, 
					true );
				while( !isEnd ) yield return null;

				// コールバック.
				if ( !isAgree )
				{
					// もどる.
					StartCoroutine( StateOpenCombineAskWindow( m_selectedItem ) );
					yield break;
				}
				else
                {
					// 外す
					int num = equip_material_list.Count;
					for ( int i = 0; i < num; ++i )
					{
						isEnd = false;

						AcItemOwn equipment = equip_material_list[i];
						// Only equipped materials are unequipped, each reported through
						// CallbackEquipItem; refusing the dialog above returns to the ask window
						// instead.
						if ( equipment.IsEquipped )
						{
							equipment.IsEquipped = false;
							Singleton<AcMapManager>.Instance.CallbackEquipItem( equipment );
						}
					}
                }
			}

			// A positive gem cost needs a second confirmation, and if the balance is short, a
			// purchase.
			if ( m_needGem > 0 )
			{
				// 原石が足りないので確認.
				// 確認ウィンドウを開く.
				string title = AcGameUtility.ConvertText( "TX_MP_MN_213000" );
				// The "#gem" placeholder in the text is replaced with the gem total.
				string message = AcGameUtility.ConvertText( "TX_MP_MN_213300" ).Replace( "#gem", m_needGem.ToString() );
				bool isEnd = false;
				bool isAgree = false;
				Singleton<AcYesNoWindow>.Instance.OpenYesNo( 
					title, 
					message, 
					( bool result ) => { isAgree = result; isEnd = true; },
					null, 
					true );
				while( !isEnd ) yield return null;

				// コールバック.
				if ( !isAgree )
				{
					// もどる.
					StartCoroutine( StateOpenCombineAskWindow( m_selectedItem ) );
					yield break;
				}

				// If TotalGem is below the cost, the player is sent to the gem purchase menu, and
				// the balance is checked again after it closes.
				if ( SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem < m_needGem )
				{
					// ダイヤが足りないので購入処理へ.
					// ダイヤが足りないのでダイヤ不足の警告画面を出す.

					title = AcMasterDataText.GetText( "TX_MP_SY_000006_TITLE" );
					message = AcMasterDataText.GetText( "TX_MP_SY_000006_TEXT" );
					
					isEnd = false;
					Singleton<AcYesNoWindow>.Instance.OpenYesOnly( 
						title, 
						message,
						( bool result ) => { isEnd = true; },
						null, 
						true );
					while( !isEnd ) yield return null;
					
					// はいを押したらダイヤ購入メニューを開く.
					Singleton<AcPurchaseMenu>.Instance.GemPurchaseOpen();
					
					// ダイヤを購入してメニューから戻ってきた時の処理.
					while( Singleton<AcPurchaseMenu>.Instance.IsActive() ) yield return null;
					
					// とはいえ買わないで帰る可能性もあるので.
					// この時点で合成が出来るかどうかを判定する.
					if ( SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem < m_needGem )
					{
						// 改めて確認画面からやり直す.
						StartCoroutine( StateOpenCombineAskWindow( m_selectedItem ) );
						// The purchase menu can close without a purchase, so a balance still short
						// returns to the ask window.
						yield break;
					}
				}
			}
			
			// 通信したら成功するはず.
			AcIndicatorBase<AcActivityIndicator>.Begin();

			// 作製結果情報を作成する.
			ItemInfo combine_info = AcGameUtility.ConvertItemRecordToItemInfo( m_selectedItem.ItemRecord );

			// 投げる材料リスト.
			List<ItemInfo> material_list = new List<ItemInfo>();
			// Each material, including the placeholders for items to buy, is sent with in_bag_flg
			// true only when it is in the bag list.
			foreach( AcItemOwn item_own in m_materialItemList )
			{
				ItemInfo item_info = AcGameUtility.ConvertItemOwnToItemInfo( item_own );
				item_info.in_bag_flg = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList.Contains( item_own );
				material_list.Add( item_info );
			}

			// 合成リクエスト.
			m_synthesisUserEquipHeader = null;
			long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
			// The current gem total is sent only when gems are needed; otherwise 0 is sent.
			int current_gem = m_needGem > 0 ? SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem : 0;
			// The reply arrives through OnSynthesisUserEquipCallback, which sets
			// m_synthesisUserEquipHeader; the header was nulled just above so the wait below only
			// ends on this reply.
			AcNetworkManager.RequestNetworkSynthesisUserEquip( user_id, combine_info, material_list, current_gem, null );

			m_combineItemList.EventReceiver = null;
			m_combineItemList.WindowClose();

			string message1 = AcGameUtility.ConvertText( "TX_MP_TX_211100" );
			// This wait message passes voice type 0.
			Singleton<AcTownMessageWindow>.Instance.SetMessage( message1, false, m_shopMasterName, 0 );
			Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

			// 通信が来るまで待つ.
			while( m_synthesisUserEquipHeader == null ) yield return null;

			AcIndicatorBase<AcActivityIndicator>.End();
		}	

		while( m_combineItemList.IsOpen() ) yield return null;

		// お気に入りアイテム + 推奨リストもある.
		m_poolListItem.PushAllObject();
		// Tears down the whole list and all three item lists once its close has finished; the pool
		// takes back every list item, favorites and recommend copies included.
		Destroy( m_combineItemList.gameObject );
		m_combineItemList = null;
		m_combineItems.Clear();
		m_recommendItems.Clear();
		m_favoriteItems.Clear();

		while( Singleton<AcTownMessageWindow>.Instance.IsDrawMessage ) yield return null;

		// 結果アイテムのリストに追加.
		bool isInBag = true;
		// The tutorial result is built locally at level 1. If the record link is null, the item is
		// disposed and no result dialog opens.
		if ( IsTutorialMode )
		{
			// チュートリアルの時はやることが異なる.

			m_resultItem = new AcItemOwn();
			m_resultItem.ItemId = m_selectedItem.ItemRecord.Id;
			m_resultItem.Level = 1;
			if ( m_resultItem.ItemRecordLink == null )
			{
				m_resultItem.Dispose();
				m_resultItem = null;
			}
			else 
			{
				if ( m_resultItem.IsWeapon() )
				{
					// For a weapon, attack power is parsed from the record's Arg0; a non-numeric
					// Arg0 would make uint.Parse throw.
					m_resultItem.NowAttackPow = (int)( uint.Parse( m_resultItem.ItemRecordLink.Arg0 ) );
				}

				m_resultItem.IsEquipped = false;

				string message2 = AcGameUtility.ConvertText( "TX_MP_TX_211200" );
				Singleton<AcTownMessageWindow>.Instance.SetMessage( message2, false, m_shopMasterName, m_shopMasterVoiceType );
			}
		}
		else if ( m_synthesisUserEquipHeader.Header.result_code == ResultCode.SUCCESS )
		{
			AcItemWarehouse warehouse = SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse;
			foreach( AcItemOwn item_own in m_materialItemList )
			{
				// Materials in the bag are removed through the inventory; every other material is
				// removed from the warehouse list.
				if ( inventory.ItemOwnList.Contains( item_own ) )
				{
					inventory.SubItemOwn( item_own.UniqueId, true );
				}
				else 
				{
					warehouse.ItemWarehouseList.Remove( item_own );
				}
			}

			// The server's in_bag_flg decides whether the new item goes into the bag or the
			// warehouse; a warehouse result also disables the dialog's bag button below.
			ItemInfo combine_item = m_synthesisUserEquipData.item_info;
			if ( combine_item.in_bag_flg ) 
			{
				m_resultItem = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.AddItemOwn( combine_item );
			}
			else 
			{
				m_resultItem = AcGameUtility.ConvertItemInfoToItemOwn( combine_item );
				warehouse.ItemWarehouseList.Add( m_resultItem );
				isInBag = false;
			}

			// Gem balances are taken from the reply rather than computed here.
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gem = m_synthesisUserEquipData.gem;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GemArt = m_synthesisUserEquipData.gem_art;

			string message3 = AcGameUtility.ConvertText( "TX_MP_TX_211200" );
			Singleton<AcTownMessageWindow>.Instance.SetMessage( message3, false, m_shopMasterName, m_shopMasterVoiceType );

			// デイリーミッション更新チェック.
			if ( m_synthesisUserEquipData.update_daily_mission != null ) 
			{
				// Daily mission results are requested only when the reply carries an update.
				Singleton<AcMapController>.Instance.RequestDailyResult( m_synthesisUserEquipData.update_daily_mission );
			}
		}
		else
		{
			// Any non-success result code shows a generic OK dialog and leaves m_resultItem
			// unchanged from its previous value.
			string title = AcGameUtility.ConvertText( "TX_MP_SY_000000_TITLE" );
			string message = AcGameUtility.ConvertText( "TX_MP_SY_000000_TEXT" );
			
			bool isEnd = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly( 
				title, 
				message, 
				( bool ret ) => { isEnd = true; },
				null, 
				true );
			while( !isEnd ) yield return null;
		}

		// Reply and material state are cleared so the next combine starts clean.
		m_synthesisUserEquipHeader = null;
		m_synthesisUserEquipData = null;
		m_materialItemList.Clear();

		// もし、お気に入りボタンを押したらきちんとお気に入りを解除する.
		if ( m_selectedItem.IsFavorite )
		{
			// The list items were cleared above, so this toggle only removes the favorite in
			// AcTownDataProxy and resets the remaining flags to false.
			OnFavoriteCallback();
		}

		// メニューを非表示にする.
		Singleton<AcMapController>.Instance.Menu.HideBottomMenu();

		// 合成結果アイテムウィンドウを開く.
		if ( m_resultItem != null )
		{
			// 合成結果アイテムウィンドウを開く.
			AcTownBlacksmithCombineResultDialog dialog = CreateCombineResultDialog();
			// The dialog's choice is handled by OnClickResultDialog: false with the item in the
			// bag deposits it to the warehouse, and any other choice returns to the list.
			dialog.SelectCallback = this.OnClickResultDialog;
			dialog.WindowOpen( m_resultItem );

			// 主人公の姿変更.
			SetHeroResultAnim();

			yield return null;

			if ( IsTutorialMode )
			{
				// チュートリアルの場合は倉庫へ送るボタンが押せない.
				dialog.ButtonWarehouse.enabled = false;
			}
			else if ( isInBag ) 
			{
				// For a bag result, the warehouse button is enabled only while the warehouse has a
				// free slot.
				dialog.ButtonWarehouse.enabled = AcMapDataProxy.ItemCountInWarehouse < AcMapDataProxy.WarehouseSize;
			}
			else 
			{
				// A result already in the warehouse cannot be moved to the bag from here.
				dialog.ButtonBag.enabled = false;
			}

			// サウンド.
			if ( m_resultItem.Level > 1 )
            {
				// 大成功.
				Singleton<AcMapSoundManager>.Instance.PlayJingleBlacksmithBigSuccess();
            }
            else
            {
				// 通常成功.
				Singleton<AcMapSoundManager>.Instance.PlayJingleBlacksmithSuccess();
            }
		}
		else
		{
			// なかった場合はメニューを表示して終了.
			OnClickResultDialog( true );
		}

		// Recounts owned items after the combine; if the list has been reopened in the meantime,
		// this also rebuilds its recommend tab.
		StartCoroutine( StateInitItemCount() );
	}

	// 素材リストを作る.
	protected void CreateMaterialList( AcMasterDataBlackSmithEquipRecord aRecord, out List<AcItemOwn> aEquipMaterialList, out bool aExistEquiped, out bool aBuyAllMaterial )
	{
		// 変更対象装備リスト.
		aEquipMaterialList = new List<AcItemOwn>();

		// レシピから素材情報を作る.
		m_materialItemList.Clear();
		// Reads the five recipe slots in order; the loop below stops at the first slot whose id is
		// 0.
		int[] mat = new int[] { aRecord.MaterialItemId01, aRecord.MaterialItemId02, aRecord.MaterialItemId03, aRecord.MaterialItemId04, aRecord.MaterialItemId05 };
		int[] cnt = new int[] { aRecord.MaterialItemCount01, aRecord.MaterialItemCount02, aRecord.MaterialItemCount03, aRecord.MaterialItemCount04, aRecord.MaterialItemCount05 };

		var equip_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList;
		var warehouse_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList;

		int num = mat.Length;

		aExistEquiped = false;
		aBuyAllMaterial = true;

		for ( int i = 0; i < num; ++i )
		{
			// Each slot takes bag items first, then warehouse items, then adds placeholders for
			// any shortage. Example: need 3 with 1 in the bag and 1 in the warehouse yields those
			// two plus one placeholder.
			uint id = (uint)mat[i];

			// そのアイテムを一つでも作る必要があるようであればチェックする.
			if ( id == 0 )
			{
				// もう無いので終わってしまう.
				break;
			}

			int count = cnt[i];

			// まずバックの中から該当するアイテムを探す.
			foreach( AcItemOwn own in equip_list )
			{
				if ( own.ItemId == id )
				{
					if ( own.IsEquipped )
					{
						// An equipped copy is passed over when total_count across bag and
						// warehouse exceeds the need. Otherwise it is taken and listed for
						// unequipping. A missing m_itemCount entry would make this indexer throw.
						if ( m_itemCount[own.ItemId].total_count > cnt[i] ) continue;	// 余っている分があるなら何もしなくてよい
						aExistEquiped = true;
						aEquipMaterialList.Add( own );
					}
					
					// Taking any owned item clears aBuyAllMaterial for the whole recipe.
					aBuyAllMaterial = false;
					m_materialItemList.Add( own );
					count--;

					if ( count <= 0 ) break;
				}
			}

			// 足りなかったら倉庫から補充する.
			if ( count > 0 )
			{
				// The warehouse is searched only for the amount the bag did not cover.
				foreach( AcItemOwn own in warehouse_list )
				{
					if ( own.ItemId == id )
					{
						aBuyAllMaterial = false;
						m_materialItemList.Add( own );
						count--;
						
						if ( count <= 0 ) break;
					}
				}
			}

			// 足りなかったら買い取りリストに入れる.
			for ( ; count > 0; count-- )
			{
				// A placeholder has UniqueId and ServerUniqueItemId 0 and appears in neither list,
				// so after success neither removal step finds it.
				AcItemOwn own = new AcItemOwn();
				own.ItemId = id;
				own.UniqueId = 0;
				own.ServerUniqueItemId = 0;
				m_materialItemList.Add( own );
			}
		}
	}

	// 結果表示画面.
	private void OnClickResultDialog( bool aResult )
	{
		// 再度、合成するか選択.
		if ( IsTutorialMode )
		{
			// チュートリアルの場合は合成画面には戻らず、メニューも表示しない.
			Close();
		}
		else
		{
			if ( m_resultItem != null )
			{
				// False with the result still in the bag deposits it to the warehouse. The return
				// skips the reset below, which OnChangeItemResult does when the deposit answers.
				if ( !aResult && SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.FindItemOwn( m_resultItem.UniqueId ) != null ) 
				{
					// バックに入っていて倉庫に送るなら送る.
					AcIndicatorBase<AcActivityIndicator>.Begin();
					SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.DepositItemFromBag( m_resultItem, OnChangeItemResult );
					return;
				}
				else 
				{
					// アイテムリストへ戻る.
					OpenCombineItemList();
					SetHeroWaitAnim();
				}
			}
			else 
			{
				// アイテムリストへ戻る.
				OpenCombineItemList();
				SetHeroWaitAnim();
			}
		}
		// Clearing the selection here runs after the tutorial Close as well as after the return to
		// the list.
		m_resultItem = null;
		m_selectedItem = null;
		Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
	}

	private void OnChangeItemResult( Protocol.ResultCode aResultCode, List<AcItemOwn> aItem )
	{
		// Runs for any result code and returns to the list, finishing the reset skipped by the
		// early return in OnClickResultDialog.
		AcIndicatorBase<AcActivityIndicator>.End();

		// アイテムリストへ戻る.
		OpenCombineItemList();
		SetHeroWaitAnim();

		m_resultItem = null;
		m_selectedItem = null;
		Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
	}

	// 主人公が合成結果ポーズになるときに呼ばれる.
	protected void SetHeroResultAnim()
	{
		StartCoroutine( StateSetHeroResultAnim() );
	}
	private IEnumerator StateSetHeroResultAnim()
	{
		AcMapHero hero = Singleton<AcMapController>.Instance.Hero;
		while( hero.IsWalk() || hero.IsMove || !hero.IsInInnerTown ) yield return null;

		// Waits until the hero stands still inside the inner town, plays the result pose, lets it
		// finish, then holds it for three seconds before the wait pose.
		hero.SetTownBlacksmithResultAnim();

		while( hero.IsAnimPlaying ) yield return null;

		yield return new WaitForSeconds( 3 );

		hero.SetWaitFromTownResult();
	}
	protected void SetHeroWaitAnim()
	{
		// The wait pose is set only when the hero is not moving.
		StopCoroutine("StateSetHeroResultAnim");

		AcMapHero hero = Singleton<AcMapController>.Instance.Hero;
		if ( !hero.IsMove )
		{
			hero.SetWaitFromTownResult();
		}
	}

	protected void ListMenuOpen()
	{
	}

	protected void ListMenuClose()
	{
		// もし確認ウィンドウを開いたまま遷移してきた場合は処理しない.
		if ( m_askDialog == null )
		{
			// Runs only when no ask dialog is open. If a list exists, it is torn down like after a
			// combine, then the action menu opens again.
			if ( m_combineItemList != null )
			{
				m_poolListItem.PushAllObject();
				Destroy( m_combineItemList.gameObject );
				m_combineItemList = null;
				m_combineItems.Clear();
				m_recommendItems.Clear();
				m_favoriteItems.Clear();
			}
			// メニューを閉じて行動選択へ.
			OpenActionSelect();
		}
	}


	public void OnClickBack()
	{
		AcUISoundController.PlayCancel();

		// The back button acts on the top screen first: action menu, then ask dialog, then list.
		if ( m_actionSelectMenu != null )
		{
			OnSelectedAction( 1 );
		}
		else if ( m_askDialog != null )
		{
			m_askDialog.OnClickNo();
		}
		else if ( m_combineItemList != null )
		{
			m_combineItemList.OnBackButton();
		}
	}
	#endregion

	#region Mono methods

	protected override void Awake()
	{
		base.Awake();
		// Both network callbacks are registered for this object's lifetime and removed in
		// OnDestroy, so replies never reach a destroyed menu.
		AcNetworkManager.RegistNetworkCallbackSynthesisUserEquip( this.OnSynthesisUserEquipCallback );
		AcNetworkManager.RegistNetworkCallbackForgeFickleItem( this.OnForgeFickleItemCallback );
		m_dgBackButton = new EventDelegate(OnClickBack);
	}

	void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackSynthesisUserEquip( this.OnSynthesisUserEquipCallback );
		AcNetworkManager.UnregistNetworkCallbackForgeFickleItem( this.OnForgeFickleItemCallback );
	}

	#endregion

	#region DataProcessor network event callback
	private ENetworkReceiveCallbackResult OnForgeFickleItemCallback( AcReceiveHeader aHeader, S2C_ForgeFickleItem aData )
	{
		// Stores the forge reply for readers of these fields and always reports SUCCESS.
		m_forgeFickleItemHeader	= aHeader;
		m_forgeFickleItemData	= aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	private ENetworkReceiveCallbackResult OnSynthesisUserEquipCallback( AcReceiveHeader aHeader, S2C_SynthesisUserEquip aData )
	{
		// Setting the header last-in-pair is fine because the polling coroutine checks it on a
		// later frame, after both fields are set.
		m_synthesisUserEquipHeader = aHeader;
		m_synthesisUserEquipData = aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	#endregion
}
