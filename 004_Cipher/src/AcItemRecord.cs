/*
 * Fills one row of an item list from an owned item: icon, name with level, parameter text, equip
 * markers, skill icon, and an action button whose label, look and enabled state depend on the
 * button mode and the item. SetItemRecord stores the item and the usable flag before calling
 * ChangeButtonMode, which reads both. A null item gives a blank, unclickable row. UpdateEquip
 * refreshes the row after equipping changes, and OnButtonSelect passes the stored item to the
 * callback given in SetItemRecord.
 */
using UnityEngine;
using System;

public class AcItemRecord : LcMonoBehaviour {
	public delegate void DgSelectItem( AcItemOwn aItemOwn );

	//----------------------------------------------------
	// references.
	//----------------------------------------------------

	[SerializeField]
	UISprite m_spItemIcon;

	[SerializeField]
	UISprite m_spItemIconBg;

	[SerializeField]
	UILabel m_lbName;

	[SerializeField]
	UILabel m_lbParam;

	[SerializeField]
	UILabel m_lbEquip;

	[SerializeField]
	UISprite[] m_spSkillIconList;

	[SerializeField]
	UISprite m_spSkillIconBg;

	[SerializeField]
	UILabel m_lbBtnText;

	[SerializeField]
	UISprite m_spBtnBg;

	[SerializeField]
	UIButton m_btnSelect;

	[SerializeField]
	UISprite m_spBg;

	[SerializeField]
	BoxCollider m_colDraggable;

	[SerializeField]
	UISprite m_spEquipType;

	[SerializeField]
	UISprite m_spEquipTypeBg;

	[SerializeField]
	UISprite m_spEquipBonus;

	//----------------------------------------------------
	// attributes.
	//----------------------------------------------------

	int m_index;
	AcItemOwn m_itemOwnLink;
	DgSelectItem m_selectCallback;
	EItemRecordButtonMode m_buttonMode;
	bool m_isItemUsable;

	//----------------------------------------------------
	// properties.
	//----------------------------------------------------

	public int Index {
		get { return m_index; }
		set { 
			m_index = value;

			// Rows are striped: even indices use a 48/255 grey and odd indices a 64/255 grey, both
			// at half alpha.
			float rate = m_index % 2 == 0 ? ( 48.0f / 255.0f ) : ( 64.0f / 255.0f );

			m_spBg.color = new Color( rate, rate, rate, ( 1.0f / 2.0f ) );
		}
	}

	//----------------------------------------------------
	// public methods.
	//----------------------------------------------------

	/// @brief	アイテム個別データを設定する
	public void SetItemRecord( AcItemOwn aItemOwn, bool aIsEquipBonus, bool aIsItemUsable, int aIndex, DgSelectItem aSelectCallback ) {
		Index = aIndex;
		m_itemOwnLink = aItemOwn;
		m_isItemUsable = aIsItemUsable;

		// Must come after the assignments above, because ChangeButtonMode reads m_itemOwnLink and
		// m_isItemUsable.
		ChangeButtonMode( EItemRecordButtonMode.Normal );

		m_selectCallback = aSelectCallback;

		// An empty slot has every detail blanked or hidden and its select collider disabled.
		// ChangeButtonMode has already hidden the button for a null item.
		if( aItemOwn == null ) {
			m_lbName.text				= string.Empty;
			m_spItemIcon.spriteName		= string.Empty;
			m_lbEquip.gameObject.SetActive( false );
			m_lbParam.gameObject.SetActive( false );
			m_lbParam.text				= string.Empty;
			m_spEquipType.gameObject.SetActive( false );
			m_spEquipTypeBg.gameObject.SetActive( false );
			m_spEquipBonus.gameObject.SetActive( false );
			m_spItemIconBg.color		= Color.gray;
			for( int i = 0; i < m_spSkillIconList.Length; ++i ) {
				m_spSkillIconList[i].gameObject.SetActive( false );
			}
			m_spSkillIconBg.gameObject.SetActive( false );

			m_btnSelect.collider.enabled = false;
			m_lbBtnText.color			= Color.gray;

			return;
		}

		AcMasterDataItemRecord record = aItemOwn.ItemRecordLink;

		m_spItemIcon.spriteName	= AcMasterDataFileId.GetFileName( record.IconNameId );
		// The level suffix appears only above level 1, so level 3 appends " Lv3" to the item name.
		m_lbName.text			= record.ItemName + ( aItemOwn.Level > 1 ? string.Format( " Lv{0}", aItemOwn.Level ) : string.Empty );
		m_lbEquip.gameObject.SetActive( false );
		m_lbParam.gameObject.SetActive( true );
		m_lbParam.text			= AcGameUtility.ConvertItemParamToString( record, aItemOwn.Level );

		// Only the first skill icon slot is set here. With a skill record, the icon background
		// takes the block colour of the skill's target colour number. Without one, a fixed icon is
		// used for the two record types checked, and the icon is hidden for any other type.
		if( aItemOwn.IsEquipItem() == true ) {
			if( aItemOwn.IsEquipped == true ) {
				m_lbEquip.gameObject.SetActive( true );
			}
			AcMasterDataSkillRecord skill = AcMasterDataSkill.GetRecord( record.SkillId );
			if( skill != null ) {
				m_spSkillIconList[ 0 ].gameObject.SetActive( true );
				m_spSkillIconList[ 0 ].spriteName = skill.IconName;
				m_spSkillIconBg.gameObject.SetActive( true );
				m_spSkillIconBg.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor( (int)skill.TargetColorNo );
			} else {
				m_spSkillIconList[ 0 ].gameObject.SetActive( true );
				if( record.Type == 1000 ) {
					m_spSkillIconList[ 0 ].spriteName = "ui_dg_sk_weapon00";
				} else if( record.Type == 2000 ) {
					m_spSkillIconList[ 0 ].spriteName = "ui_dg_sk_shield00";
				} else {
					m_spSkillIconList[ 0 ].gameObject.SetActive( false );
				}
				m_spSkillIconBg.gameObject.SetActive( false );
			}

			m_spEquipType.gameObject.SetActive( true );
			m_spEquipType.spriteName = _getEquipTypeSpriteName( aItemOwn.ItemRecordLink.Category );
			m_spEquipTypeBg.gameObject.SetActive( true );

			m_spEquipBonus.gameObject.SetActive( aIsEquipBonus );
		} else {
			m_spSkillIconList[ 0 ].gameObject.SetActive( false );
			m_spSkillIconBg.gameObject.SetActive( false );
			m_spEquipType.gameObject.SetActive( false );
			m_spEquipTypeBg.gameObject.SetActive( false );
			m_spEquipBonus.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// Returns 0 for an empty row.
	/// </summary>
	public uint GetUniqueItemId() {
		if( m_itemOwnLink == null ) {
			return 0;
		}
		return m_itemOwnLink.UniqueId;
	}

	/// <summary>
	/// Refreshes the equip label and, in Normal mode only, the button text, choosing it the same
	/// way as ChangeButtonMode's default branch. The sprite, colours and enabled state are left
	/// unchanged. Does nothing for an empty row.
	/// </summary>
	public void UpdateEquip() {
		if( m_itemOwnLink == null ) {
			return;
		}

		m_lbEquip.gameObject.SetActive( m_itemOwnLink.IsEquipped );

		if( m_buttonMode == EItemRecordButtonMode.Normal ) {
			if( m_itemOwnLink.IsEquipped == true ) {
				m_lbBtnText.text = AcGameUtility.ConvertText( "TX_UI_UNEQUIP" );
			} else if( m_itemOwnLink.IsEquipItem() == true ) {
				m_lbBtnText.text = AcGameUtility.ConvertText( "TX_UI_EQUIP" );
			} else {
				m_lbBtnText.text = AcGameUtility.ConvertText( "TX_UI_USE" );
			}
		}
	}

	/// <summary>
	/// An empty row always gets a hidden, disabled button. Trush and Change use the alternate
	/// background and are always enabled. Normal mode shows Unequip, Equip or Use; Use is enabled
	/// only when the row was marked usable and CanUseItem is true.
	/// </summary>
	public void ChangeButtonMode( EItemRecordButtonMode aButtonMode ) {
		m_buttonMode = aButtonMode;

		bool isItemValid = !( m_itemOwnLink == null );
		if( isItemValid == false ) {
			_setButtonState( "ui_button00_00", false, "TX_UI_USE", isItemValid );
			return;
		}

		switch( aButtonMode ) {
		case EItemRecordButtonMode.Trush:	_setButtonState( "ui_button00_01", true, "TX_UI_THROW", isItemValid );	break;
		case EItemRecordButtonMode.Change:	_setButtonState( "ui_button00_01", true, "TX_UI_CHANGE", isItemValid );	break;
		default:													
			if( m_itemOwnLink.IsEquipped == true ) {
				_setButtonState( "ui_button00_00", true, "TX_UI_UNEQUIP", true );
			} else if( m_itemOwnLink.IsEquipItem() == true ) {
				_setButtonState( "ui_button00_00", true, "TX_UI_EQUIP", true );
			} else if( m_isItemUsable == true ) {
				if( m_itemOwnLink.CanUseItem() == false ) {
					_setButtonState( "ui_button00_00", true, "TX_UI_USE", false );
				} else {
					_setButtonState( "ui_button00_00", true, "TX_UI_USE", true );
				}
			} else {
				_setButtonState( "ui_button00_00", true, "TX_UI_USE", false );
			}
			break;
		}
	}

	public bool IsEqualItemId( uint aItemId ) {
		if( m_itemOwnLink == null ) {
			return false;
		}
		return m_itemOwnLink.ItemId == aItemId;
	}

	public Transform GetSelectButtonTransform() {
		return m_btnSelect.transform;
	}

	//----------------------------------------------------
	// private methods.
	//----------------------------------------------------

	void _setButtonState( string aButtonBgSpriteName, bool aIsActiveButton, string aButtonTextKey, bool aIsEnable ) {
		// The drag collider is resized to match whether the button is shown. A disabled button is
		// tinted 51/255 grey on both its background and its label.
		m_spBtnBg.spriteName = aButtonBgSpriteName;
		m_btnSelect.gameObject.SetActive( aIsActiveButton );
		_setColliderSize( aIsActiveButton );
		m_lbBtnText.text = AcGameUtility.ConvertText( aButtonTextKey );
		
		m_btnSelect.collider.enabled	= aIsEnable;
		m_spBtnBg.color					= aIsEnable ? Color.white : new Color( ( 51.0f / 255.0f ), ( 51.0f / 255.0f ), ( 51.0f / 255.0f ), 1.0f );
		m_lbBtnText.color				= aIsEnable ? Color.white : new Color( ( 51.0f / 255.0f ), ( 51.0f / 255.0f ), ( 51.0f / 255.0f ), 1.0f );
	}

	protected override void _onDestroy() {
		// Drops the item reference when the row is destroyed.
		m_itemOwnLink = null;
		base._onDestroy();
	}

	protected override void _onAwake() {
		base._onAwake();
		
		m_buttonMode = EItemRecordButtonMode.Normal;
		m_isItemUsable = false;
	}

	void _setColliderSize( bool aIsButtonActive ) {
		if( aIsButtonActive == true ) {
			// With the button shown, the drag area is 400 wide and centred at x -85, spanning -285
			// to 115 so the button has its own room. Without the button, it is 550 wide and
			// centred at 0, spanning -275 to 275.
			m_colDraggable.center	= new Vector3( -85.0f, 0.0f, -0.1f );
			m_colDraggable.size		= new Vector3( 280.0f + 120.0f, 100.0f, 1.0f );
		} else {
			m_colDraggable.center	= new Vector3( 0.0f, 0.0f, -0.1f );
			m_colDraggable.size		= new Vector3( 280.0f + 120.0f + 150.0f, 100.0f, 1.0f );
		}
	}

	string _getEquipTypeSpriteName( uint aCategory ) {

		return AcGameUtility.GetItemEquipTypeSpriteName( aCategory );

	}
	
	
#region Button EventHandle
	public void OnButtonSelect() {
		// Passes the stored item, which is null for an empty row, to the callback set in
		// SetItemRecord.
		if( m_selectCallback != null ) {
			m_selectCallback( m_itemOwnLink );
		}
	}
#endregion
}
