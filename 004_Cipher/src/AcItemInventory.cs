/*
 * Keeps the bag as a flat list of AcItemOwn, one entry per physical item. Each add path builds an
 * AcItemOwn and passes it to _add, which stamps the next client UniqueId. The source can be a
 * server ItemInfo, a copy of another AcItemOwn, or a master item id. Lookups go by UniqueId,
 * server id, item id, master type or equip flag, and each returns the first match. Removal by
 * UniqueId disposes the item unless told not to.
 */
using System.Collections.Generic;
using Protocol;

/// <summary>
/// バッグ (持ち物) の所持アイテム一覧
/// 一つのアイテムが一つの AcItemOwn (個数3のものは3件). 追加するたびに UniqueId を振る.
/// </summary>
public class AcItemInventory
{
	/// <summary>
	/// Entries are appended in insertion order, and the Find-based lookups return the earliest
	/// entry when several match.
	/// </summary>
	public List<AcItemOwn> ItemOwnList = new List<AcItemOwn>();

	// 最後に振った UniqueId
	public int ItemUniqueId = 0;

	/// <summary>
	/// Clears the entries without disposing them and leaves ItemUniqueId as it is, so new items
	/// keep getting fresh ids.
	/// </summary>
	public void ClearItemOwnList()
	{
		ItemOwnList.Clear();
	}

	/// <summary>
	/// サーバーのアイテム情報から一つ追加する
	/// </summary>
	public AcItemOwn AddItemOwn(ItemInfo aItemInfo)
	{
		// The conversion can return null; then nothing is added and no id is used up.
		AcItemOwn itemOwn = AcGameUtility.ConvertItemInfoToItemOwn(aItemInfo);
		if (itemOwn == null)
		{
			return null;
		}
		// Here the equip state comes from the server record, unlike the copy overload, which
		// always clears it.
		itemOwn.IsEquipped = aItemInfo.is_equip;
		return _add(itemOwn);
	}

	/// <summary>
	/// 倉庫等の所持アイテムの写しをバッグに追加する (新しいオブジェクトを返す)
	/// </summary>
	public AcItemOwn AddItemOwn(AcItemOwn aItemOwn)
	{
		if (aItemOwn == null)
		{
			return null;
		}
		// A fresh object, so the source stays in its own container; skills are copied into a new
		// list by RegistSkillIdList.
		AcItemOwn itemOwn = new AcItemOwn();
		itemOwn.ItemId = aItemOwn.ItemId;
		itemOwn.ServerUniqueItemId = aItemOwn.ServerUniqueItemId;
		itemOwn.Level = aItemOwn.Level;
		itemOwn.NowAttackPow = aItemOwn.NowAttackPow;
		itemOwn.IsEquipped = false;
		itemOwn.RegistSkillIdList(aItemOwn.SkillIdList);
		return _add(itemOwn);
	}

	/// <summary>
	/// アイテムIDから一つ追加する (マスターに無いIDなら null)
	/// </summary>
	public AcItemOwn AddItemOwn(uint aItemId, uint[] aSkillIdList, long aServerUniqueItemId = 0)
	{
		// Unknown ids are rejected before an id is spent. New items start at level 1, and setting
		// ItemId also seeds NowAttackPow from the master for weapons.
		if (AcMasterDataItem.GetRecord(aItemId) == null)
		{
			return null;
		}
		AcItemOwn itemOwn = new AcItemOwn();
		itemOwn.ItemId = aItemId;
		itemOwn.Level = 1;
		itemOwn.ServerUniqueItemId = aServerUniqueItemId;
		itemOwn.RegistSkillIdList(aSkillIdList);
		return _add(itemOwn);
	}

	/// <summary>
	/// UniqueId のものを一覧から外す
	/// </summary>
	public bool SubItemOwn(uint aUniqueId, bool aIsDispose = true)
	{
		AcItemOwn itemOwn = FindItemOwn(aUniqueId);
		if (itemOwn == null)
		{
			return false;
		}
		// With aIsDispose false the entry is removed without disposing it, for a caller that still
		// uses the object.
		ItemOwnList.Remove(itemOwn);
		if (aIsDispose)
		{
			itemOwn.Dispose();
		}
		return true;
	}

	/// <summary>
	/// サーバーの番号が一致するものを一つ外す
	/// </summary>
	public bool RemoveItemOwnFromInventoryByServerId(long aServerUniqueItemId)
	{
		// Several entries can share a server id, for example 0 for items not on the server; only
		// the first match is removed.
		AcItemOwn itemOwn = ItemOwnList.Find(elm => elm.ServerUniqueItemId == aServerUniqueItemId);
		if (itemOwn == null)
		{
			return false;
		}
		return SubItemOwn(itemOwn.UniqueId, true);
	}

	public AcItemOwn FindItemOwn(uint aUniqueId)
	{
		return ItemOwnList.Find(elm => elm.UniqueId == aUniqueId);
	}

	public AcItemOwn GetItemOwnByItemId(uint aItemId)
	{
		return ItemOwnList.Find(elm => elm.ItemId == aItemId);
	}

	/// <summary>
	/// マスターの種別 (Type) が一致する最初のもの
	/// </summary>
	public AcItemOwn GetItemByType(uint aItemType)
	{
		// Entries whose master record is missing are skipped.
		return ItemOwnList.Find(elm => elm.ItemRecordLink != null && elm.ItemRecordLink.Type == aItemType);
	}

	public bool HasItem(uint aItemId)
	{
		return GetItemOwnByItemId(aItemId) != null;
	}

	public bool HasItemType(uint aItemType)
	{
		return GetItemByType(aItemType) != null;
	}

	public int GetItemOwnCount()
	{
		return ItemOwnList.Count;
	}

	public int GetItemIdCount(uint aItemId)
	{
		// Counts entries, which is the number held because each item is its own entry.
		return ItemOwnList.FindAll(elm => elm.ItemId == aItemId).Count;
	}

	public AcItemOwn GetEquipWeapon()
	{
		return ItemOwnList.Find(elm => elm.IsEquipped && elm.IsWeapon());
	}

	public AcItemOwn GetEquipShield()
	{
		return ItemOwnList.Find(elm => elm.IsEquipped && elm.IsShield());
	}

	public uint GetEquipWeaponId()
	{
		AcItemOwn itemOwn = GetEquipWeapon();
		// 0 stands for nothing equipped.
		return itemOwn != null ? itemOwn.ItemId : 0;
	}

	public uint GetEquipShieldId()
	{
		AcItemOwn itemOwn = GetEquipShield();
		return itemOwn != null ? itemOwn.ItemId : 0;
	}

	/// <summary>
	/// 種別 (Type) が一致するものをすべて外す
	/// </summary>
	public void UnequipItemAll(uint aItemType)
	{
		// Only clears the flags; the entries stay in the list.
		foreach (AcItemOwn itemOwn in ItemOwnList)
		{
			if (itemOwn.ItemRecordLink != null && itemOwn.ItemRecordLink.Type == aItemType)
			{
				itemOwn.IsEquipped = false;
			}
		}
	}

	/// <summary>
	/// 所持アイテムはサーバーが持ち、ダンジョン中の分は AcDgSaveData が保存する.
	/// この版の ESaveData にバッグの保存先は無いので、ここで書くものは無い.
	/// </summary>
	public void SaveItemOwnList()
	{
	}

	private AcItemOwn _add(AcItemOwn aItemOwn)
	{
		// Pre-increment: the first item added gets UniqueId 1, so 0 never identifies an item.
		ItemUniqueId++;
		aItemOwn.UniqueId = (uint)ItemUniqueId;
		ItemOwnList.Add(aItemOwn);
		return aItemOwn;
	}
}
