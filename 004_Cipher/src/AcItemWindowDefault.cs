/*
 * Default item window. In Normal mode a selected row toggles equip of a weapon or shield; in Trush
 * mode it asks for confirmation and then discards the item. While the window is open, equip
 * changes and discards happen only locally and are recorded in m_isChangeEquip, m_weaponItem,
 * m_shieldItem and m_trashItems. Closing runs StateNetwork, which sends an equip-change request
 * and then a trash request, waiting for each response before doing the base close. The network
 * callbacks that store those responses are registered in _open and unregistered at the end of
 * StateNetwork. Escape acts as the close button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcItemWindowDefault : AcItemWindow<AcItemWindowDefault>
{
    /// <summary>
    /// Slot values passed to UnequipItemAll when clearing the weapon or shield before a change.
    /// </summary>
    private const uint EQUIP_POS_WEAPON = 1000u;
    private const uint EQUIP_POS_SHIELD = 2000u;

    [SerializeField] private GameObject m_goButtonUse = null;

    /// <summary>
    /// Set by any equip change while open; decides whether closing sends the equip request.
    /// </summary>
    private bool m_isChangeEquip;
    /// <summary>
    /// Equipment to report on close; null means that slot is empty.
    /// </summary>
    private AcItemOwn m_weaponItem;
    private AcItemOwn m_shieldItem;

    /// <summary>
    /// Filled by the network callbacks; StateNetwork clears them before a request and polls until
    /// they become non-null.
    /// </summary>
    private AcReceiveHeader m_UpdateUserItemHeader;
    private AcReceiveHeader m_ChangeUserEquipHeader;

    /// <summary>
    /// Called with the item after each local equip or unequip, including one caused by a discard.
    /// </summary>
    public System.Action<AcItemOwn> OnEquipItemCallback;
    /// <summary>
    /// Discards queued for the trash request, one entry per server unique id with its count.
    /// </summary>
    private List<Protocol.ItemInfo> m_trashItems = new List<Protocol.ItemInfo>();

    public override void SelectItem(AcItemOwn aItemOwn)
    {
        base.SelectItem(aItemOwn);
        if (aItemOwn == null) return;

        // Change mode and any other mode do nothing here beyond storing the selection.
        switch(m_buttonMode)
        {
        case EItemRecordButtonMode.Normal: this._onUse(); break;
        case EItemRecordButtonMode.Trush:  this._onTrush(); break;
        }
    }

    protected override void _open()
    {
        // Drops discards queued during a previous open.
        m_trashItems.Clear();

        // The current equipment becomes the baseline that later changes replace.
        m_weaponItem = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.GetEquipWeapon();
        m_shieldItem = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.GetEquipShield();
        m_isChangeEquip = false;

        // These registrations are undone at the end of StateNetwork, after both responses have
        // arrived.
        AcNetworkManager.RegistNetworkCallbackUpdateUserItem(OnUpdateUserItemCallback);
        AcNetworkManager.RegistNetworkCallbackChangeUserEquip(OnChangeUserEquipCallback);

        SetIsItemUsable(false);

        base._open();
    }

    protected override void _close()
    {
        // Closing is deferred; base._close runs only after the pending requests finish.
        StartCoroutine(StateNetwork());
    }


    //------------------------------------------
    protected override void _onUse()
    {
        AcItemOwn item = m_selectItemLink;
        // Selecting an equipped item unequips it, and selecting any other item equips it.
        bool equip = !item.IsEquipped;

        if (item.IsWeapon())
        {
            // The whole slot is unequipped first, so at most one weapon stays equipped after the
            // item's flag is set.
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.UnequipItemAll(EQUIP_POS_WEAPON);
            m_weaponItem = equip ? item : null;
            m_isChangeEquip = true;
        }
        else if (item.IsShield())
        {
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.UnequipItemAll(EQUIP_POS_SHIELD);
            m_shieldItem = equip ? item : null;
            m_isChangeEquip = true;
        }
        else
        {
            // Items that are neither weapons nor shields cause no change and no callback.
            return;
        }

        item.IsEquipped = equip;

        _updateEquip();

        if (OnEquipItemCallback != null) OnEquipItemCallback(item);
    }

    protected override void _onTrush()
    {
        AcItemOwn item = m_selectItemLink;
        if (item == null) return;

        // Without a yes/no window, only an error is logged and nothing is discarded.
        if (Singleton<AcYesNoWindow>.IsValid)
        {
            string title = AcGameUtility.ConvertText("TX_ITEM_DISCARD_TITLE");
            string text = AcGameUtility.ConvertText("TX_ITEM_DISCARD_TEXT", "item", AcGameUtility.GetItemName(item.ItemRecordLink, item.Level));
            Singleton<AcYesNoWindow>.Instance.OpenYesNo(title, text, OnConfirmTrushResult);
        }
        else
        {
            LcLogger.Error("ItemWindow : Please create YesNoWindow.");
        }
    }

    private void OnConfirmTrushResult(bool aResult)
    {
        // Choosing no keeps the item.
        if (aResult == false) return;

        AcItemOwn item = m_selectItemLink;
        // Discarding an equipped item first empties its slot and marks the equip change, so
        // closing sends the new equipment.
        if (m_weaponItem == item || m_shieldItem == item)
        {
            if (m_weaponItem == item)
            {
                SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.UnequipItemAll(EQUIP_POS_WEAPON);
                m_weaponItem = null;
                m_isChangeEquip = true;
            }
            else if (m_shieldItem == item)
            {
                SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.UnequipItemAll(EQUIP_POS_SHIELD);
                m_shieldItem = null;
                m_isChangeEquip = true;
            }
            item.IsEquipped = false;

            _updateEquip();

            if (OnEquipItemCallback != null) OnEquipItemCallback(item);
        }

        Protocol.ItemInfo targetItem = null;
        // Linear search by server unique id; discarding an id already queued raises its count
        // instead of adding a second entry.
        foreach (var trush in m_trashItems)
        {
            if (trush.unique_item_id == item.ServerUniqueItemId)
            {
                targetItem = trush; break;
            }
        }

        if (targetItem == null)
        {
            targetItem = AcGameUtility.ConvertItemOwnToItemInfo(item);
            targetItem.in_bag_flg = true; // バッグに入ってるやつ
            m_trashItems.Add(targetItem);
        }
        else
        {
            ++targetItem.count;
        }

        // Runs after the queueing because the base method clears m_selectItemLink; it removes the
        // item from the inventory, saves, destroys its row and refreshes the count.
        base._onTrush();

        // An empty row is appended so the row count is the same as before the discard.
        GameObject go = Instantiate(m_prefabContentsObject) as GameObject;
        go.transform.parent = m_grdItemRecordList.transform;
        go.transform.localScale = Vector3.one;
        AcItemRecord itemRecord = go.GetComponent<AcItemRecord>();
        itemRecord.SetItemRecord(null, false, false, m_recordList.Count, SelectItem);
        m_recordList.Add(itemRecord);

        // Renumbers every row after a removal, so indices run 0..n-1 again; for example, removing
        // row 3 of 12 shifts rows 4–11 down by one.
        for (int i = 0; i < m_recordList.Count; ++i)
        {
            AcItemRecord record = m_recordList[i];
            record.Index = i;
        }
    }

    private IEnumerator StateNetwork()
    {
        // Each request below is sent only if there is something to send, and failures are only
        // logged, so closing always continues.
        long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
        if (m_isChangeEquip == true)
        {
            Protocol.ItemInfo weapon_info = null;
            if (m_weaponItem != null) weapon_info = AcGameUtility.ConvertItemOwnToItemInfo(m_weaponItem);

            Protocol.ItemInfo shield_info = null;
            if (m_shieldItem != null) shield_info = AcGameUtility.ConvertItemOwnToItemInfo(m_shieldItem);

            m_ChangeUserEquipHeader = null;
            // The header was cleared just before, so the polling loop that follows ends only when
            // this request's callback stores its response.
            AcNetworkManager.RequestNetworkChangeUserEquip(user_id, weapon_info, shield_info, null);
            while (m_ChangeUserEquipHeader == null) yield return null;
            if (m_ChangeUserEquipHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
            {
                LcLogger.Error("ItemWindow : Change User Equip is failed[ " + m_ChangeUserEquipHeader.Header.result_message + " ]");
            }
            m_ChangeUserEquipHeader = null;
        }

        if (m_trashItems.Count > 0)
        {
            m_UpdateUserItemHeader = null;
            // The trash list goes in the second list argument with the trash reason; the first
            // list is empty.
            AcNetworkManager.RequestNetworkUpdateUserItem(user_id, new List<Protocol.ItemInfo>(), m_trashItems, Protocol.ChangeItemReason.CHANGE_ITEM_REASON_TRASH, null);
            while (m_UpdateUserItemHeader == null) yield return null;
            if (m_UpdateUserItemHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
            {
                LcLogger.Error("ItemWindow : Item bag update is failed[ " + m_UpdateUserItemHeader.Header.result_message + " ]");
            }
            m_UpdateUserItemHeader = null;
        }

        // The rows are destroyed and the close tween starts only after both responses have been
        // handled.
        base._close();
        AcNetworkManager.UnregistNetworkCallbackUpdateUserItem(OnUpdateUserItemCallback);
        AcNetworkManager.UnregistNetworkCallbackChangeUserEquip(OnChangeUserEquipCallback);
    }

    private ENetworkReceiveCallbackResult OnUpdateUserItemCallback(AcReceiveHeader aHeader, Protocol.S2C_UpdateUserItem aData)
    {
        // Storing the header is what ends StateNetwork's wait loop.
        m_UpdateUserItemHeader = aHeader;
        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    private ENetworkReceiveCallbackResult OnChangeUserEquipCallback(AcReceiveHeader aHeader, Protocol.S2C_ChangeUserEquip aData)
    {
        m_ChangeUserEquipHeader = aHeader;
        return ENetworkReceiveCallbackResult.SUCCESS;
    }

    void Update()
    {
        // Escape follows the same path as the close button, including returning to Normal mode
        // first.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnButtonClose();
        }
    }
}
