/*
 * Keeps the client-side list of items in the player's warehouse and runs the server requests that
 * move items between it and the item bag held by DataHolderNew's inventory. Each public change
 * request checks its arguments, stores its callback and starts a coroutine. The coroutine sends a
 * network request and polls every frame until the matching receive callback, registered in Awake,
 * fills in a header field. On success the coroutine updates the bag and warehouse lists, then
 * invokes the stored callback and clears it. A stored callback doubles as a busy flag: while
 * either one is non-null, new change requests are refused, so only one change runs at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Protocol;

using System.Linq;

public class AcItemWarehouse : MonoBehaviour {
    /// <summary>
    /// On success the bag and warehouse lists are the ones the coroutine built; on failure they are
    /// usually the caller's own lists, or null when both lists were missing.
    /// </summary>
    public delegate void DgChangeItemListResult(ResultCode aResultCode, List<AcItemOwn> aBagItemList, List<AcItemOwn> aWarehouseItemList);
	public delegate void DgChangeItemResult( ResultCode aResultCode, List<AcItemOwn> aItem );
	
	/// <summary>
	/// Each receive callback stores its header in one of these fields. A coroutine sets its field
	/// to null before sending and treats non-null as the sign that the reply has arrived.
	/// </summary>
	private AcReceiveHeader		m_GetUserItemInfoHeader		= null;
	private S2C_GetUserItemInfo	m_GetUserItemInfoData		= null;
	private AcReceiveHeader		m_ChangeUserItemBagHeader	= null;
	private AcReceiveHeader		m_ChangeUserWarehouseHeader	= null;
	private S2C_UpdateUserItem	m_UpdateUserItemData		= null;
	private AcReceiveHeader		m_UpdateUserItemHeader		= null;
	
	/// <summary>
	/// Holds one entry per unit, so a server ItemInfo with count 3 becomes three AcItemOwn entries
	/// and Count is a unit count.
	/// </summary>
	public List<AcItemOwn>		ItemWarehouseList			= new List<AcItemOwn>();
	
	/// <summary>
	/// Is false while the list is loading and becomes true when loading ends, whether it succeeded
	/// or failed; the argument checks only warn when it is false.
	/// </summary>
	private bool							m_isReady				= false;
	
	/// <summary>
	/// Is non-null while a change is in flight. CommonAssertArg and CommonAssertArg2 refuse new
	/// requests until the coroutine clears it after invoking it.
	/// </summary>
	private DgChangeItemResult	m_onChangeItemResult			= null;
	private DgChangeItemListResult	m_onChangeItemListResult	= null;
	//----------------------------------------------------------------------------
	//!	@brief	公開関数実装
	//----------------------------------------------------------------------------
	
	//! 初期化
	public void Init()
	{
		// Replaces the list object rather than clearing it, so any reference to the old list keeps
		// its contents.
		ItemWarehouseList				= new List<AcItemOwn>();
		m_GetUserItemInfoHeader			= null;
		m_GetUserItemInfoData			= null;

		m_ChangeUserItemBagHeader		= null;
		m_ChangeUserWarehouseHeader		= null;
		m_UpdateUserItemData			= null;
		m_UpdateUserItemHeader			= null;
		
		m_isReady				= false;
		
		m_onChangeItemResult	= null;
		m_onChangeItemListResult = null;
	}
	
	//! 所持数リストを読み込み開始.
	public void LoadItemList()
	{
		// Unity's StopCoroutine with a string only stops coroutines started with that same string,
		// which is why the load is started by name; a reload drops any pending load and starts
		// again from an empty list.
		StopCoroutine( "StateWarehouseItemList" );
        StartCoroutine( "StateWarehouseItemList" );
	}

    public AcItemOwn FindItemOwn(uint aItemId)
    {
        // Matches by ItemId, so with several units of one item it returns the first, or null when
        // there is none.
        return ItemWarehouseList.FirstOrDefault(x => x.ItemId == aItemId);
    }
	
	// アイテムを倉庫に保管する
	public void DepositItemFromBag( List<AcItemOwn> aItemList, bool aIsDispose, DgChangeItemResult aCallback )
	{
        foreach (AcItemOwn aItem in aItemList)
        {
            if (!CommonAssertArg(aItem, aCallback))
            {
                return;
            }
            if (GetItemInventory().FindItemOwn(aItem.UniqueId) == null)
            {
                LcLogger.Error("Warehouse : aItem is not in Item Bag.");
                if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, null);
                return;
            }
        }
		m_onChangeItemResult	= aCallback;
        StartCoroutine( StateChangeUserItemBag(true, aItemList, aIsDispose) );
	}
    
    /// <summary>
    /// This single-item deposit always passes true for disposal of the bag's entry.
    /// </summary>
    public void DepositItemFromBag(AcItemOwn aItem, DgChangeItemResult aCallback)
    {
        if (!CommonAssertArg(aItem, aCallback))
        {
            return;
        }
        if (GetItemInventory().FindItemOwn(aItem.UniqueId) == null)
        {
            LcLogger.Error("Warehouse : aItem is not in Item Bag.");
            if( aCallback != null )aCallback( ResultCode.RESULT_CODE_ERROR_UNKNOWN, null );
            return;
        }
        m_onChangeItemResult = aCallback;
        StartCoroutine(StateChangeUserItemBag(true, new List<AcItemOwn>() { aItem }, true));
    }

    /// <summary>
    /// Warehouse membership is tested with Contains on ItemWarehouseList, so the items should be
    /// entries taken from that list; a failure reports a null list.
    /// </summary>
    public void PickupItemToBag(List<AcItemOwn> aItemList, DgChangeItemResult aCallback)
    {
        foreach (AcItemOwn aItem in aItemList)
        {
            if (!CommonAssertArg(aItem, aCallback))
            {
                return;
            }
            if (!ItemWarehouseList.Contains(aItem))
            {
                LcLogger.Error("Warehouse : aItem is not in Warehouse.");
                if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, null);
                return;
            }
        }
        m_onChangeItemResult = aCallback;
        StartCoroutine(StateChangeUserItemBag(false, aItemList, true));
    }

    /// <summary>
    /// When the item is not in the warehouse, the callback gets a one-item list holding aItem,
    /// where the list overload passes null.
    /// </summary>
    public void PickupItemToBag(AcItemOwn aItem, DgChangeItemResult aCallback)
    {
        if (!CommonAssertArg(aItem, aCallback))
        {
            return;
        }
        List<AcItemOwn> itemList = new List<AcItemOwn>();
        itemList.Add(aItem);
        if (!ItemWarehouseList.Contains(aItem))
        {
            LcLogger.Error("Warehouse : aItem is not in Warehouse.");
            if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, itemList);
            return;
        }
        m_onChangeItemResult = aCallback;
        StartCoroutine(StateChangeUserItemBag(false, itemList, true));
    }
    
    //! 削除
    public void RemoveItemFromWarehouse(AcItemOwn aItem, DgChangeItemResult aCallback)
    {
        LcLogger.Error("This Function is deprecated.");
        if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, new List<AcItemOwn>());
    }

    //! 削除
    public void RemoveItemFromItemBag(AcItemOwn aItem, DgChangeItemResult aCallback)
    {
        if (!CommonAssertArg(aItem, aCallback))
        {
            return;
        }
        List<AcItemOwn> itemList = new List<AcItemOwn>();
        itemList.Add(aItem);
        if (GetItemInventory().FindItemOwn(aItem.UniqueId) == null)
        {
            LcLogger.Error("ItemBag : aItem is not in Item Bag.");
            if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, itemList);
            return;
        }
        m_onChangeItemResult = aCallback;
        StartCoroutine(StateUpdateUserItemBag(false, itemList, null, ChangeItemReason.CHANGE_ITEM_REASON_TRASH));
    }

    /// <summary>
    /// Sends one request that covers both bag and warehouse items with the delivery reason; either
    /// list may be null, but not both.
    /// </summary>
    public void DeliverItems(List<AcItemOwn> aBagItemList, List<AcItemOwn> aWarehouseItemList, DgChangeItemListResult aCallback)
    {
        if (!CommonAssertArg2(aBagItemList, aWarehouseItemList, aCallback))
        {
            return;
        }
        m_onChangeItemListResult = aCallback;
        StartCoroutine(StateUpdateUserItemBag(false, aBagItemList, aWarehouseItemList, ChangeItemReason.CHANGEE_ITEM_REASON_DELIVERY));
    }

    /// <summary>
    /// Works like DeliverItems but uses the trash reason.
    /// </summary>
    public void RemoveItems(List<AcItemOwn> aBagItemList, List<AcItemOwn> aWarehouseItemList, DgChangeItemListResult aCallback)
    {
        if (!CommonAssertArg2(aBagItemList, aWarehouseItemList, aCallback))
        {
            return;
        }
        m_onChangeItemListResult = aCallback;
        StartCoroutine(StateUpdateUserItemBag(false, aBagItemList, aWarehouseItemList, ChangeItemReason.CHANGE_ITEM_REASON_TRASH));
    }
	
	//! 現在の倉庫アイテム数取得.
	public int GetItemOwnCount()
	{
		return ItemWarehouseList.Count;
	}

	/// <summary>
	/// Counts matching entries; because each stored entry is one unit, this is the number of units
	/// held.
	/// </summary>
	public int GetItemIdCount(uint aItemId) {
		int result = 0;

		for (int i = 0; i < ItemWarehouseList.Count; i++) {
			if(ItemWarehouseList[i].ItemId == aItemId) {
				result += 1;
			}
		}

		return result;
	}
	
	// ServerUniqueItemIdで、倉庫からアイテムを削除する
	public bool RemoveItemByServerUniqueId(long aServerUniqueId, bool aIsDispose)
	{
		if(LcUtility.IsNullOrEmptyList<AcItemOwn>(ItemWarehouseList)){
			return false;
		}
		
		for(int i=0; i < ItemWarehouseList.Count; ++i)
		{
			if(ItemWarehouseList[i].ServerUniqueItemId == aServerUniqueId){
				AcItemOwn itemOwn = ItemWarehouseList[i];
				// The entry is taken out of the list before Dispose, so the list never holds a
				// disposed item.
				ItemWarehouseList.RemoveAt(i);
				if(aIsDispose)
					itemOwn.Dispose();
				return true;
			}
		}
		
		
		return false;
	}


	/// <summary>
	/// Looked up on every call rather than cached, so it always follows the inventory DataHolderNew
	/// holds at that moment.
	/// </summary>
	private AcItemInventory GetItemInventory() { return SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory; }

    /// <summary>
    /// Returns false without calling back when aCallback is null, since there is no one to tell.
    /// Not being ready only logs a warning and does not block. A null item or a change already in
    /// flight reports RESULT_CODE_ERROR_UNKNOWN with a null list.
    /// </summary>
    private bool CommonAssertArg(AcItemOwn aItem, DgChangeItemResult aCallback)
    {
        if( aCallback == null )
        {
            LcLogger.Error("Warehouse : aCallback is null.");
            return false;
        }

        if (!m_isReady)
        {
            LcLogger.Warning("Warehouse : Warehouse is not ready.");
        }
        if (aItem == null)
        {
            LcLogger.Error("Warehouse : aItem is null.");
            if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, null);
            return false;
        }
        if (m_onChangeItemResult != null || m_onChangeItemListResult != null)
        {
            LcLogger.Error("Warehouse : ChangeItem task is running. Please wait.");
            if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, null);
            return false;
        }
        return true;
		
	}

    /// <summary>
    /// Runs the same null-callback, readiness and busy checks as CommonAssertArg, and also requires
    /// at least one list. Busy and membership failures echo the caller's lists back to the
    /// callback.
    /// </summary>
    private bool CommonAssertArg2(List<AcItemOwn> aBagItemList, List<AcItemOwn> aWarehouseItemList, DgChangeItemListResult aCallback)
    {
        if (aCallback == null)
        {
            LcLogger.Error("Warehouse : aCallback is null.");
            return false;
        }

        if (!m_isReady)
        {
            LcLogger.Warning("Warehouse : Warehouse is not ready.");
        }
        if (aBagItemList == null && aWarehouseItemList == null)
        {
            LcLogger.Error("Warehouse : itemlist is null.");
            if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, null, null);
            return false;
        }
        if (m_onChangeItemResult != null || m_onChangeItemListResult != null)
        {
            LcLogger.Error("Warehouse : ChangeItem task is running. Please wait.");
            if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, aBagItemList, aWarehouseItemList);
            return false;
        }
        if (aBagItemList != null)
        {
            // Bag items are looked up by UniqueId in the inventory and warehouse items by Contains
            // on ItemWarehouseList, matching the single-item checks.
            foreach (AcItemOwn aItem in aBagItemList)
            {
                if (GetItemInventory().FindItemOwn(aItem.UniqueId) == null)
                {
                    LcLogger.Error("ItemBag : item is not in Item Bag.");
                    if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, aBagItemList, aWarehouseItemList);
                    return false;
                }
            }
        }
        if (aWarehouseItemList != null)
        {
            foreach (AcItemOwn aItem in aWarehouseItemList)
            {
                if (!ItemWarehouseList.Contains(aItem))
                {
                    LcLogger.Error("Warehouse : item is not in Warehouse.");
                    if (aCallback != null) aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, aBagItemList, aWarehouseItemList);
                    return false;
                }
            }
        }
        return true;
    }
	//----------------------------------------------------------------------------
	//!	@brief	Unity関数
	//----------------------------------------------------------------------------
    
	//! 初期化
	protected void Awake()
	{
        // Registered in Awake so replies are caught for the object's whole lifetime; each callback
        // only stores data for a polling coroutine to pick up.
        AcNetworkManager.RegistNetworkCallbackGetUserItemInfo(new AcNetworkManager.DgNetworkCallbackGetUserItemInfo(OnGetUserItemInfoCallback));
        AcNetworkManager.RegistNetworkCallbackChangeUserItemBag(new AcNetworkManager.DgNetworkCallbackChangeUserItemBag(OnChangeUserItemBagCallback));
        AcNetworkManager.RegistNetworkCallbackUpdateUserItem(new AcNetworkManager.DgNetworkCallbackUpdateUserItem(OnUpdateUserItemCallback));
        AcNetworkManager.RegistNetworkCallbackChangeUserWarehouse(new AcNetworkManager.DgNetworkCallbackChangeUserWarehouse(OnChangeUserWarehouseCallback));
    }
	
	//! 解放
	void OnDestroy()
	{
        // Fresh delegate instances are passed here; .NET delegates compare equal by target and
        // method, which lets them match the ones registered in Awake.
        AcNetworkManager.UnregistNetworkCallbackGetUserItemInfo(new AcNetworkManager.DgNetworkCallbackGetUserItemInfo(OnGetUserItemInfoCallback));
        AcNetworkManager.UnregistNetworkCallbackChangeUserItemBag(new AcNetworkManager.DgNetworkCallbackChangeUserItemBag(OnChangeUserItemBagCallback));
        AcNetworkManager.UnregistNetworkCallbackUpdateUserItem(new AcNetworkManager.DgNetworkCallbackUpdateUserItem(OnUpdateUserItemCallback));
        AcNetworkManager.UnregistNetworkCallbackChangeUserWarehouse(new AcNetworkManager.DgNetworkCallbackChangeUserWarehouse(OnChangeUserWarehouseCallback));
	}


	//! 倉庫アイテムリストを取得
	private IEnumerator StateWarehouseItemList() {
		// Marks the warehouse as not ready and empties the list before asking, so during a load
		// readers see an empty warehouse rather than stale entries.
		m_isReady = false;
		
		ItemWarehouseList.Clear();
		m_GetUserItemInfoHeader = null;
        AcNetworkManager.RequestNetworkGetUserItemInfo( false, ItemType.ITEM_TYPE_NONE, 0, 500, OnRequestErrorCallback );
		while( m_GetUserItemInfoHeader == null )
		{
			yield return null;
		}
		// On failure the list stays empty, but m_isReady still becomes true so callers waiting on
		// it are not stuck.
		if( m_GetUserItemInfoHeader.Header.result_code != ResultCode.SUCCESS )
		{
			LcLogger.Error("Warehouse : Failed to get item list.[ " + m_GetUserItemInfoHeader.Header.result_message + " ]" );

			m_GetUserItemInfoHeader = null;
			m_GetUserItemInfoData = null;
			m_isReady		= true;
			yield break;
		}
		
		// Expands each ItemInfo into count separate entries, so an ItemInfo with count 2 adds two
		// converted copies.
		foreach( ItemInfo item_info in m_GetUserItemInfoData.item_info )
		{
			for(int i=0; i<item_info.count; ++i )
			{
				AcItemOwn item_own = AcGameUtility.ConvertItemInfoToItemOwn( item_info );
                ItemWarehouseList.Add( item_own );
			}
		}
		
		// Cleared so the next load waits for a fresh reply instead of seeing this one.
		m_GetUserItemInfoHeader = null;
		m_GetUserItemInfoData = null;
		m_isReady		= true;
		yield break;
	}

	/// <summary>
	/// Deposits into the warehouse when aIsDeposit is true and picks up into the bag otherwise,
	/// both with one ChangeUserItemBag request.
	/// </summary>
	private IEnumerator StateChangeUserItemBag( bool aIsDeposit, List<AcItemOwn> aItemList, bool aIsDispose=true )
	{
		List<ItemInfo> item_list = new List<ItemInfo>();

        if (aItemList != null)
        {
            // Groups entries that share a ServerUniqueItemId into one ItemInfo, so three such
            // entries give one ItemInfo whose count is raised twice above its converted value. The
            // lookup key is the item's ServerUniqueItemId while storage uses the converted
            // unique_item_id, so grouping works only when the conversion carries one into the
            // other.
            Dictionary<long, ItemInfo> dic_item = new Dictionary<long, ItemInfo>();
            foreach (AcItemOwn item in aItemList)
            {
                ItemInfo i = null;
                if (!dic_item.TryGetValue(item.ServerUniqueItemId, out i))
                {
                    ItemInfo item_info = AcGameUtility.ConvertItemOwnToItemInfo(item);
                    // The flag is true in both directions; the direction is carried only by the
                    // argument slot the list goes into.
                    item_info.in_bag_flg = true;
                    item_list.Add(item_info);
                    dic_item[item_info.unique_item_id] = item_info;
                }
                else
                {
                    i.count++;
                }
            }
        }

		long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
		m_ChangeUserItemBagHeader = null;
		// A deposit puts the items in the third argument and a pickup puts them in the second,
		// with an empty list in the other slot.
		if( aIsDeposit )
		{
            AcNetworkManager.RequestNetworkChangeUserItemBag(user_id, new List<ItemInfo>(), item_list, OnRequestErrorCallback);
		}
		else
		{
			AcNetworkManager.RequestNetworkChangeUserItemBag( user_id, item_list, new List<ItemInfo>(), OnRequestErrorCallback );
		}
		while( m_ChangeUserItemBagHeader == null )
		{
			yield return null;
		}
        List<AcItemOwn> newItemList = null;
		if( m_ChangeUserItemBagHeader.Header.result_code != ResultCode.SUCCESS )
		{
			LcLogger.Error("ChangeUserItemBag : Failed.[ " + m_ChangeUserItemBagHeader.Header.result_message + " ]" );
            // On failure neither list changes, and the callback gets the caller's list back.
            newItemList = aItemList;
        }
		else
		{
            newItemList = new List<AcItemOwn>();
			AcItemInventory inventory = GetItemInventory();
			if ( aIsDeposit ) {
				foreach(AcItemOwn item_own in aItemList )
				{
					// The copy reads every field before SubItemOwn runs with aIsDispose, so it
					// does not depend on the original. UniqueId 0 and IsEquipped false leave the
					// warehouse entry with no bag identity or equipped state.
					AcItemOwn new_item = new AcItemOwn();
					new_item.ItemId = item_own.ItemId;
					new_item.ServerUniqueItemId = item_own.ServerUniqueItemId;
					new_item.UniqueId = 0;
					new_item.Level = item_own.Level;
					new_item.NowAttackPow = item_own.NowAttackPow;
					new_item.IsEquipped = false;
					new_item.RegistSkillIdList(item_own.SkillIdList.ToArray());
					inventory.SubItemOwn(item_own.UniqueId, aIsDispose);
					ItemWarehouseList.Add(new_item);
				    newItemList.Add(new_item);
				}
			}
			else {
				foreach(AcItemOwn item_own in aItemList )
				{
					// AddItemOwn returns the bag's own entry, and that entry, not the warehouse
					// one, is what the callback receives.
					AcItemOwn new_item = inventory.AddItemOwn(item_own);
					ItemWarehouseList.Remove(item_own);
                    newItemList.Add(new_item);
				}
			}
		}
		// The callback runs before m_onChangeItemResult is cleared, so a new change started from
		// inside it is refused as busy.
		if( m_onChangeItemResult != null )
		{
            m_onChangeItemResult(m_ChangeUserItemBagHeader.Header.result_code, newItemList);
		}
		m_ChangeUserItemBagHeader = null;
		m_onChangeItemResult = null;
		yield break;
	}

	// 倉庫からアイテムを操作する
    private IEnumerator StateUpdateUserItemBag(bool aIsAdd, List<AcItemOwn> aBagItemList, List<AcItemOwn> aWarehouseItemList, ChangeItemReason aReason)
    {
        List<ItemInfo> item_list = new List<ItemInfo>();

        if (aBagItemList != null)
        {
            Dictionary<long, ItemInfo> dic_item = new Dictionary<long, ItemInfo>();
            foreach (AcItemOwn item in aBagItemList)
            {
                ItemInfo i = null;
                if (!dic_item.TryGetValue(item.ServerUniqueItemId, out i))
                {
                    ItemInfo item_info = AcGameUtility.ConvertItemOwnToItemInfo(item);
                    item_info.in_bag_flg = true;
                    item_list.Add(item_info);
                    dic_item[item_info.unique_item_id] = item_info;
                }
                else
                {
                    i.count++;
                }
            }
        }

        // Uses a separate dictionary, so an id found in both lists gives two ItemInfos that differ
        // only in in_bag_flg.
        if (aWarehouseItemList != null)
        {
            Dictionary<long, ItemInfo> dic_item = new Dictionary<long, ItemInfo>();
            foreach (AcItemOwn item in aWarehouseItemList)
            {
                ItemInfo i = null;
                if (!dic_item.TryGetValue(item.ServerUniqueItemId, out i))
                {
                    ItemInfo item_info = AcGameUtility.ConvertItemOwnToItemInfo(item);
                    item_info.in_bag_flg = false;
                    item_list.Add(item_info);
                    dic_item[item_info.unique_item_id] = item_info;
                }
                else
                {
                    i.count++;
                }
            }
        }
        long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
        m_UpdateUserItemHeader = null;
        if (aIsAdd)
        {
            // Add operation is NOT supported yet.
            LcLogger.Error("ItemBag : Add operation is not supported.");
            if (m_onChangeItemListResult != null)
            {
                m_onChangeItemListResult(ResultCode.RESULT_CODE_ERROR_UNKNOWN, aBagItemList, aWarehouseItemList);
            }
            m_onChangeItemResult = null;
            yield break;
        }
        else
        {
            AcNetworkManager.RequestNetworkUpdateUserItem(user_id, new List<ItemInfo>(), item_list, aReason, OnRequestErrorCallback);
        }
        while (m_UpdateUserItemHeader == null)
        {
            yield return null;
        }
        // These start as the caller's lists, so a failed reply hands them back unchanged.
        List<AcItemOwn> new_bag_items = aBagItemList;
        List<AcItemOwn> new_warehouse_items = aWarehouseItemList;
        if (m_UpdateUserItemHeader.Header.result_code != ResultCode.SUCCESS)
        {
            LcLogger.Error("ChangeUserItemBag : Failed.[ " + m_UpdateUserItemHeader.Header.result_message + " ]");
        }
        else
        {
            AcItemInventory inventory = GetItemInventory();
            if (aIsAdd)
            {
                new_bag_items = new List<AcItemOwn>();
                new_warehouse_items = new List<AcItemOwn>();
                // データ補正
                foreach (ItemInfo item_info in m_UpdateUserItemData.item_info)
                {
                    if (item_info.in_bag_flg) {
                        for (int i = 0; i < item_info.count; i++) {
                            AcItemOwn new_item = inventory.AddItemOwn(item_info);
                            new_bag_items.Add(new_item);
                        }
                    }
                    else {
                        for (int i = 0; i < item_info.count; i++) {
                            AcItemOwn new_item = AcGameUtility.ConvertItemInfoToItemOwn(item_info);
                            new_warehouse_items.Add(new_item);
                        }
                    }
                }
            }
            else
            {
                if (aBagItemList != null)
                {
                    // Bag items are always disposed when removed here, unlike the deposit path,
                    // where disposal is the caller's choice.
                    foreach (AcItemOwn item_own in aBagItemList)
                    {
                        inventory.SubItemOwn(item_own.UniqueId, true);
                    }
                }
                if (aWarehouseItemList != null)
                {
                    foreach (AcItemOwn item_own in aWarehouseItemList)
                    {
                        ItemWarehouseList.Remove(item_own);
                    }
                }
            }
        }
        // Normally only one of the two callbacks is set, because the busy check refuses a second
        // request. Whichever was stored gets the result, and the single-list one gets only the bag
        // list.
        if (m_onChangeItemListResult != null)
        {
            m_onChangeItemListResult(m_UpdateUserItemHeader.Header.result_code, new_bag_items, new_warehouse_items);
        }
        if (m_onChangeItemResult != null)
        {
            m_onChangeItemResult(m_UpdateUserItemHeader.Header.result_code, new_bag_items);
        }
        // Clearing both callback fields here is what lets the next change request through.
        m_UpdateUserItemHeader = null;
        m_UpdateUserItemData = null;
        m_onChangeItemListResult = null;
        m_onChangeItemResult = null;
        yield break;
    }

	// アイテムを貰う
	private IEnumerator StateChangeUserWarehouse( AcItemOwn aItem )
	{
		AcItemOwn item_own = aItem;
		ItemInfo item_info = AcGameUtility.ConvertItemOwnToItemInfo( item_own );
		
		long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
		m_ChangeUserWarehouseHeader = null;
        AcNetworkManager.RequestNetworkChangeUserWarehouse(user_id, item_info, false, OnRequestErrorCallback);
		while( m_ChangeUserWarehouseHeader == null )
		{
			yield return null;
		}
		if( m_ChangeUserWarehouseHeader.Header.result_code != ResultCode.SUCCESS )
		{
			LcLogger.Error("ChangeUserWarehouse : Failed.[ " + m_ChangeUserWarehouseHeader.Header.result_message + " ]" );
		}
		else
		{
			ItemWarehouseList.Remove(item_own);
		}

		List<AcItemOwn> item_list = new List<AcItemOwn>();
        item_list.Add(item_own);

		if( m_onChangeItemResult != null )
		{
			m_onChangeItemResult( m_ChangeUserWarehouseHeader.Header.result_code, item_list );
		}
		
		m_ChangeUserWarehouseHeader = null;
		m_onChangeItemResult = null;
		yield break;
	}
	
	//! GetUserItemInfoが返ってきたらキャッチ
	private ENetworkReceiveCallbackResult OnGetUserItemInfoCallback( AcReceiveHeader aHeader, S2C_GetUserItemInfo aData )
	{
		// Both header and data are kept, because the loader reads the item list from the data once
		// the header appears.
		m_GetUserItemInfoHeader = aHeader;
		m_GetUserItemInfoData	= aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	
	//! ChangeUserItemBagが返ってきたらキャッチ
	private ENetworkReceiveCallbackResult OnChangeUserItemBagCallback( AcReceiveHeader aHeader, S2C_ChangeUserItemBag aData ) {
		// Only the header is kept, because the bag-change coroutine needs just the result code and
		// message.
		m_ChangeUserItemBagHeader	= aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	
    private ENetworkReceiveCallbackResult OnUpdateUserItemCallback(AcReceiveHeader aHeader, S2C_UpdateUserItem aData)
    {
		// The update coroutine reads the header for the result code and message.
		m_UpdateUserItemHeader	= aHeader;
		m_UpdateUserItemData	= aData;
        return ENetworkReceiveCallbackResult.SUCCESS;
    }

	//! ChangeUserWarehouseが返ってきたらキャッチ
	private ENetworkReceiveCallbackResult OnChangeUserWarehouseCallback( AcReceiveHeader aHeader, S2C_ChangeUserWarehouse aData )
	{
		m_ChangeUserWarehouseHeader	= aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	//! 通信エラーコールバック
	private void OnRequestErrorCallback( PrpgMessageID aMessageId, ProtoBuf.IExtensible aBody )
	{
	}
}
