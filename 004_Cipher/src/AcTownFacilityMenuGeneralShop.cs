/*
 * Runs a town shop menu with four areas: buying master-data items, selling owned items, moving
 * items between bag and warehouse, and paying gems to enlarge the bag or warehouse. An action menu
 * sends the player into one area, and closing a list brings the menu back. Each server step runs
 * as a coroutine: it clears a field, sends a request through AcNetworkManager or the warehouse
 * object, then polls until the matching callback fills that field. After the reply it writes the
 * server's gold, gem and item values into DataHolderNew. The sell and cloak lists hold at most 20
 * pooled rows per panel, and Update rebinds those rows to other items as a panel scrolls. The
 * back-button delegate built in Awake is registered by Open and removed by Close, and the network
 * callbacks registered in Awake are removed in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using ProtoBuf;

//****************************************************//
// 雑貨屋.
//****************************************************//
public class AcTownFacilityMenuGeneralShop : AcTownFacilityMenuBase
{
    //=========================================================================================
    // クラス定義.
    //=========================================================================================
    //---------------------------------------------------------------------------------
    // メンバ変数.
    //---------------------------------------------------------------------------------
	private const int MAX_LIST_ITEM_COUNT = 20;

    /// <summary>
    /// Panel indexes shared by the sell and cloak lists: panel 0 shows bag items and panel 1 shows
    /// warehouse items. The cloak code uses the same values as the literals 0 and 1, so the two
    /// must stay in step.
    /// </summary>
    private const int PANEL_INDEX_BAG = 0;
    private const int PANEL_INDEX_WAREHOUSE = 1;

	[SerializeField] protected GameObject m_prefabAskDialog;		// 確認ダイアログPrefab.
	[SerializeField] protected GameObject m_prefabSellAskDialog;	// 確認ダイアログPrefab.
    /// <summary>
    /// Prefabs instantiated by CreateSellListMenu and CreateCloakListMenu. Each must carry
    /// AcMultiListMenu, and the cloak prefab may also carry AcTownCloakListMenu to wire its
    /// deposit, pickup and extend buttons.
    /// </summary>
    [SerializeField] protected GameObject m_prefabSellListMenu;
    [SerializeField] protected GameObject m_prefabCloakListMenu;

    [SerializeField] protected GameObject m_prefabBagAskDialog;		// 拡張確認ダイアログPrefab.
    [SerializeField] protected GameObject m_prefabBagResultDialog;	// 拡張結果ダイアログPrefab.
    /// <summary>
    /// Pool that supplies rows for both the sell list and the cloak list. Both lists wait for
    /// IsReady before filling, and rows go back through PushObject or PushAllObject before a list
    /// is destroyed.
    /// </summary>
    [SerializeField]
    protected LcGameObjectPool m_poolCheckListItem = null;

    /// <summary>
    /// Items ticked in the sell list. OnClickSellItem toggles entries and sums them for the price;
    /// StateSaleUserItem sends and clears them, and ListMenuClose drops them.
    /// </summary>
    protected System.Collections.Generic.List<AcItemOwn> m_selectedItemList = new System.Collections.Generic.List<AcItemOwn>();
    /// <summary>
    /// Cloak selections. These same list instances are handed to StateChangeUserItemBag, which
    /// clears them once the move is shown in the lists.
    /// </summary>
    protected System.Collections.Generic.List<AcItemOwn> m_selectedDepositItemList = new System.Collections.Generic.List<AcItemOwn>();
    protected System.Collections.Generic.List<AcItemOwn> m_selectedPickupItemList = new System.Collections.Generic.List<AcItemOwn>();

    /// <summary>
    /// Last action picked in the action menu. MessageWindowClick reads it, and it keeps its value
    /// after the action returns to the menu.
    /// </summary>
    protected TownDefine.EShopAction m_nowAction;
    /// <summary>
    /// Non-null only while the action menu is shown. OpenActionSelect won't build a second menu
    /// while it is set, and OnClickBack treats back as exit while it is set.
    /// </summary>
    protected AcTownShopActionSelectMenu m_actionSelectMenu = null;
    protected AcListMenu m_itemList = null;
    protected AcMultiListMenu m_sellItemList = null;
    protected AcTownShopSellListMenu m_sellListMenu = null;
    protected AcTownShopAskDialog m_askDialog = null;
	protected AcTownShopSellAskDialog m_sellAskDialog = null;

    /// <summary>
    /// Each receive header below is set to null before its request and filled by the matching
    /// network callback. The waiting coroutine polls until it is non-null, then reads the data
    /// field stored with it.
    /// </summary>
    protected AcReceiveHeader   m_buyUserItemHeader;	// Buy : 受取ヘッダ.
    protected string m_shopMasterName = string.Empty;
    /// <summary>
    /// Voice type passed with every shop-keeper message.
    /// </summary>
    protected uint m_shopMasterVoiceType = 10;
    protected Protocol.S2C_BuyUserItem m_buyUserItemData;	// Buy : 受取データ.

    protected AcReceiveHeader   m_saleUserItemHeader;	// Sale : 受取ヘッダ.
    protected Protocol.S2C_SaleUserItem m_saleUserItemData;	// Sale : 受取データ.

    protected AcReceiveHeader   m_extendItemBagHeader;	// ItemBag : 受取ヘッダ.
    protected Protocol.S2C_ExtendItemBag m_extendItemBagData;     // ItemBag : 受取データ.

    protected AcReceiveHeader   m_extendWarehouseHeader;    // Warehouse : 受取ヘッダ.
    protected Protocol.S2C_ExtendWarehouse m_extendWarehouse;       // Warehouse : 受取データ.

    /// <summary>
    /// Row picked in the buy list. While it is non-null, further buy clicks are ignored until the
    /// buy dialog or the short-of-gold flow releases it.
    /// </summary>
    protected AcTownShopListItem m_selectedItem = null;

    protected AcMultiListMenu m_cloakItemList = null;

    /// <summary>
    /// Starts as SUCCESS so that StateChangeUserItemBag keeps waiting until OnChangeItemResult
    /// reports a code or an item list.
    /// </summary>
    private Protocol.ResultCode m_changeUserItemBagResult = Protocol.ResultCode.SUCCESS;
    /// <summary>
    /// Items returned by a bag/warehouse move; null means no reply has arrived yet.
    /// </summary>
    private List<AcItemOwn> m_changeUserItemBagItem = null;

    /// <summary>
    /// True from a deposit or pickup button press until StateChangeUserItemBag finishes. While it
    /// is set, both buttons and both row toggles are ignored.
    /// </summary>
    private bool m_isChangingItemBag = false;
    protected AcTownShopBagAskDialog m_bagAskDialog = null;
    protected AcTownShopBagResultDialog m_bagResultDialog = null;
	
    /// <summary>
    /// Built once in Awake so that the same delegate instance can be registered in Open and
    /// unregistered in Close.
    /// </summary>
    private EventDelegate m_dgBackButton;

    /// <summary>
    /// First item index currently bound to the pooled rows, kept per list and per panel.
    /// UpdateSellList and UpdateCloakList compare against these and skip rebinding until the view
    /// moves five or more lines; the open coroutines reset them to 0.
    /// </summary>
    private int m_cloakBagCurrentLine = 0;
    private int m_cloakWarehouseCurrentLine = 0;
    private int m_sellBagCurrentLine = 0;
    private int m_sellWarehouseCurrentLine = 0;
    
    //=========================================================================================
    // Public.
    //=========================================================================================
    //-------------------------------------------------------------------------
    // 開く
    //-------------------------------------------------------------------------
    public override void Open()
    {
        // Marks the menu open and hooks the back button to OnClickBack. It then loads the
        // shop-keeper name used on every message and makes this object the message window's event
        // receiver before the action menu appears.
        m_isOpen = true;
        AcMapController acMapCntrl = Singleton<AcMapController>.Instance;

        // | 戻るボタンを設定.
        acMapCntrl.Menu.RegistBackCallback(m_dgBackButton);

        // NPC名
        m_shopMasterName = AcGameUtility.ConvertText("TX_NPC_NAME00030");

        // StateExtendItemBag clears this receiver while its request is in flight and sets it back
        // afterwards.
        Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;

        // アクションセレクト.
        OpenActionSelect();
        
        return;
    }

    //-------------------------------------------------------------------------
    // 閉じる
    //-------------------------------------------------------------------------
    public override void Close()
    {
        // Closes the message window and removes the back delegate before destroying this object.
        // Destruction then triggers OnDestroy, which unregisters the network callbacks.
        Singleton<AcTownMessageWindow>.Instance.WindowClose();
        Singleton<AcMapController>.Instance.Menu.UnregistBackCallback(m_dgBackButton);

        Destroy(gameObject);

        return;
    }


    //=========================================================================================
    // Protected.
    //=========================================================================================

    //-------------------------------------------------------------------------
    // アクションセレクトを開く
    //-------------------------------------------------------------------------
    protected virtual void OpenActionSelect()
    {
        // Keeps a second action menu from being stacked when this is reached again from
        // ListMenuClose or from the bag-extension coroutine.
        if(m_actionSelectMenu != null) {
            return;
        }

        m_actionSelectMenu = CreateActionMenu();
        if (m_actionSelectMenu == null) {
            return;
        }

        // Adds four text entries with indexes 0 to 3. OnSelectedAction casts the chosen index
        // straight to TownDefine.EShopAction, so this order must match that enum.
        List<string> item_name_list = new List<string>();
        item_name_list.Add(AcGameUtility.ConvertText("TX_MP_MN_310000"));
        item_name_list.Add(AcGameUtility.ConvertText("TX_MP_MN_320000"));
        item_name_list.Add(AcGameUtility.ConvertText("TX_MP_MN_330000"));
        item_name_list.Add(AcGameUtility.ConvertText("TX_MP_MN_340000"));

        for(int i = 0; i < item_name_list.Count; i++) {
            m_actionSelectMenu.AddItem(i, item_name_list[i]);
        }


        // メニューを開く
        m_actionSelectMenu.Open(OnSelectedAction);

        // The greeting is shown at normal size; the list actions switch the window to minimum
        // size.
        string message = AcGameUtility.ConvertText("TX_MP_TX_300000");
        Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
        Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_300000"));

        return;
    }

    //-------------------------------------------------------------------------
    // コールバック：アクション選択.
    //-------------------------------------------------------------------------
    protected void OnSelectedAction(int aValue)
    {
        // Closes and forgets the action menu first. After this, OnClickBack no longer treats back
        // as exit, and OpenActionSelect can build a fresh menu later.
        m_actionSelectMenu.Close();
        m_actionSelectMenu = null;
        
        // The index is cast without a range check. A value that matches no case leaves the menu
        // closed with nothing opened.
        m_nowAction = (TownDefine.EShopAction)aValue;

        switch(m_nowAction)
        {
        case TownDefine.EShopAction.Buy:		// 購入.
            OpenBuyList();
            break;
        case TownDefine.EShopAction.Sell:		// 売却.
            OpenSellList();
            break;
        case TownDefine.EShopAction.Cloak:		// クローク.
            OpenCloakList();
            break;
        case TownDefine.EShopAction.ItemBag:	// バッグ拡張.
            OpenExtendItemBag();
            break;
        case TownDefine.EShopAction.Exit:		// 終了.
            Close();
            break;
        }

        return;
    }

    //-------------------------------------------------------------------------
    // Action:購入
    //-------------------------------------------------------------------------
    protected void OpenBuyList()
    {
        StartCoroutine(StateOpenBuyList());
    }

    private IEnumerator StateOpenBuyList()
    {
        // Builds the buy list and waits for the base class's row pool to be ready. It then adds
        // one row for each master item unlocked at the current shop level.
        m_itemList = CreateListMenu();

        if(m_itemList == null) {
            yield break;
        }

        m_itemList.EventReceiver = gameObject;

        while(m_poolListItem.IsReady() == false) {
            yield return null;
        }

        int facility_level = AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.GeneralShop);
        List<AcMasterDataItemRecord> listAll = new List<AcMasterDataItemRecord>(AcMasterDataItem.GetRecordAll());

        foreach(AcMasterDataItemRecord record in listAll) {
            // Keeps only records whose FacilityLevel is from 1 up to the shop level. With shop
            // level 2, items at level 1 or 2 are listed, while items at level 0 or 3 are skipped.
            if(record.FacilityLevel > facility_level || record.FacilityLevel <= 0) {
                continue;
            }
            // A row that can't be made is skipped, so the list can be shorter than the number of
            // matching records.
            AcTownShopListItem item = CreateListItem();
            if(item == null) {
                continue;
            }

            item.SetBuyItem(record, null, OnClickBuyItem);
            m_itemList.AddItemObject(item.gameObject);
        }

        m_itemList.WindowOpen();

        string message = AcGameUtility.ConvertText("TX_MP_TX_310000");
        Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
        Singleton<AcTownMessageWindow>.Instance.SetMinimumSize();
        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_310000"));
    }

    //-------------------------------------------------------------------------
    // コールバック：購入：アイテム選択.
    //-------------------------------------------------------------------------
    protected void OnClickBuyItem(AcTownShopListItem aItem)
    {
        // モーダル中ならキャンセル
        if(m_askDialog != null) {
            return;
        }
        // A pending selection also blocks clicks. This covers the short-of-gold coroutine, where
        // no dialog exists yet but m_selectedItem is still held.
        if(m_selectedItem != null) {
            return;
        }

        m_selectedItem = aItem;

        // 購入ダイヤログを開く.
        OpenAskBuyDialog(aItem.ItemRecord,aItem.Skill);
    }
    
    //-------------------------------------------------------------------------
    // 購入ダイヤログを開く
    //-------------------------------------------------------------------------
    protected void OpenAskBuyDialog(AcMasterDataItemRecord aRecord, uint[] aSkill)
    {
        // Compares TotalGold with the record's SellPrice, which this menu uses as the purchase
        // price. With 90 gold and a price of 100, the short-of-gold flow runs instead of the
        // dialog.
        if(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGold < aRecord.SellPrice) {
            StartCoroutine(StateShortOfGold(aRecord, aSkill));
        } else {
            // If the dialog can't be created, the selection is released so that the next click
            // works.
            m_askDialog = CreateAskDialog();
            if(m_askDialog == null) {
                m_selectedItem = null;
                return;
            }

            // The quantity is fixed at 1, and the dialog reports the player's answer to
            // ResultAskBuy.
            m_askDialog.SetItemRecord(aRecord, aSkill, 1, ResultAskBuy);

            string message = AcGameUtility.ConvertText("TX_MP_TX_311000",
                                                       new object[] { 
                                                       "gold" , aRecord.SellPrice.ToString()
            });
            Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
        }

        return;
    }

	//--------------------------------------------------------------
	// 所持金が足りなかった時の処理.
	//--------------------------------------------------------------
	private IEnumerator StateShortOfGold(AcMasterDataItemRecord aRecord, uint[] aSkill)
	{
        // Shows a notice and waits until it is dismissed. It then opens the gold purchase menu,
        // waits while that menu is open, and checks gold again.
        bool isEnd = false;
        string title = AcGameUtility.ConvertText("TX_MP_SY_000005_TITLE");
        string text = AcGameUtility.ConvertText("TX_MP_SY_000005_TEXT");
        Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (result) =>
        {
            isEnd = true;
        });
        
        while (isEnd == false)
        {
            yield return null;
        }
        Singleton<AcPurchaseMenu>.Instance.GoldPurchaseOpen();
        while (Singleton<AcPurchaseMenu>.Instance.IsOpen())
        {
            yield return null;
        }

		// After purchasing, enough gold reopens the buy dialog for the same item with
		// m_selectedItem still set; otherwise the selection is released.
		if(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGold >= m_selectedItem.ItemRecord.SellPrice) {
			OpenAskBuyDialog(aRecord,aSkill);
		} else {
			m_selectedItem = null;
		}
	}
    

    //-------------------------------------------------------------------------
    // 購入ダイヤログの作成
    //-------------------------------------------------------------------------
    protected AcTownShopAskDialog CreateAskDialog()
    {
        // Creates the dialog through the town menu at screen center, then reparents it under this
        // object with zero offset and unit scale. A prefab without AcTownShopAskDialog is
        // destroyed and null is returned.
        GameObject go = Singleton<AcMapController>.Instance.TownMenu.CreateMenu(
            UIAnchor.Side.Center, m_prefabAskDialog, 21);
  
        if(go == null) {
            return null;
        }

        go.transform.parent = gameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        
        AcTownShopAskDialog dialog = go.GetComponent<AcTownShopAskDialog>();
        if(dialog == null) {
            GameObject.Destroy(go);
            return null;
        }

        return dialog;	
    }

    //-------------------------------------------------------------------------
    // 購入：結果
    //-------------------------------------------------------------------------
    protected void ResultAskBuy(bool aResult)
    {
        // isClose stays true on every path except the one that starts the request. On that path
        // StateBuyUserItem destroys the dialog itself once the reply arrives.
        bool isClose = true;

        if(aResult) {
            int total_item_count = AcMapDataProxy.ItemCountInBag + AcMapDataProxy.ItemCountInWarehouse;
            // Buying is refused only when both bag and warehouse are full. With the bag at 30 of
            // 30 and the warehouse at 49 of 50, the purchase goes ahead and the server reply
            // places the item.
            if(AcMapDataProxy.BagSize <= AcMapDataProxy.ItemCountInBag &&
               AcMapDataProxy.WarehouseSize <= AcMapDataProxy.ItemCountInWarehouse) {
				string message = AcGameUtility.ConvertText("TX_MP_TX_314000");
                Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
            } else if(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGold < m_selectedItem.ItemRecord.SellPrice) {
				string message = AcGameUtility.ConvertText("TX_MP_TX_313000");
                Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
			} else {
                StartCoroutine(StateBuyUserItem());
				isClose = false;
			}
        } else {
			string message = AcGameUtility.ConvertText("TX_MP_TX_310000");
            Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
        }
        
        if(isClose) {
            Destroy(m_askDialog.gameObject);
            m_askDialog = null;

            m_selectedItem = null;
        }

        return;
    }

    //-------------------------------------------------------------------------
    // アクション：ユーザアイテム購入
    //-------------------------------------------------------------------------
    protected IEnumerator StateBuyUserItem()
    {
        // Shows the activity indicator and disables the back button for the length of the request.
        // Both are restored after the reply.
        AcIndicatorBase<AcActivityIndicator>.Begin();
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);

        // Cleared before the request so that the wait loop below can't act on an earlier reply.
        m_buyUserItemHeader = null;

        long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
        ItemInfo item_info = new ItemInfo();

        AcMasterDataItemRecord item_record = m_selectedItem.ItemRecord;
        item_info.item_id = (int)item_record.Id;
        item_info.count = 1;
        // Asks for the item to go into the bag when the bag has room; the reply's in_bag_flg
        // decides where it actually went.
        item_info.in_bag_flg = (AcMapDataProxy.ItemCountInBag < AcMapDataProxy.BagSize);
        item_info.item_level = 1;
        item_info.unique_item_id = 0;

        AcNetworkManager.RequestNetworkBuyUserItem(user_id, user_id, 1, 0, item_info, 1, true, 1, AcMapDataProxy.UserTotalGem,
                                                   AcMapDataProxy.UserTotalGold, OnRequestErrorCallback);

        while(m_buyUserItemHeader == null) {
            yield return null;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        // On success the item is first added to the inventory. If the server placed it outside the
        // bag, the same object is then added to the warehouse list and taken out of the inventory
        // with SubItemOwn, and the warehouse message is shown.
        if(m_buyUserItemHeader.Header.result_code == Protocol.ResultCode.SUCCESS) {
            AcItemOwn item_own = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.AddItemOwn(m_buyUserItemData.item_info);
            if(m_buyUserItemData.item_info.in_bag_flg == false) {
                SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList.Add(item_own);
                SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SubItemOwn(item_own.UniqueId, false);
                string message = AcGameUtility.ConvertText("TX_MP_TX_315000");
                Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
            } else {
                string message = AcGameUtility.ConvertText("TX_MP_TX_312000");
                Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
            }

            // Gold and gem totals are replaced with the server's values rather than computed here,
            // and then the inventory list is saved.
            AcMapDataProxy.UpdateGold(m_buyUserItemData.gold, m_buyUserItemData.gold_art);
            AcMapDataProxy.UpdateGem(m_buyUserItemData.gem, m_buyUserItemData.gem_art);
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SaveItemOwnList();

            if(m_buyUserItemData.update_daily_mission != null) {
                Singleton<AcMapController>.Instance.RequestDailyResult(m_buyUserItemData.update_daily_mission);
            }
        }

        // These steps run whether or not the request succeeded, so a failed purchase still closes
        // the dialog and releases the selection.
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);

        // ダイアログを閉じる.
        Destroy(m_askDialog.gameObject);
        m_askDialog = null;

        m_selectedItem = null;
    }

    /// <summary>
    /// Returns true only for the eight type values listed; any other value gives false.
    /// </summary>
    protected bool IsItemType(uint aType)
    {
        if(aType == 1000 ||
           aType == 2000 ||
           aType == 100 ||
           aType == 200 ||
           aType == 300 ||
           aType == 400 ||
           aType == 500 ||
           aType == 600
           ) {

            return true;
        }
        else {
            return false;
        }
    }

    //-------------------------------------------------------------------------
    // Action:売却
    //-------------------------------------------------------------------------
    protected void OpenSellList()
    {
        StartCoroutine(StateOpenSellList());
    }

    protected IEnumerator StateOpenSellList()
    {
        // Builds the sell list with bag items on panel 0 and warehouse items on panel 1, then
        // opens it with the sell prompt.
        m_sellItemList = CreateSellListMenu();

        if(m_sellItemList == null) {
            yield break;
        }

        m_sellItemList.EventReceiver = gameObject;

        // Rows come from m_poolCheckListItem, so filling waits until that pool is ready.
        while(m_poolCheckListItem.IsReady() == false) {
            yield return null;
        }

        // The list's sell button is routed to OnClickSellButton.
        m_sellListMenu = m_sellItemList.gameObject.GetComponent<AcTownShopSellListMenu>();
        m_sellListMenu.onClickSell = OnClickSellButton;

        {
			// Each panel gets at most 20 rows from its sorted list. With 35 bag items, rows are
			// made for the first 20, and UpdateSellList rebinds them to the rest as the panel
			// scrolls.
			List<AcItemOwn> item_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList;
			item_list = AcGameUtility.SortItemOwnList(item_list);

            int panel_index = PANEL_INDEX_BAG;
            int count = 0;
            foreach(AcItemOwn item_own in item_list) {
                AddSellItem(item_own, panel_index);
                ++count;
                if(count >= MAX_LIST_ITEM_COUNT) { break; }
            }
        }
        {
			List<AcItemOwn> item_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList;
			item_list = AcGameUtility.SortItemOwnList(item_list);

            int panel_index = PANEL_INDEX_WAREHOUSE;
            int count = 0;
            foreach(AcItemOwn item_own in item_list) {
                AddSellItem(item_own, panel_index);
                ++count;
                if(count >= MAX_LIST_ITEM_COUNT) { break; }
            }
        }

        m_sellItemList.Reposition();

        m_sellItemList.WindowOpen();

        // Bound positions start at the top, which matches the rows just created.
        m_sellBagCurrentLine = 0;
        m_sellWarehouseCurrentLine = 0;

        string message = AcGameUtility.ConvertText("TX_MP_TX_320000");
        Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
        Singleton<AcTownMessageWindow>.Instance.SetMinimumSize();
        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_320000"));
    }

    private void AddSellItem(AcItemOwn aItemOwn, int aPanelIndex)
    {
        // A row that the pool can't supply is skipped.
        AcTownShopListItem item = CreateSellListItem();
        if(item == null) {
            return;
        }

        item.SetSellItem(aItemOwn, null, OnClickSellItem);
        m_sellItemList.AddItemObject(item.gameObject, aPanelIndex);
    }

    //-------------------------------------------------------------------------
    // 売却リスト項目の作成
    //-------------------------------------------------------------------------
    protected AcTownShopListItem CreateSellListItem()
    {
        // Pops a row from the shared pool. It returns null when the pool gives nothing, and the
        // returned component can itself be null.
        GameObject go = m_poolCheckListItem.PopObject();
        if(go == null) {
            return null;
        }
        AcTownShopListItem item = go.GetComponent<AcTownShopListItem>();

        return item;
    }

    protected AcMultiListMenu CreateSellListMenu()
    {
        // Instantiates the list under this object and draws it one depth above this menu's panel
        // when that panel exists. A prefab without AcMultiListMenu is destroyed and null is
        // returned.
        GameObject go = Instantiate(m_prefabSellListMenu) as GameObject;
        if(go == null) {
            return null;
        }

        go.transform.parent = gameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        AcMultiListMenu menu = go.GetComponent<AcMultiListMenu>();

        if(menu == null) {
            Destroy(go);
            return null;
        }

        if(m_panel != null) {
            menu.SetPanelDepth(m_panel.depth + 1);
        }

        return menu;
    }

    //-------------------------------------------------------------------------
    // コールバック：売却
    //-------------------------------------------------------------------------
    protected void OnClickSellItem(AcTownShopListItem aItem)
    {
		// Tapping a row toggles its item in the selection and switches its icon. The total is then
		// recomputed from the whole selection, so items with BuyPrice 120 and 80 show 200.
		if(m_selectedItemList.Contains(aItem.ItemOwn)) {
			m_selectedItemList.Remove(aItem.ItemOwn);
			aItem.SetNotSelectedIcon();
        } else {
			m_selectedItemList.Add(aItem.ItemOwn);
			aItem.SetSelectedIcon();
		}

        uint sell_price = 0;
        foreach(AcItemOwn item in m_selectedItemList) {
            sell_price += item.ItemRecordLink.BuyPrice;
        }
		// The uint sum is cast to int for display.
		m_sellListMenu.SetSellPrice((int)sell_price);
    }

    //-------------------------------------------------------------------------
    // コールバック：売却ボタン押下
    //-------------------------------------------------------------------------
    protected void OnClickSellButton()
    {
        // 確認ダイアログ.
        OpenAskSellDialog();
    }

    //-------------------------------------------------------------------------
    // 売却ダイヤログを開く
    //-------------------------------------------------------------------------
    protected void OpenAskSellDialog()
    {
		// 表示中なら無視.
		if(m_sellAskDialog != null) {
			return;
		}

        m_sellAskDialog = CreateSellAskDialog();
        if(m_sellAskDialog == null) {
            return;
        }

        // The price is summed from the selection in the same way as in OnClickSellItem.
        uint sellPrice = 0;

        foreach(AcItemOwn item in m_selectedItemList) {
            sellPrice += item.ItemRecordLink.BuyPrice;
        }

		// GOLD_MAX decides which callback the dialog receives. With 990 gold, a 50-gold sale and a
		// cap of 1000, the total is 1040, which is over the cap, so ResultReAskSell asks a second
		// question before selling.
		int MaxGold = Singleton<AcMasterDataAll>.Instance.GetValue("GOLD_MAX");
		int userGold = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGold;
        //売却後のプレイヤーの所持金を計算
		int nAfterSellUserGold = userGold + (int)sellPrice;

        //所持金の限界値を超えてるかどうかで、売却ダイアログに渡す情報を変更
		if(nAfterSellUserGold <= MaxGold) {
            m_sellAskDialog.SetInfo(m_selectedItemList.Count, (int)sellPrice, MaxGold, ResultAskSell);
		} else {
			m_sellAskDialog.SetInfo(m_selectedItemList.Count, (int)sellPrice, MaxGold, ResultReAskSell);
		}

		string message = AcGameUtility.ConvertText("TX_MP_TX_321000",
		                                           new object[] { 
			"gold" , "" + sellPrice
		});
		
        Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);

    }

    protected AcTownShopSellAskDialog CreateSellAskDialog()
    {
        // Same creation pattern as CreateAskDialog, using the sell dialog prefab and component.
        GameObject go = Singleton<AcMapController>.Instance.TownMenu.CreateMenu(
            UIAnchor.Side.Center, m_prefabSellAskDialog, 21);

        if(go == null) {
            return null;
        }

        go.transform.parent = gameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        AcTownShopSellAskDialog dialog = go.GetComponent<AcTownShopSellAskDialog>();
        if(dialog == null) {
            Destroy(go);
            return null;
        }

        return dialog;
    }


    //-------------------------------------------------------------------------
    // 売却：結果
    //-------------------------------------------------------------------------
    protected void ResultAskSell(bool aResult)
    {
        // A yes starts the sale and leaves the dialog for StateSaleUserItem to destroy. A no
        // restores the sell prompt and destroys the dialog at once.
        if(aResult) {
            StartCoroutine(StateSaleUserItem());
        } else {
			string message = AcGameUtility.ConvertText("TX_MP_TX_320000");
            Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
            Destroy(m_sellAskDialog.gameObject);
            m_sellAskDialog = null;
        }

        return;
    }
    
    /// <summary>
    /// A yes opens a further yes/no window whose answer goes to ResultAskSell, so a sale past the
    /// gold cap needs two yes answers. A no closes the dialog in the same way as ResultAskSell.
    /// </summary>
    protected void ResultReAskSell(bool aResult)
    {
        if(aResult) {
            string title = AcGameUtility.ConvertText("TX_MP_MN_328000");
			string description = AcGameUtility.ConvertText("TX_MP_MN_329000");
            Singleton<AcYesNoWindow>.Instance.OpenYesNo(title, description, ResultAskSell);
        } else {
			string message = AcGameUtility.ConvertText("TX_MP_TX_320000");
            Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
            Destroy(m_sellAskDialog.gameObject);
            m_sellAskDialog = null;
        }
    }

    //-------------------------------------------------------------------------
    // アクション：ユーザアイテム売却
    //-------------------------------------------------------------------------
    protected IEnumerator StateSaleUserItem()
    {
        AcIndicatorBase<AcActivityIndicator>.Begin();
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);

        m_saleUserItemHeader = null;

        long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
        // Builds one ItemInfo for each distinct pair of server item id and location. A selected
        // item whose id and location match an entry already built adds one to that entry's count
        // instead of creating a new entry.
        List<ItemInfo> itemInfo = new List<ItemInfo>();
		AcItemInventory inventory = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory;

		foreach(AcItemOwn item in m_selectedItemList) {
 			ItemInfo item_info = null;
			// An item counts as in the bag when the inventory can find its unique id; otherwise it
			// is treated as a warehouse item.
			bool isInBag = inventory.FindItemOwn(item.UniqueId) != null;
            foreach(ItemInfo info in itemInfo) {
				if(info.unique_item_id == item.ServerUniqueItemId && info.in_bag_flg == isInBag) {
					item_info = info;
					break;
				}
            }
            if(item_info == null) {
                item_info = AcGameUtility.ConvertItemOwnToItemInfo(item);
				item_info.in_bag_flg = isInBag;
                itemInfo.Add(item_info);
            } else {
                ++item_info.count;
            }
        }

        AcNetworkManager.RequestNetworkSaleUserItem(user_id, itemInfo, OnRequestErrorCallback);

        while(m_saleUserItemHeader == null) {
            yield return null;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        // For each sold item, an equipped one is first unequipped and reported to AcMapManager. It
        // is then removed from the inventory, or from the warehouse list when SubItemOwn reports
        // it wasn't in the inventory.
        if(m_saleUserItemHeader.Header.result_code == Protocol.ResultCode.SUCCESS) {
            foreach(AcItemOwn item in m_selectedItemList) {
                if(item.IsEquipped) {
                    item.IsEquipped = false;
                    Singleton<AcMapManager>.Instance.CallbackEquipItem(item);
                }

                if(!SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SubItemOwn(item.UniqueId, true)) {
                    SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList.Remove(item);
                }
            }

            // Gold and gem fields are set straight from the server's reply.
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gold = m_saleUserItemData.gold;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GoldArt = m_saleUserItemData.gold_art;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gem = m_saleUserItemData.gem;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GemArt = m_saleUserItemData.gem_art;

            SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SaveItemOwnList();

			// 売却した後のメッセージを表示.
            {
                string message = AcGameUtility.ConvertText("TX_MP_TX_322000");
                Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
            }

            // The list is rebuilt by a separate coroutine because its rows still show the sold
            // items.
            StartCoroutine(UpdateSellList());
        } else {
            // Any failure code forces a re-login and ends the coroutine here.
            AcGameUtility.ConnectionErrorForceLogin(Protocol.CriticalCode.RESULT_CODE_ERROR_NOT_INITIALIZED);
            yield break;
        }

        // After a success, the back button is turned back on, the dialog is destroyed and the
        // selection is emptied.
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
        Destroy(m_sellAskDialog.gameObject);
        m_sellAskDialog = null;

        m_selectedItemList.Clear();
    }

    protected IEnumerator UpdateSellList()
    {
        // Returns every pooled row and destroys the sell menu. It waits one frame so the destroyed
        // menu is gone before OpenSellList builds a fresh one from the current items.
        m_poolCheckListItem.PushAllObject();
        Destroy(m_sellItemList.gameObject);
        m_sellItemList = null;
        yield return 0;

        OpenSellList();
    }
    //-------------------------------------------------------------------------
    // Action:クローク
    //-------------------------------------------------------------------------
    protected void OpenCloakList()
    {
        StartCoroutine(StateOpenCloakList());
    }

    protected IEnumerator StateOpenCloakList()
    {
        // Builds the cloak list with bag items on panel 0 as deposit rows and warehouse items on
        // panel 1 as pickup rows. Each panel is capped at 20 rows, as in the sell list.
        m_cloakItemList = CreateCloakListMenu();

        if(m_cloakItemList == null) {
            yield break;
        }
        m_cloakItemList.EventReceiver = gameObject;

        while(m_poolCheckListItem.IsReady() == false) {
            yield return null;
        }

        {
			List<AcItemOwn> item_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList;
			item_list = AcGameUtility.SortItemOwnList(item_list);

            int count = 0;
            foreach(AcItemOwn item_own in item_list) {
                AddDepositItem(item_own);
                ++count;
                if(count >= MAX_LIST_ITEM_COUNT) { break; }
            }
        }
        {
			List<AcItemOwn> item_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList;
			item_list = AcGameUtility.SortItemOwnList(item_list);

            int count = 0;
            foreach(AcItemOwn item_own in item_list) {
                AddPickupItem(item_own);
                ++count;
                if(count >= MAX_LIST_ITEM_COUNT) { break; }
            }
        }

        m_cloakBagCurrentLine = 0;
        m_cloakWarehouseCurrentLine = 0;
        m_cloakItemList.Reposition();
        m_cloakItemList.WindowOpen();

        string message = AcGameUtility.ConvertText("TX_MP_TX_330000");
        Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
        Singleton<AcTownMessageWindow>.Instance.SetMinimumSize();
        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_330000"));
    }

    private void AddDepositItem(AcItemOwn aItemOwn)
    {
        AcTownShopListItem item = CreateCloakListItem();
        if(item == null) {
            return;
        }

        // Deposit rows always go on panel 0, the bag side.
        item.SetDepositItem(aItemOwn, OnClickDepositItem);
        m_cloakItemList.AddItemObject(item.gameObject, 0);
    }

    private void AddPickupItem(AcItemOwn aItemOwn)
    {
        AcTownShopListItem item = CreateCloakListItem();
        if(item == null) {
            return;
        }

        // Pickup rows always go on panel 1, the warehouse side.
        item.SetPickupItem(aItemOwn, OnClickPickupItem);
        m_cloakItemList.AddItemObject(item.gameObject, 1);
    }

    //-------------------------------------------------------------------------
    // クロークリスト項目の作成
    //-------------------------------------------------------------------------
    protected AcTownShopListItem CreateCloakListItem()
    {
        GameObject go = m_poolCheckListItem.PopObject();
        if(go == null) {
            return null;
        }
        AcTownShopListItem item = go.GetComponent<AcTownShopListItem>();

        return item;
    }

    protected AcMultiListMenu CreateCloakListMenu()
    {
        GameObject go = Instantiate(m_prefabCloakListMenu) as GameObject;
        if(go == null) {
            return null;
        }

        go.transform.parent = gameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;


        AcMultiListMenu menu = go.GetComponent<AcMultiListMenu>();
        if(menu == null) {
            Destroy(go);
            return null;
        }

        if(m_panel != null) {
            menu.SetPanelDepth(m_panel.depth + 1);
        }

        // The deposit, pickup and warehouse-extend buttons are wired only when the prefab also
        // carries AcTownCloakListMenu.
        AcTownCloakListMenu listMenu = go.GetComponent<AcTownCloakListMenu>();
        if(listMenu != null) {
            listMenu.onClickDeposit = OnClickDeposit;
            listMenu.onClickPickup = OnClickPickup;
            listMenu.onClickExtendWarehouse = OnClickExtendWarehouse;
        }

        return menu;
    }

    //-------------------------------------------------------------------------
    // コールバック：預ける
    //-------------------------------------------------------------------------
    protected void OnClickDepositItem(AcTownShopListItem aItem)
    {
        // Toggles are ignored while a move is in flight, because the selection list is being sent.
        if (m_isChangingItemBag) {
            return;
        }

        if(m_selectedDepositItemList.Contains(aItem.ItemOwn)) {
            m_selectedDepositItemList.Remove(aItem.ItemOwn);
            aItem.SetNotSelectedIcon();
		} else {
            // Refuses a new pick once the warehouse count plus the picks already made reaches the
            // warehouse size. With 48 of 50 stored and 2 picked, a third pick gives 50 >= 50 and
            // shows the full message instead.
            if(AcMapDataProxy.ItemCountInWarehouse + m_selectedDepositItemList.Count >= AcMapDataProxy.WarehouseSize) {
                string message = AcGameUtility.ConvertText("TX_MP_TX_331000");
                Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
				return;
			}

            m_selectedDepositItemList.Add(aItem.ItemOwn);
            aItem.SetSelectedIcon();
		}
    }

    //-------------------------------------------------------------------------
    // コールバック：取り出す
    //-------------------------------------------------------------------------
    protected void OnClickPickupItem(AcTownShopListItem aItem)
    {
        if (m_isChangingItemBag) {
            return;
        }

		if(m_selectedPickupItemList.Contains(aItem.ItemOwn)) {
			m_selectedPickupItemList.Remove(aItem.ItemOwn);
			aItem.SetNotSelectedIcon();
        } else {
            // Same check against the bag: with 29 of 30 held and 1 picked, another pick is
            // refused.
            if(AcMapDataProxy.ItemCountInBag + m_selectedPickupItemList.Count >= AcMapDataProxy.BagSize) {
                string message = AcGameUtility.ConvertText("TX_MP_TX_332000");
                Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
                return;
            }

            m_selectedPickupItemList.Add(aItem.ItemOwn);
			aItem.SetSelectedIcon();
		}
    }

    //-------------------------------------------------------------------------
    // コールバック：預ける
    //-------------------------------------------------------------------------
    protected void OnClickDeposit()
    {
        if (m_isChangingItemBag) {
            return;
        }

        // Set before the coroutine starts so that a second press in the same frame is ignored.
        m_isChangingItemBag = true;

        // The live selection list is passed rather than a copy, and the coroutine clears it when
        // done.
        StartCoroutine(StateChangeUserItemBag(true, m_selectedDepositItemList));
    }

    //-------------------------------------------------------------------------
    // コールバック：取り出す
    //-------------------------------------------------------------------------
    protected void OnClickPickup()
    {
        if (m_isChangingItemBag) {
            return;
        }

        m_isChangingItemBag = true;

        StartCoroutine(StateChangeUserItemBag(false, m_selectedPickupItemList));
    }

    private IEnumerator StateChangeUserItemBag(bool aIsDeposit, List<AcItemOwn> aItemList)
    {
        AcIndicatorBase<AcActivityIndicator>.Begin();
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);

        // Cleared so that the wait below ends only on this move's reply.
        m_changeUserItemBagItem = null;

        // The warehouse object performs the move and reports through OnChangeItemResult.
        if (aIsDeposit) {
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.DepositItemFromBag(aItemList, false, OnChangeItemResult);
        } else {
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.PickupItemToBag(aItemList, OnChangeItemResult);
        }

        // Waits until a failure code arrives or the moved items are returned.
        while (m_changeUserItemBagResult == ResultCode.SUCCESS && m_changeUserItemBagItem == null) {
            yield return null;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        // On failure a forced re-login starts, and the coroutine then yields forever, so nothing
        // below runs.
        if (m_changeUserItemBagResult != ResultCode.SUCCESS) {
            AcGameUtility.ConnectionErrorForceLogin(CriticalCode.RESULT_CODE_ERROR_NOT_INITIALIZED);
            while (true) { yield return null; }
        }

        if (aIsDeposit) {
            foreach (AcItemOwn item_old in aItemList) {
                // 装備していた場合は外す.
                if (item_old.IsEquipped) {
                    // An equipped item is unequipped before it leaves the bag, and the change is
                    // passed to AcMapManager.
                    item_old.IsEquipped = false;
                    item_old.ItemId = item_old.ItemId;
                    Singleton<AcMapManager>.Instance.CallbackEquipItem(item_old);
                }
                
                // バッグのアイテム数が最大数以下の場合は古いアイテムをリストから消す.
                if (AcMapDataProxy.ItemCountInBag <= MAX_LIST_ITEM_COUNT) {
                    // Finds this item's row on panel 0 by comparing the bound item; a found row is
                    // removed and returned to the pool. When more than 20 items remain, the rows
                    // stay, and the forced UpdateCloakList at the end rebinds them.
                    GameObject item_obj = null;
                    List<GameObject> list = m_cloakItemList.GetItemList(0);
                    int count = list.Count;
                    for (int i = 0; i < count; i++) {
                        AcTownShopListItem item = list[i].GetComponent<AcTownShopListItem>();
                        if (item.ItemOwn == item_old) {
                            item_obj = list[i];
                            break;
                        }
                    }
                    if (item_obj != null) {
                        m_cloakItemList.RemoveItemObject(item_obj, 0);
                        // アイテム削除.
                        m_poolCheckListItem.PushObject(item_obj);
                    }
                }

                // Old item objects are disposed after their rows are gone; the new objects
                // returned by the move are the ones the lists show next.
                item_old.Dispose();
            }

            // ウェアハウスのアイテム数が最大数未満の場合は新しいアイテムをリストに追加.
            foreach (AcItemOwn item_own in m_changeUserItemBagItem) {
                // Stops adding pickup rows once panel 1 holds 20. Beyond that, the forced refresh
                // binds the rows to the current warehouse list.
                if (m_cloakItemList.GetItemList(1).Count >= MAX_LIST_ITEM_COUNT) {
                    break;
                }

                AcTownShopListItem item = CreateCloakListItem();
                item.SetPickupItem(item_own, OnClickPickupItem);
                m_cloakItemList.AddItemObject(item.gameObject, 1);
            }
        } else {
            // ウェアハウスのアイテム数が最大数以下の場合は古いアイテムをリストから消す.
            if (AcMapDataProxy.ItemCountInWarehouse <= MAX_LIST_ITEM_COUNT) {
                // Same row search on panel 1 for each item taken out of the warehouse.
                foreach (AcItemOwn item_old in aItemList) {
                    GameObject item_obj = null;
                    List<GameObject> list = m_cloakItemList.GetItemList(1);
                    int count = list.Count;
                    for (int i = 0; i < count; i++) {
                        AcTownShopListItem item = list[i].GetComponent<AcTownShopListItem>();
                        if (item.ItemOwn == item_old) {
                            item_obj = list[i];
                            break;
                        }
                    }
                    if (item_obj != null) {
                        m_cloakItemList.RemoveItemObject(item_obj, 1);
                        m_poolCheckListItem.PushObject(item_obj);
                    }
                }
            }

            // バッグのアイテム数が最大数未満の場合は新しいアイテムをリストに追加.
            foreach (AcItemOwn item_own in m_changeUserItemBagItem) {
                // Same 20-row limit for panel 0 when items come back to the bag.
                if (m_cloakItemList.GetItemList(0).Count >= MAX_LIST_ITEM_COUNT) {
                    break;
                }

                AcTownShopListItem item = CreateCloakListItem();
                item.SetPickupItem(item_own, OnClickDepositItem);
                m_cloakItemList.AddItemObject(item.gameObject, 0);
            }
        }

        // Lays the rows out again and forces UpdateCloakList, so rows are rebound even if the view
        // didn't move five lines.
        m_cloakItemList.Reposition();
        UpdateCloakList(true);

        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
        
        // The flag is released and the selection cleared only after the lists match the new data.
        m_isChangingItemBag = false;

        m_changeUserItemBagItem = null;
        aItemList.Clear();
    }

    //-------------------------------------------------------------------------
    // コールバック：拡張ボタン押下
    //-------------------------------------------------------------------------
    protected void OnClickExtendWarehouse()
    {
        // Runs the warehouse extension as a coroutine so it can wait on dialogs and the purchase
        // menu.
        StartCoroutine(StateExtendWarehouse());
    }

    protected IEnumerator StateExtendWarehouse() {
        string dialogTitle = string.Empty;
        string dialogMessage = string.Empty;
        bool isWaitResponse = false;

        // Cost, step size and level cap all come from master data.
        int extendCost = Singleton<AcMasterDataAll>.Instance.GetValue("WAREHOUSE_EXTEND_COST");
        int extendCount = Singleton<AcMasterDataAll>.Instance.GetValue("WAREHOUSE_EXTEND_COUNT");
        int extendLvMax = Singleton<AcMasterDataAll>.Instance.GetValue("WAREHOUSE_EXTEND_LV_MAX");
        int warehouseLevel = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.WarehouseLevel;
        int warehouseSize = AcMapDataProxy.WarehouseSize;


        // 拡張可能回数を超えていたら「これ以上拡張できない
        if(warehouseLevel >= extendLvMax) {
            // At or above the cap, a notice is shown and the coroutine ends once it is closed.
            dialogTitle = AcMasterDataText.GetText("TX_MP_MN_349000");
            dialogMessage = AcMasterDataText.GetText("TX_MP_MN_351000");

            isWaitResponse = true;
            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(dialogTitle, dialogMessage, (bool aIsOk) => {
                isWaitResponse = false;
            });
            while (isWaitResponse) {
                yield return null;
            }

            yield break;
        }

        dialogTitle = AcMasterDataText.GetText("TX_MP_MN_349000");
        // Fills in the confirm text. With a cost of 100, a size of 50 and a step of 10, #gem
        // becomes 100, #before 50 and #after 60.
        dialogMessage = AcMasterDataText.GetText("TX_MP_MN_349500")
            .Replace("#gem", extendCost.ToString())
            .Replace("#before", warehouseSize.ToString())
            .Replace("#after", (warehouseSize + extendCount).ToString())
            ;

        bool dialogResult = false;
        isWaitResponse = true;
        Singleton<AcYesNoWindow>.Instance.OpenYesNo(dialogTitle, dialogMessage, (bool aIsYes) => {
            dialogResult = aIsYes;
            isWaitResponse = false;
        });
        while (isWaitResponse) {
            yield return null;
        }

        // A no answer simply ends the coroutine.
        if (dialogResult) {
            // はい
            if (SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem >= extendCost) {
                // 購入通信に進む
                StartCoroutine(StateExtendWarehouseRequest());
            }
            else {
                // ジェムが足りないので「不足メッセージ」と「課金の有無」の確認に進む
                dialogTitle = AcMasterDataText.GetText("TX_MP_MN_349000");
                // When gems are short, the notice is shown first. The gem purchase menu then
                // opens, the coroutine waits while it is active and checks again, and if gems are
                // still short it ends without a request.
                dialogMessage = AcMasterDataText.GetText("TX_MP_MN_344000");
                isWaitResponse = true;
                Singleton<AcYesNoWindow>.Instance.OpenYesOnly(dialogTitle, dialogMessage, (bool aIsOk) => {
                    isWaitResponse = false;
                });
                while (isWaitResponse) {
                    yield return null;
                }

                Singleton<AcPurchaseMenu>.Instance.GemPurchaseOpen();
                while (Singleton<AcPurchaseMenu>.Instance.IsActive()) {
                    yield return null;
                }

                if (SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem >= extendCost) {
                    // 購入通信に進む
                    StartCoroutine(StateExtendWarehouseRequest());
                }
            }
        }
    }

    protected IEnumerator StateExtendWarehouseRequest() {
        // Sends the next level and the current gem total, then waits for OnExtendWarehouseCallback
        // to fill the header.
        AcIndicatorBase<AcActivityIndicator>.Begin();
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);

        m_extendWarehouseHeader = null;
        AcNetworkManager.RequestNetworkExtendWarehouse(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.WarehouseLevel + 1,
                                                       SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem);

        while(m_extendWarehouseHeader == null) {
            yield return null;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        // A failure is only logged. On success, gem, level and size come from the reply, a jingle
        // plays and a notice stays up until it is closed.
        if(m_extendWarehouseHeader.Header.result_code != Protocol.ResultCode.SUCCESS) {
            LcLogger.Error("Extend Warhouse : Protocol Error[ " + m_extendWarehouseHeader.Header.result_code + " ]");
        } else {
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gem = m_extendWarehouse.gem;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GemArt = m_extendWarehouse.gem_art;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.WarehouseLevel = m_extendWarehouse.extension_level;
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.WarehouseSize = m_extendWarehouse.warehouse_max;

            string dialogTitle = AcMasterDataText.GetText("TX_MP_MN_349000");
            string dialogMessage = AcMasterDataText.GetText("TX_MP_MN_350000");

            Singleton<AcMapSoundManager>.Instance.PlayJingleExtendBag();

            bool isWaitResponse = true;
            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(dialogTitle, dialogMessage, (bool aIsOk) => {
                isWaitResponse = false;
            });

            while (isWaitResponse) {
                yield return null;
            }
        }

        // The back button is turned on again on both paths.
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);
    }

    /// <summary>
    /// アイテムバッグ拡張.
    /// </summary>
    protected void OpenExtendItemBag()
    {
        StartCoroutine(StateExtendItemBag());
    }

    protected IEnumerator StateExtendItemBag() {

        Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_340000"));

        // A negative level is logged and treated as 0.
        int bag_level = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.BagLevel;
        if(bag_level < 0) {
            LcLogger.Error("BagExtend : UserData.BagLevel is invalid value[ " + bag_level + " ]");
            bag_level = 0;
        }

        // コストを決定.
        string costKey = string.Format("HERO_BAG_UPGRADE{0:D2}", bag_level);
        // The cost key holds the level as two digits, so level 3 reads HERO_BAG_UPGRADE03. A
        // missing key leaves cost at 0, which takes the limit branch below.
        int cost = 0;
        if (Singleton<AcMasterDataAll>.Instance.Contains(costKey)) {
            cost = Singleton<AcMasterDataAll>.Instance.GetValue(costKey);
        }

        // 結果ダイアログを生成.
         m_bagResultDialog = CreateBagResultDialog();

        // The result dialog is made before this branch so that each of the three outcomes
        // (success, not enough gems, limit) can open it; it is destroyed once at the end.
        if (cost > 0) {
            bool ret = false;

            // 確認ダイアログを表示.
            {
                // The prompt key embeds the current level, so level 2 gives TX_MP_TX_341200.
                string textKey = string.Format("TX_MP_TX_341{0}00", bag_level);
                string text = AcGameUtility.ConvertText(textKey);
                Singleton<AcTownMessageWindow>.Instance.SetMessage(text, false, m_shopMasterName, m_shopMasterVoiceType);
            }

            // The ask dialog shows the next level and the cost. Its Result is read after it
            // closes, and then it is destroyed.
            m_bagAskDialog = CreateBagAskDialog();
            m_bagAskDialog.WindowOpen(bag_level + 1, cost);
            while (m_bagAskDialog.IsOpen()) {
                yield return null;
            }
            ret = m_bagAskDialog.Result;

            Destroy(m_bagAskDialog.gameObject);
            m_bagAskDialog = null;

            int nowGem = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem;
            // The request goes out only for a yes with enough gems. A yes without enough gems
            // shows the failed dialog, and a no goes straight to cleanup.
            if (ret && (cost <= nowGem)) {
                // ジェムを消費するので通信中.
                Singleton<AcTownMessageWindow>.Instance.EventReceiver = null;
                {
                    string text = AcGameUtility.ConvertText("TX_MP_TX_342000");
                    Singleton<AcTownMessageWindow>.Instance.SetMessage(text, false, m_shopMasterName, m_shopMasterVoiceType);
                }

                // 通信開始.
                long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
                m_extendItemBagHeader = null;
                // Requests the next level; the header was reset just before, so only this reply
                // ends the wait.
                AcNetworkManager.RequestNetworkExtendItemBag(user_id, bag_level + 1);
                while (m_extendItemBagHeader == null) {
                    yield return null;
                }

                // A failed reply is only logged, and no success dialog is shown.
                if(m_extendItemBagHeader.Header.result_code != Protocol.ResultCode.SUCCESS) {
                    LcLogger.Error("Extend Bag : Protocol Error[ " + m_extendItemBagHeader.Header.result_message + " ]");
                } else {
                    // Gem, level and size are taken from the reply.
                    SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gem = m_extendItemBagData.gem;
                    SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GemArt = m_extendItemBagData.gem_art;
                    SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.BagLevel = m_extendItemBagData.extension_level;
                    SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.BagSize = m_extendItemBagData.item_bag_max;

                    // メッセージが終了するまで待つ.
                    while (Singleton<AcTownMessageWindow>.Instance.IsDrawMessage) {
                        yield return null;
                    }

                    // 成功ダイアログを表示.
                    {
                        // The success text uses the level from before the extension: going from 2
                        // to 3 reads TX_MP_TX_343200, while the dialog is given 3.
                        string textKey = string.Format("TX_MP_TX_343{0}00", bag_level);
                        string text = AcGameUtility.ConvertText(textKey);
                        // The message window's event receiver is restored here after being cleared
                        // for the request.
                        Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
                        Singleton<AcTownMessageWindow>.Instance.SetMessage(text, false, m_shopMasterName, m_shopMasterVoiceType);
                        m_bagResultDialog.SuccessOpen(bag_level + 1);
                    }

                    Singleton<AcMapSoundManager>.Instance.PlayJingleExtendBag();

                    while (m_bagResultDialog.IsOpen()) {
                        yield return null;
                    }
                }
            } else if(ret) {
				// ジェムが足りないダイアログ.
				Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
				Singleton<AcTownMessageWindow>.Instance.SetMessage(AcGameUtility.ConvertText("TX_MP_SY_000006_TEXT"), false, m_shopMasterName, m_shopMasterVoiceType);
				m_bagResultDialog.FailedOpen();
				
				while (m_bagResultDialog.IsOpen()) {
					yield return null;
				}
			}
        } else {
            // 制限値まで拡張数の場合.
            {
                // With no cost found, the bag is treated as at its limit. This message is set with
                // true as its second argument, unlike the other messages here.
                string text = AcGameUtility.ConvertText("TX_MP_TX_341400");
                Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
                Singleton<AcTownMessageWindow>.Instance.SetMessage(text, true, m_shopMasterName, m_shopMasterVoiceType);
            }
            m_bagResultDialog.LimitOpen();
            while (m_bagResultDialog.IsOpen()) {
                yield return null;
            }
        }

        // バッグ拡張ダイアログ破棄
        Destroy(m_bagResultDialog.gameObject);
        // Every outcome ends here, so the result dialog is always destroyed before the action menu
        // returns.
        m_bagResultDialog = null;
        
        // ActionSelectに戻る
        OpenActionSelect();
    }

    protected AcTownShopBagAskDialog CreateBagAskDialog() {
        // Both bag dialogs are instantiated under this object with identity rotation and drawn
        // three depths above this menu's panel, above the lists, which use one. A prefab without
        // the dialog component is destroyed and null is returned.
        GameObject go = Instantiate(m_prefabBagAskDialog) as GameObject;
        if (go == null) {
            return null;
        }

        Transform t = go.transform;
        t.parent = this.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;

        AcTownShopBagAskDialog dialog = go.GetComponent<AcTownShopBagAskDialog>();
        if (dialog == null) {
            Destroy(go);
            return null;
        }

        if (m_panel != null) {
            dialog.SetPanelDepth(m_panel.depth + 3);
        }

        return dialog;
    }

    protected AcTownShopBagResultDialog CreateBagResultDialog() {
        // Same setup as CreateBagAskDialog, for the result dialog.
        GameObject go = Instantiate(m_prefabBagResultDialog) as GameObject;
        if (go == null) {
            return null;
        }

        Transform t = go.transform;
        t.parent = this.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;

        AcTownShopBagResultDialog dialog = go.GetComponent<AcTownShopBagResultDialog>();
        if (dialog == null) {
            Destroy(go);
            return null;
        }

        if (m_panel != null) {
            dialog.SetPanelDepth(m_panel.depth + 3);
        }
        return dialog;
    }

    //=========================================================================================
    // イベント関連.
    //=========================================================================================

    //-------------------------------------------------------------------------
    // コールバック：リストメニューを開く
    //-------------------------------------------------------------------------
    protected void ListMenuOpen()
    {
    }

    //-------------------------------------------------------------------------
    // コールバック：リストメニューを閉じる
    //-------------------------------------------------------------------------
    protected void ListMenuClose()
    {
        // Tears down whichever lists exist. Rows go back to their pools before the menus are
        // destroyed, and selections are emptied so they don't carry into the next visit; then the
        // action menu returns.
        if(m_itemList != null) {
            m_poolListItem.PushAllObject();
            Destroy(m_itemList.gameObject);
            m_itemList = null;
        }
        
        if(m_sellItemList != null) {
            m_poolCheckListItem.PushAllObject();
            Destroy(m_sellItemList.gameObject);
            m_sellItemList = null;
            m_selectedItemList.Clear();
        }

        if(m_cloakItemList != null) {
            m_poolCheckListItem.PushAllObject();
            Destroy(m_cloakItemList.gameObject);
            m_cloakItemList = null;
            m_selectedDepositItemList.Clear();
            m_selectedPickupItemList.Clear();
        }

        OpenActionSelect();
    }

    protected void UpdateSellList(bool aForce)
    {
        // Works on whichever panel is active, bag or warehouse, using that panel's saved line and
        // item count.
        List<GameObject> list = m_sellItemList.ActiveList;
        UIGrid uiGrid = m_sellItemList.ActiveGrid;
        int uiPanelIndex = m_sellItemList.ActivePanelIndex;
        UIPanel uiPanel = m_sellItemList.ActivePanel;

        List<AcItemOwn> item_list = null;

        float itemSize = uiGrid.cellHeight;

        int current_line = 0;
        int count = 0;
        if(uiPanelIndex == PANEL_INDEX_BAG) {
            current_line = m_sellBagCurrentLine;
            count = AcMapDataProxy.ItemCountInBag;
            item_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList;
        } else {
            current_line = m_sellWarehouseCurrentLine;
            count = AcMapDataProxy.ItemCountInWarehouse;
            item_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList;
        }

        // With 20 or fewer items, each item already has its own row, so there is nothing to
        // recycle.
        if(item_list.Count <= MAX_LIST_ITEM_COUNT) { return; }

        // Sorted with the same call used when the list was filled, so the indexes line up with the
        // rows built at open time.
        item_list = AcGameUtility.SortItemOwnList(item_list);

        // displayCount is derived from the clip height and softness. It only sets the upper bound
        // for line in the clamp below.
        int displayCount = (int)((-uiPanel.clipRange.w - uiPanel.clipSoftness.y) / itemSize) + 1;

        // Turns the panel's scroll offset into a line number, rounds it down to a multiple of 5,
        // then steps back 5 as a buffer. With clipRange.y of -1250, softness 0 and a cell height
        // of 100, 12 becomes 10 and then 5.
        int line = (int)((-uiPanel.clipRange.y - uiPanel.clipSoftness.y) / itemSize);
        line = (line / 5) * 5;

        // The clamp keeps line from going below 0 or past count minus displayCount.
        line = Mathf.Clamp(line - 5, 0, count - displayCount);

        // Unless forced, nothing is rebound until line moves by 5 or more, which after the
        // rounding above means at least one full step.
        if(!aForce) {
            if(Mathf.Abs(line - current_line) < 5) { return; }
        }

        if(uiPanelIndex == PANEL_INDEX_BAG) {
            m_sellBagCurrentLine = line;
        } else {
            m_sellWarehouseCurrentLine = line;
        }

        int poolCount = MAX_LIST_ITEM_COUNT;
        int poolOffset = line % poolCount;

        // Row y positions run down from the top of the clip area by one cell height per item
        // index, so a row's position follows its item rather than its slot.
        float basePosY = uiPanel.clipRange.w / 2 - itemSize / 2 - uiPanel.clipSoftness.y;

        for(int i = 0; i < poolCount; ++i) {
            int poolIndex = (line + i) % poolCount;
            int itemOwnIndex = line + i;
            // Indexes past the item count leave their rows where they are.
            if(itemOwnIndex >= count) { continue; }

            // Relies on the active panel holding 20 rows, which the fill at open time creates when
            // there are more than 20 items.
            AcTownShopListItem item = list[poolIndex].GetComponent<AcTownShopListItem>();

            Transform t = list[poolIndex].transform;
            Vector3 pos = t.localPosition;
            pos.y = basePosY - itemSize * itemOwnIndex;
            t.localPosition = pos;

            // 中身のアイテムを更新.
            item.SetSellItem(item_list[itemOwnIndex], null, OnClickSellItem);

            // チェックボックスの状態を更新.
            if(m_selectedItemList.Contains(item.ItemOwn)) {
                // The checkbox is reset on every rebind because the row may have held a different
                // item before.
                item.SetSelectedIcon();
            } else {
                item.SetNotSelectedIcon();
            }
        }
    }

    protected void UpdateCloakList(bool aForce)
    {
        // Same windowing as UpdateSellList, except that bag-panel rows are bound as deposit rows
        // and warehouse-panel rows as pickup rows, each checked against its own selection list.
        List<GameObject> list = m_cloakItemList.ActiveList;
        UIGrid uiGrid = m_cloakItemList.ActiveGrid;
        int uiPanelIndex = m_cloakItemList.ActivePanelIndex;
        UIPanel uiPanel = m_cloakItemList.ActivePanel;

        List<AcItemOwn> item_list = null;

        float itemSize = uiGrid.cellHeight;

        int current_line = 0;
        int count = 0;
        if(uiPanelIndex == PANEL_INDEX_BAG) {
            current_line = m_cloakBagCurrentLine;
            count = AcMapDataProxy.ItemCountInBag;
            item_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList;
        } else {
            current_line = m_cloakWarehouseCurrentLine;
            count = AcMapDataProxy.ItemCountInWarehouse;
            item_list = SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList;
        }

        if(item_list.Count <= MAX_LIST_ITEM_COUNT) { return; }

        item_list = AcGameUtility.SortItemOwnList(item_list);

        int displayCount = (int)((-uiPanel.clipRange.w - uiPanel.clipSoftness.y) / itemSize) + 1;

        int line = (int)((-uiPanel.clipRange.y - uiPanel.clipSoftness.y) / itemSize);
        line = (line / 5) * 5;

        line = Mathf.Clamp(line - 5, 0, count - displayCount);	// ５単位で制御するために、バッファ用に５多めにして計算

        if(!aForce) {
            if(Mathf.Abs(line - current_line) < 5) { return; }
        }

        if(uiPanelIndex == PANEL_INDEX_BAG) {
            m_cloakBagCurrentLine = line;
        } else {
            m_cloakWarehouseCurrentLine = line;
        }

        int poolCount = MAX_LIST_ITEM_COUNT;
        int poolOffset = line % poolCount;

        float basePosY = uiPanel.clipRange.w / 2 - itemSize / 2 - uiPanel.clipSoftness.y;

        for(int i = 0; i < poolCount; ++i) {
            int poolIndex = (line + i) % poolCount;
            int itemOwnIndex = line + i;
            if(itemOwnIndex >= count) { continue; }

            AcTownShopListItem item = list[poolIndex].GetComponent<AcTownShopListItem>();

            Transform t = list[poolIndex].transform;
            Vector3 pos = t.localPosition;
            pos.y = basePosY - itemSize * itemOwnIndex;
            t.localPosition = pos;

            // 中身のアイテムを更新.
            if(uiPanelIndex == PANEL_INDEX_BAG) {
                // Deposit rows take their tick state from m_selectedDepositItemList.
                item.SetDepositItem(item_list[itemOwnIndex], OnClickDepositItem);

                // チェックボックスの状態を更新.
                if(m_selectedDepositItemList.Contains(item.ItemOwn)) {
                    item.SetSelectedIcon();
                } else {
                    item.SetNotSelectedIcon();
                }
            } else {
                // Pickup rows take their tick state from m_selectedPickupItemList.
                item.SetPickupItem(item_list[itemOwnIndex], OnClickPickupItem);

                // チェックボックスの状態を更新.
                if(m_selectedPickupItemList.Contains(item.ItemOwn)) {
                    item.SetSelectedIcon();
                } else {
                    item.SetNotSelectedIcon();
                }
            }
        }
    }

    //-------------------------------------------------------------------------
    // メッセージタップ.
    //-------------------------------------------------------------------------
    private void MessageWindowClick()
    {
        // Only the bag-extension action reacts to taps. A tap while the text is still being drawn
        // is ignored, and a tap after that closes the window.
        switch(m_nowAction) {
        case TownDefine.EShopAction.ItemBag:
			if(Singleton<AcTownMessageWindow>.Instance.IsDrawMessage) {
				break;
			}
			Singleton<AcTownMessageWindow>.Instance.WindowClose();

            break;
        default:
            break;
        }
    }

    //-------------------------------------------------------------------------
    // 戻るボタン(OnClick).
    // OnClickの為、戻るボタンに限らず、画面に配置している戻るボタンでも問題ない.
    //-------------------------------------------------------------------------
    public void OnClickBack()
    {
        // Routes back to the first open element, in this order: action menu (plays the cancel
        // sound and exits the shop), buy list, sell list, cloak list, bag ask dialog, bag result
        // dialog. With none of them open it does nothing.
        if(m_actionSelectMenu != null) {
            AcUISoundController.PlayCancel();
            OnSelectedAction((int)(TownDefine.EShopAction.Exit));
            return;
        }

        if(m_itemList != null) {
            m_itemList.OnBackButton();
            return;
        }

        if(m_sellItemList != null) {
            m_sellItemList.OnBackButton();
            return;
        }

        if(m_sellItemList != null) {
            m_sellItemList.OnBackButton();
            return;
        }

        if(m_cloakItemList != null) {
            m_cloakItemList.OnBackButton();
            return;
        }
        
        if(m_bagAskDialog != null) {
            m_bagAskDialog.OnClickNo();
            return;
        }
        
        if(m_bagResultDialog != null) {
            m_bagResultDialog.OnClickNo();
            return;
        }
    }
    
    //=========================================================================================
    // Overrideできるものは、できるだけ控える.
    // こういうのは、ActionMenu側で管理した方がいいはず...
    // 実装する場合は、必ずBase Clsで行われている何かを上書きしちゃうのだから、
    // そのケアを、書く側に強制するべきである.

    //-------------------------------------------------------------------------
    // Awake
    //-------------------------------------------------------------------------
    protected override void Awake()
    {
        // The base class is set up first. The four receive callbacks are then registered, matching
        // the four removals in OnDestroy.
        base.Awake();

        AcNetworkManager.RegistNetworkCallbackBuyUserItem(OnBuyUserItemCallback);
        AcNetworkManager.RegistNetworkCallbackSaleUserItem(OnSaleUserItemCallback);
        AcNetworkManager.RegistNetworkCallbackExtendItemBag(OnExtendItemBagCallback);
        AcNetworkManager.RegistNetworkCallbackExtendWarehouse(OnExtendWarehouseCallback);

        // Wraps OnClickBack once so that Open and Close register and remove the same instance.
        m_dgBackButton = new EventDelegate(OnClickBack);
    }


    //-------------------------------------------------------------------------
    // Update
    //-------------------------------------------------------------------------
	private void Update()
	{
        // Each frame, the open sell and cloak lists are checked for scrolling; both checks return
        // early unless the view has moved five lines.
        if(m_sellItemList != null) {
            UpdateSellList(false);
        }

        if(m_cloakItemList != null) {
            UpdateCloakList(false);
        }
	}

    //-------------------------------------------------------------------------
    // OnDestroy
    //-------------------------------------------------------------------------
    private void OnDestroy()
    {
        // Removes the same four callbacks that Awake added, so a destroyed menu doesn't receive
        // replies.
        AcNetworkManager.UnregistNetworkCallbackBuyUserItem(OnBuyUserItemCallback);
        AcNetworkManager.UnregistNetworkCallbackSaleUserItem(OnSaleUserItemCallback);
        AcNetworkManager.UnregistNetworkCallbackExtendItemBag(OnExtendItemBagCallback);
        AcNetworkManager.UnregistNetworkCallbackExtendWarehouse(OnExtendWarehouseCallback);
    }

    //=========================================================================================
    // 通信コールバック.
    //=========================================================================================

    //-------------------------------------------------------------------------
    // 受信：ユーザアイテム購入.
    //-------------------------------------------------------------------------
    protected ENetworkReceiveCallbackResult OnBuyUserItemCallback(AcReceiveHeader aHeader, Protocol.S2C_BuyUserItem aData)
    {
        // Stores the data in the same call as the header, so when the waiting coroutine sees the
        // header it can read the data too. SUCCESS is returned for every reply, failures included.
        m_buyUserItemHeader = aHeader;
        m_buyUserItemData = aData;
        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    //-------------------------------------------------------------------------
    // 受信：ユーザアイテム売却.
    //-------------------------------------------------------------------------
    protected ENetworkReceiveCallbackResult OnSaleUserItemCallback(AcReceiveHeader aHeader, Protocol.S2C_SaleUserItem aData)
    {
        // Same pattern as the buy callback; StateSaleUserItem polls this header.
        m_saleUserItemHeader = aHeader;
        m_saleUserItemData = aData;
        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    //-------------------------------------------------------------------------
    // 結果：バッグ・倉庫間のアイテム移動.
    //-------------------------------------------------------------------------
    protected void OnChangeItemResult(Protocol.ResultCode aResultCode, List<AcItemOwn> aItemList)
    {
        // Stores both values. StateChangeUserItemBag stops waiting once the code isn't SUCCESS or
        // the list is non-null.
        m_changeUserItemBagResult = aResultCode;
        m_changeUserItemBagItem = aItemList;
    }

    //-------------------------------------------------------------------------
    // 受信：バッグ拡張.
    //-------------------------------------------------------------------------
    protected ENetworkReceiveCallbackResult OnExtendItemBagCallback(AcReceiveHeader aHeader, Protocol.S2C_ExtendItemBag aData)
    {
        // StateExtendItemBag polls this header and then reads the stored data.
        m_extendItemBagHeader = aHeader;
        m_extendItemBagData = aData;
        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    //-------------------------------------------------------------------------
    // 受信：倉庫拡張.
    //-------------------------------------------------------------------------
    protected ENetworkReceiveCallbackResult OnExtendWarehouseCallback(AcReceiveHeader aHeader, Protocol.S2C_ExtendWarehouse aData)
    {
        // StateExtendWarehouseRequest polls this header and then reads the stored data.
        m_extendWarehouseHeader = aHeader;
        m_extendWarehouse = aData;
        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    //-------------------------------------------------------------------------
    // 通信エラー.
    //-------------------------------------------------------------------------
    protected void OnRequestErrorCallback(Protocol.PrpgMessageID aMessageID, IExtensible aBody)
    {
    }
}
