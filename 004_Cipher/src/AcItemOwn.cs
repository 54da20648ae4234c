/*
 * One owned item with a lazily cached master record. Setting ItemId drops the cache and, for
 * weapons, seeds NowAttackPow from the record's Arg0. Type checks, name and usability all read
 * through that cached record, and disposal releases the skill list and the cache.
 */
using System.Collections.Generic;

/// <summary>
/// 所持アイテム一つ分
/// UniqueId はクライアントの通し番号 (インベントリが振る), ServerUniqueItemId はサーバーの番号 (0 はサーバーに無いもの).
/// </summary>
public class AcItemOwn : LcDisposable
{
	private uint m_itemId;
	private AcMasterDataItemRecord m_itemRecordLink;

	public uint UniqueId;
	public long ServerUniqueItemId;
	public int Level;
	public int NowAttackPow;
	public bool IsEquipped;
	public List<uint> SkillIdList = new List<uint>();

	public uint ItemId
	{
		get { return m_itemId; }
		set
		{
			m_itemId = value;
			// Cleared first so IsWeapon below reads the record for the new id, not the old one.
			m_itemRecordLink = null;
			// 武器の今の攻撃力はマスターの攻撃力 (Arg0) から始まる (鍛冶屋の結果と同じ)
			NowAttackPow = 0;
			if (IsWeapon())
			{
				// If Arg0 does not parse, TryParse leaves NowAttackPow at 0.
				int.TryParse(ItemRecordLink.Arg0, out NowAttackPow);
			}
		}
	}

	/// <summary>
	/// ItemId のマスターレコード (無ければ null)
	/// </summary>
	public AcMasterDataItemRecord ItemRecordLink
	{
		get
		{
			if (m_itemRecordLink == null)
			{
				// A missing record stays null and is looked up again on each access.
				m_itemRecordLink = AcMasterDataItem.GetRecord(m_itemId);
			}
			return m_itemRecordLink;
		}
	}

	public string ItemName
	{
		get { return ItemRecordLink != null ? ItemRecordLink.ItemName : string.Empty; }
	}

	public void RegistSkillIdList(IEnumerable<uint> aSkillIdList)
	{
		// Copies into a new list so later changes to the source do not reach this item; null gives
		// an empty list.
		SkillIdList = aSkillIdList != null ? new List<uint>(aSkillIdList) : new List<uint>();
	}

	public bool IsWeapon()
	{
		return ItemRecordLink != null && ItemRecordLink.Type == (uint)EMasterDataItemRecordType.WEAPON;
	}

	public bool IsShield()
	{
		return ItemRecordLink != null && ItemRecordLink.Type == (uint)EMasterDataItemRecordType.SHIELD;
	}

	public bool IsEquipItem()
	{
		return IsWeapon() || IsShield();
	}

	/// <summary>
	/// 今の場所で使えるか (定義済みダンジョンでは使えるアイテムが限られる)
	/// </summary>
	public bool CanUseItem()
	{
		return ItemRecordLink != null && AcDgDefinedDungeonOperation.CheckUseItem(m_itemId);
	}

	protected override void _onDisposeManaged()
	{
		SkillIdList = null;
		m_itemRecordLink = null;
	}
}
