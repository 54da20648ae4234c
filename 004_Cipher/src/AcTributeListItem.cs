/*
 * One selectable row for an owned item. SetItemInfo fills the name, stats, icon and up to
 * m_spriteSkill.Length skill icons from the item, and stores a callback. The check box stores its
 * state in IsActive before calling that callback, so the owner can read it.
 */
using System;
using UnityEngine;

public class AcTributeListItem : MonoBehaviour
{
	[SerializeField]
	private UILabel m_labelName;

	[SerializeField]
	private UILabel m_labelParam;

	[SerializeField]
	private UISprite m_spriteBg;

	[SerializeField]
	private UISprite m_spriteIcon;

	[SerializeField]
	private UIToggle m_checkBox;

	[SerializeField]
	private UISprite[] m_spriteSkill;

	private AcItemOwn m_itemOwn;

	private System.Action m_callback;

	private AcMasterDataItemRecord m_itemRecord;

	private uint[] skill;

	private bool m_isActive;

	public AcItemOwn ItemOwn => m_itemOwn;

	public bool IsActive => m_isActive;

	public void SetItemInfo(AcItemOwn aItemOwn, System.Action aCallback)
	{
		AcMasterDataItemRecord itemRecordLink = aItemOwn.ItemRecordLink;
		uint[] array = aItemOwn.SkillIdList.ToArray();
		int level = aItemOwn.Level;
		m_labelName.text = AcGameUtility.GetItemName(itemRecordLink, level);
		m_labelParam.text = AcGameUtility.ConvertItemParamToString(itemRecordLink, level);
		m_spriteIcon.spriteName = "ui_" + itemRecordLink.PrefabName;
		// Slot i shows the icon of the i-th skill. Slots past the skill count, or whose skill id
		// has no record, are hidden. With three slots and two skills, the third slot is hidden.
		for (int i = 0; i < m_spriteSkill.Length; i++)
		{
			if (array == null || i >= array.Length)
			{
				m_spriteSkill[i].enabled = false;
				continue;
			}
			AcMasterDataSkillRecord record = AcMasterDataSkill.GetRecord(array[i]);
			if (record != null)
			{
				m_spriteSkill[i].enabled = true;
				m_spriteSkill[i].spriteName = record.IconName;
			}
			else
			{
				m_spriteSkill[i].enabled = false;
			}
		}
		m_itemOwn = aItemOwn;
		m_callback = aCallback;
	}

	public void OnCheckboxActivate()
	{
		m_isActive = m_checkBox.value;
		// The callback takes no arguments; listeners read IsActive and ItemOwn instead.
		m_callback?.Invoke();
	}

	private void Awake()
	{
		// Each row starts unchecked.
		m_checkBox.value = false;
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
