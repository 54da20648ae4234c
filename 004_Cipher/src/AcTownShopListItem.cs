/*
 * Fills one row of a town shop list with an item's name, parameters, icon, skill icon and
 * equipment type, in sell, buy, deposit or pickup form. Each Set...Item method stores the click
 * callback and passes the record, skill ids and level to SetInfo. SetInfo does the shared layout
 * and keeps the record and skill array for the accessors. The sell, deposit and pickup forms also
 * keep the owned item and clear the check mark through SetNotSelectedIcon. OnExecButtonClick hands
 * the row itself back to the stored callback.
 */
#region Class

using UnityEngine;

/// <summary>
/// AcTownShopListItem.
/// </summary>
public class AcTownShopListItem : AcListItemBase
{
	#region SerializeField
	[SerializeField]
	private UILabel							m_labelName;
	[SerializeField]
	private UILabel							m_labelParam;
	[SerializeField]
	private UILabel							m_labelAction;
	[SerializeField]
	private UILabel							m_labelPrice;
	[SerializeField]
	private UISprite						m_spriteIcon;
	[SerializeField]
	private UISprite						m_spriteButton;
	[SerializeField]
	private UISprite						m_spriteCheck;
	[SerializeField]
	private UISprite						m_spriteMoneyIcon;
	[SerializeField]
	private UISprite[]						m_spriteSkill;
	[SerializeField]
	private UISprite						m_spriteSkillBg;
	[SerializeField]
	private UILabel							m_labelE;
	[SerializeField]
	private UISprite						m_spriteEquipTypeBg;
	[SerializeField]
	private UISprite						m_spriteEquipType;
	[SerializeField]
	private UISprite						m_spriteEquipBonus;
	#endregion
	
	#region Member
	/// <summary>
	/// Owned item behind the row. Only the sell, deposit and pickup forms assign it, so a row
	/// filled by SetBuyItem keeps whatever value it had before.
	/// </summary>
	private AcItemOwn						m_itemOwn;
	private AcMasterDataItemRecord			m_itemRecord;
	private uint[]							m_skill;
	private System.Action<AcTownShopListItem>	m_cbClick;

#endregion
	
	#region Accessor

	/// <summary>
	///
	/// </summary>
	public AcItemOwn ItemOwn { get { return m_itemOwn; } }

	/// <summary>
	///
	/// </summary>
	public AcMasterDataItemRecord ItemRecord { get { return m_itemRecord; } }

	/// <summary>
	///
	/// </summary>
	public uint[] Skill { get { return m_skill; } }

	#endregion
	
	#region Public method

	/// <summary>
	/// Sets the sell item.
	/// </summary>
	/// <param name="aItemOwn">A item own.</param>
	/// <param name="aCallback">A callback.</param>
	public void SetSellItem(AcItemOwn aItemOwn, uint[] aNorma, System.Action<AcTownShopListItem> aCallback)
	{
		// Sell rows show the price label and hide the money icon. The E marker follows IsEquipped.
		m_labelPrice.gameObject.SetActive(true);
		m_labelPrice.text = "丒" + aItemOwn.ItemRecordLink.BuyPrice;
		m_spriteMoneyIcon.gameObject.SetActive(false);
		m_itemOwn = aItemOwn;
		m_cbClick = aCallback;
		SetInfo(aItemOwn.ItemRecordLink, aItemOwn.SkillIdList.ToArray(), aNorma, aItemOwn.Level);
		m_labelE.gameObject.SetActive(aItemOwn.IsEquipped);
		SetNotSelectedIcon();
	}

	/// <summary>
	/// Sets the selected icon.
	/// </summary>
	public void SetSelectedIcon() {
		m_spriteCheck.enabled = true;
		SetSelectedColor();
	}

	/// <summary>
	/// Sets the not selected icon.
	/// </summary>
	public void SetNotSelectedIcon() {
		m_spriteCheck.enabled = false;
		SetNonSelectedColor();
	}

	/// <summary>
	/// Unlike SetNotSelectedIcon, this leaves the check sprite as it is and only applies the
	/// non-selected color.
	/// </summary>
	public void SetCantSelectedIcon()
	{
		SetNonSelectedColor();
	}

	/// <summary>
	/// Sets the buy item.
	/// </summary>
	/// <param name="record">Record.</param>
	/// <param name="aCallback">A callback.</param>
	public void SetBuyItem(AcMasterDataItemRecord record, uint[] aSkill, System.Action<AcTownShopListItem> aCallback)
	{
		// Buy rows set the action text and show the price with a G suffix, so 120 becomes "120G".
		// The level is fixed at 1 and no owned item is stored.
		m_labelAction.text = AcGameUtility.ConvertText("TX_MP_MN_311000");
		m_labelPrice.text = string.Format("{0}G", record.SellPrice);
		m_cbClick = aCallback;
		SetInfo(record, aSkill, null, 1);
	}

	public void SetDepositItem(AcItemOwn aItemOwn, System.Action<AcTownShopListItem> aCallback)
	{
		m_itemOwn = aItemOwn;
		m_cbClick = aCallback;
		SetInfo(aItemOwn.ItemRecordLink, aItemOwn.SkillIdList.ToArray(), null, aItemOwn.Level);
		// Deposit rows hide the price and money icon but still mark equipped items.
		m_labelPrice.gameObject.SetActive(false);
		m_spriteMoneyIcon.gameObject.SetActive(false);
		m_labelE.gameObject.SetActive(aItemOwn.IsEquipped);
		SetNotSelectedIcon();
	}

	public void SetPickupItem(AcItemOwn aItemOwn, System.Action<AcTownShopListItem> aCallback)
	{
		m_itemOwn = aItemOwn;
		m_cbClick = aCallback;
		SetInfo(aItemOwn.ItemRecordLink, aItemOwn.SkillIdList.ToArray(), null, aItemOwn.Level);
		m_labelPrice.gameObject.SetActive(false);
		m_spriteMoneyIcon.gameObject.SetActive(false);
		// Pickup rows never show the equipped marker.
		m_labelE.gameObject.SetActive(false);
		SetNotSelectedIcon();
	}
	#endregion
	
	#region Private & Protected method

	/// <summary>
	/// Sets the info.
	/// </summary>
	/// <param name="rec">Rec.</param>
	/// <param name="aNorma">A norma.</param>
	private void SetInfo(AcMasterDataItemRecord rec, uint[] aSkill, uint[] aNorma, int aLevel)
	{
		// Name and parameter text depend on the level, so the same record can render differently
		// for each owned copy.
		m_labelName.text = AcGameUtility.GetItemName(rec, aLevel);
		m_labelParam.text = AcGameUtility.ConvertItemParamToString(rec, aLevel);
		m_spriteIcon.spriteName = AcMasterDataFileId.GetFileName(rec.IconNameId);
		
		m_itemRecord = rec;
		m_skill = aSkill;

		// Only the first skill sprite is used. It shows the record's own skill icon over a
		// background tinted by the skill's target color; failing that, a fixed weapon or shield
		// icon; otherwise nothing.
		AcMasterDataSkillRecord skillRecord = AcMasterDataSkill.GetRecord(rec.SkillId);
		UISprite iconSprite = m_spriteSkill[0];
		if(skillRecord != null)
		{
			iconSprite.enabled = true;
			iconSprite.spriteName = skillRecord.IconName;
			m_spriteSkillBg.enabled = true;
			m_spriteSkillBg.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor((int)skillRecord.TargetColorNo);
		}
		else
		{
			m_spriteSkillBg.enabled = false;
			if (rec.Type == (uint)AcBlockType.EnumType.Weapon)
			{
				iconSprite.enabled = true;
				iconSprite.spriteName = "ui_dg_sk_weapon00";
			}
			else if(rec.Type == (uint)AcBlockType.EnumType.Shield)
			{
				iconSprite.enabled = true;
				iconSprite.spriteName = "ui_dg_sk_shield00";
			}
			else
			{
				iconSprite.enabled = false;
			}

		}
		
		// Sprites from index 1 on are always hidden, so with three sprites only index 0 can ever
		// show.
		for (int i = 1; i < m_spriteSkill.Length; i++)
		{
			m_spriteSkill[i].enabled = false;
		}
		// The equip type badge appears only for weapons and shields, and its sprite is chosen by
		// the record's category.
		if (rec.Type == (uint)AcBlockType.EnumType.Weapon || rec.Type == (uint)AcBlockType.EnumType.Shield)
		{
			m_spriteEquipTypeBg.enabled = true;
			m_spriteEquipType.enabled = true;
			m_spriteEquipType.spriteName = AcGameUtility.GetItemEquipTypeSpriteName(rec.Category);
		}
		else
		{
			m_spriteEquipTypeBg.enabled = false;
			m_spriteEquipType.enabled = false;
		}
	}

	/// <summary>
	/// Raises the exec button click event.
	/// </summary>
	private void OnExecButtonClick()
	{
		// The callback runs before the click sound, and a null callback still plays the sound.
		if (m_cbClick != null)
			m_cbClick(this);

		AcUISoundController.PlayClick();
	}
#endregion

}

#endregion
