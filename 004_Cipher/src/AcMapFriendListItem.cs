/*
 * Shows one friend in a list: name, avatar icon, weapon and its skill, all taken from a server
 * user record. The item hands itself to a click callback set along with the data.
 */
using System;
using UnityEngine;

/// <summary>
/// フレンド一覧リストアイテム
/// </summary>
public class AcMapFriendListItem : AcListItemBase
{
	#region public member variables
	public Protocol.UserSimpleInfo UserInfo{ get { return m_userInfo; } }
	public uint Skill{ get{ return m_skill; } }
	#endregion



	#region SerializableField
	[SerializeField]
	UIButton		m_buttonExec;

	[SerializeField]
	UILabel			m_labelName;

	[SerializeField]
	AcStageInfoSkillInfo	m_skillInfo;
	[SerializeField]
	UISprite		m_spriteWeapon;
	[SerializeField]
	UILabel			m_labelWeapon;

	[SerializeField]
	AcUserAvatarIcon		m_uiUserIcon;

	#endregion



	#region private member variables
	Protocol.UserSimpleInfo m_userInfo;
	uint m_skill;

	System.Action<AcMapFriendListItem>	m_cbClick;
	#endregion



	#region public functions
	public bool SetInfo( Protocol.UserSimpleInfo aInfo, System.Action<AcMapFriendListItem> aCallback )
	{
		m_userInfo = aInfo;

		m_cbClick = aCallback;

		m_labelName.text = aInfo.name;

		// Without job data the icon falls back to job 0 and the male gender.
		if( aInfo.job_info != null )
		{
			m_uiUserIcon.SetInfo( (uint)aInfo.job_info.job_id, aInfo.job_info.gender_type, aInfo.job_info.color_no, aInfo.facebook_id );
		}
		else
		{
			m_uiUserIcon.SetInfo( 0u, Protocol.GenderType.GENDER_TYPE_MALE, 0, aInfo.facebook_id );
		}

		// rec stays null when there is no weapon or its item id has no master record; in that case
		// the skill is 0 and the weapon sprite and label are hidden.
		AcMasterDataItemRecord rec = null;
		if (aInfo.weapon_info != null)
		{
			AcMasterDataItemRecord item_rec = AcMasterDataItem.GetRecord((uint)aInfo.weapon_info.item_id);
			if (item_rec != null)
			{
				rec = item_rec;
			}
		}

		if (rec != null)
		{
			m_skill = rec.SkillId;
		}
		else
		{
			m_skill = 0;
		}
		m_skillInfo.SetInfo(m_skill, rec != null ? rec.Type : 0);

		if (rec != null)
		{
			m_spriteWeapon.enabled = true;
			m_spriteWeapon.spriteName = "ui_" + rec.PrefabName;
			m_labelWeapon.enabled = true;
			m_labelWeapon.text = AcGameUtility.ConvertText(rec.NameKey);
		}
		else
		{
			m_spriteWeapon.enabled = false;
			m_labelWeapon.enabled = false;
		}

		// Tells the caller whether this friend brings a skill.
		return (m_skill != 0);
	}

	public void SetSelected()
	{
	}

	public void SetNotSelected()
	{
	}
	#endregion



	#region Interface
	public void OnExecButtonClick()
	{
		if( m_cbClick != null )
		{
			// Passes the item itself so the listener can read UserInfo and Skill; the click sound
			// plays even without a listener.
			m_cbClick( this );
		}

		AcUISoundController.PlayClick();
	}
	#endregion
}
