/*
 * Purchase dialog with a quantity picker. SetItemRecord fills the labels, icon and one icon per
 * skill slot, resets the count to 1 and the closing flag, shows the unit price and starts a
 * fade-in. The minus and plus buttons change the count and recompute the total as price times
 * count. The first yes or no click fades the panel out and then passes the choice to the callback.
 */
using UnityEngine;
using System;
using System.Collections;

public class AcTownShopBuyAskDialog : MonoBehaviour
{
	[SerializeField] UILabel m_labelName;
	[SerializeField] UILabel m_labelParam;
	[SerializeField] UILabel m_labelInfo;
	
	[SerializeField] UISprite m_spriteBg;
	[SerializeField] UISprite m_spriteIcon;
	[SerializeField] UISprite[] m_spriteSkill; // スキル
	
	[SerializeField] UILabel m_labelCount;	
	[SerializeField] UILabel m_labelCaution;
	[SerializeField] UILabel m_labelMoney;
	
	[SerializeField] UIButton m_buttonMinus;
	[SerializeField] UIButton m_buttonPlus;
	[SerializeField] UIButton m_buttonYes;
	[SerializeField] UIButton m_buttonNo;
	
	Action<bool> m_selectCallback;
	
	UIPanel m_panel;
	AcItemOwn m_itemOwn;
	AcMasterDataItemRecord m_itemRecord;
	uint[] m_skill;
	
	/// <summary>
	/// Quantity picked, kept at 1 or more by OnClickMinus and reset to 1 by SetItemRecord.
	/// </summary>
	int m_count = 1;
	bool m_closing;
	
	public AcItemOwn ItemOwn
	{
		get{ return m_itemOwn; }
	}
	
	public AcMasterDataItemRecord ItemRecord
	{
		get{ return m_itemRecord; }
	}

	public void SetPanelDepth( int aDepth )
	{
		UIPanel panel = gameObject.GetComponent<UIPanel>();

		panel.depth = aDepth;
	}

	public void SetItemOwn(AcItemOwn aItemOwn, Action<bool> aSelectCallback)
	{
		m_itemOwn = aItemOwn;
		SetItemRecord( m_itemOwn.ItemRecordLink, m_itemOwn.SkillIdList.ToArray(), aItemOwn.Level, aSelectCallback );
	}

	public void SetItemRecord(AcMasterDataItemRecord record, uint[] aSkill, int aLevel, Action<bool> aSelectCallback)
	{
		m_labelName.text = AcGameUtility.GetItemName(record, aLevel);
		m_labelInfo.text = AcGameUtility.ConvertItemInfoToString(record);
		m_labelParam.text = AcGameUtility.ConvertItemParamToString(record, aLevel);
		m_spriteIcon.spriteName = "ui_" + record.PrefabName;
		
		m_itemRecord = record;
		m_skill = aSkill;

		// Slot i shows skill i. Slots past the end of the skill array, or whose id has no record,
		// are hidden, and skill ids beyond the slot count are ignored.
		for(int i = 0; i < m_spriteSkill.Length; i++)
		{
			if(m_skill == null || i >= m_skill.Length)
			{
				m_spriteSkill[i].enabled = false;
			}
			else
			{
				AcMasterDataSkillRecord skillR = AcMasterDataSkill.GetRecord(m_skill[i]);

				if(skillR != null)
				{
					m_spriteSkill[i].enabled = true;
					m_spriteSkill[i].spriteName = skillR.IconName;
				}
				else
				{
					m_spriteSkill[i].enabled = false;
				}
			}
		}
		
		m_selectCallback = aSelectCallback;
		
		// Each SetItemRecord call starts a fresh choice at count 1 with the closing guard cleared.
		m_count = 1;
		m_closing = false;
		m_labelCount.text = m_count.ToString();
		m_labelCaution.gameObject.SetActive(false);

		// The money label starts at the single-unit price, which matches count 1.
		m_labelMoney.text = record.SellPrice.ToString();
		
		StartCoroutine(FadeIn());
	}
	
	//----------------------------------------------------------------
	
	void Awake()
	{
		m_panel = gameObject.GetComponent<UIPanel>();
		m_panel.alpha = 0.0f;
	}
	
	void Start()
	{
		EventDelegate e = new EventDelegate();
		e.target     = this;
		e.methodName = "OnClickYes";
		m_buttonYes.onClick.Add(e);

		EventDelegate e2 = new EventDelegate();
		e2.target     = this;
		e2.methodName = "OnClickNo";
		m_buttonNo.onClick.Add(e2);

		EventDelegate e3 = new EventDelegate();
		e3.target     = this;
		e3.methodName = "OnClickMinus";
		m_buttonMinus.onClick.Add(e3);

		EventDelegate e4 = new EventDelegate();
		e4.target     = this;
		e4.methodName = "OnClickPlus";
		m_buttonPlus.onClick.Add(e4);
	}

	//----------------------------------------------------------------

	void OnClickYes()
	{
		// Only the first yes or no click starts a fade-out and callback.
		if(m_closing) return;
		m_closing = true;
		AcUISoundController.PlayOK();
		StartCoroutine(FadeOut(true));

	}

	void OnClickNo()
	{
		if(m_closing) return;
		m_closing = true;
		AcUISoundController.PlayCancel();
		StartCoroutine(FadeOut(false));
	}

	void OnClickMinus()
	{
		// From count 2 the count drops to 1 and minus is disabled; from 1 it would reach 0, so it
		// is clamped back to 1.
		m_count--;
		if(m_count <= 1)
		{
			m_count = 1;

			m_buttonMinus.enabled = false;
		}

		m_labelCount.text = m_count.ToString();
		// The price is cast to int and multiplied in int, e.g. price 150 and count 3 show 450.
		m_labelMoney.text = ((int)m_itemRecord.SellPrice * m_count).ToString();
	}

	void OnClickPlus()
	{
		// There is no upper bound; once the count passes 1, the minus button is re-enabled.
		m_count++;
		if(m_count > 1)
		{
			m_buttonMinus.enabled = true;
		}
		
		m_labelCount.text = m_count.ToString();
		m_labelMoney.text = ((int)m_itemRecord.SellPrice * m_count).ToString();
	}

	//----------------------------------------------------------------
	
	IEnumerator FadeIn()
	{
		float alpha = m_panel.alpha;
		
		while(alpha < 1.0f)
		{
			yield return null;
			
			// Fades in at 2 alpha per second, clamped to 0..1.
			alpha += Time.deltaTime * 2.0f;
			m_panel.alpha = Mathf.Clamp01(alpha);
		}
	}

	IEnumerator FadeOut(bool aResult)
	{
		float alpha = m_panel.alpha;
		
		while(alpha > 0.0f)
		{
			yield return null;
			
			// Fades out at 4 alpha per second, and the result is reported only after alpha reaches
			// 0.
			alpha -= Time.deltaTime * 4.0f;
			m_panel.alpha = Mathf.Clamp01(alpha);
		}
		
		if(m_selectCallback != null)
		{
			m_selectCallback(aResult);
		}
	}
}
