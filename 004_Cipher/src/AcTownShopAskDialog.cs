/*
 * Awake hides the panel by setting its alpha to 0. SetItemOwn or SetItemRecord fills the labels
 * and icon, shows the first skill's icon, and shows the gold before and after the purchase. It
 * then clears the click guard and fades the panel in. Start binds the yes and no buttons by method
 * name. Only the first click after each SetItemRecord plays a sound and starts a fade-out. The
 * callback receives the choice once alpha reaches 0.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Buy confirmation dialog: shows the item, its first skill and the gold before and after the
/// purchase, then fades out and reports yes or no.
/// </summary>
public class AcTownShopAskDialog : MonoBehaviour
{
	[SerializeField] UILabel m_labelName;
	[SerializeField] UILabel m_labelParam;
	[SerializeField] UILabel m_labelInfo;
	
	[SerializeField] UISprite m_spriteBg;
	[SerializeField] UISprite m_spriteIcon;
	[SerializeField] UISprite m_spriteSkillBg;
	[SerializeField] UISprite[] m_spriteSkill; // スキル
	
	[SerializeField] UIButton m_buttonYes;
	[SerializeField] UIButton m_buttonNo;
	
	[SerializeField] UILabel m_labelCurrentMoney;
	[SerializeField] UILabel m_labelAmountMoney;
	
	Action<bool> m_selectCallback;
	
	UIPanel m_panel;
	AcItemOwn m_itemOwn;
	AcMasterDataItemRecord m_itemRecord;
	uint[] m_skill;
	
	/// <summary>
	/// Click guard that lets only one yes or no click through per SetItemRecord call.
	/// </summary>
	bool m_isClicked = false;
	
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
		// Forwards the owned item's record, skill ids and level.
		SetItemRecord( m_itemOwn.ItemRecordLink, m_itemOwn.SkillIdList.ToArray(), aItemOwn.Level, aSelectCallback );
	}

	public void SetItemRecord(AcMasterDataItemRecord record, uint[] aSkill, int aLevel, Action<bool> aSelectCallback)
	{
		m_labelName.text = AcGameUtility.GetItemName(record, aLevel);
		m_labelInfo.text = AcGameUtility.ConvertItemInfoToString(record);
		m_labelParam.text = AcGameUtility.ConvertItemParamToString(record, aLevel);
		// The icon name is the record's prefab name with a "ui_" prefix, e.g. PrefabName "sword01"
		// gives "ui_sword01".
		m_spriteIcon.spriteName = "ui_" + record.PrefabName;

		m_itemRecord = record;
		m_skill = aSkill;
		
		// Only slot 0 of m_spriteSkill is touched; any other slots keep their prefab state.
		if(m_skill == null || m_skill.Length == 0)
		{
			m_spriteSkill[0].enabled = false;
			m_spriteSkillBg.enabled  = false;
		}
		else
		{
			// The skill array is non-empty here, so index 0 can be read.
			AcMasterDataSkillRecord skillR = AcMasterDataSkill.GetRecord(m_skill[0]);
			
			// An id with no skill record hides the icon and its background instead of showing a
			// blank.
			if(skillR != null)
			{
				m_spriteSkill[0].enabled = true;
				m_spriteSkill[0].spriteName = skillR.IconName;
				m_spriteSkillBg.enabled = true;
			}
			else
			{
				m_spriteSkill[0].enabled = false;
				m_spriteSkillBg.enabled  = false;
			}
		}
		
		m_selectCallback = aSelectCallback;
		
		m_labelCurrentMoney.text = AcMapDataProxy.UserTotalGold.ToString();
		// Remaining gold is total minus price, e.g. 1000 gold and a price of 300 show 700; a
		// negative result is shown as is.
		m_labelAmountMoney.text = (AcMapDataProxy.UserTotalGold - record.SellPrice).ToString();
		
		// Resetting the guard lets a reused dialog accept a click again.
		m_isClicked = false;
		
		StartCoroutine(FadeIn());
	}
	
	//----------------------------------------------------------------
	
	void Awake()
	{
		m_panel = gameObject.GetComponent<UIPanel>();
		// Starts fully transparent until SetItemRecord starts FadeIn.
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
	}
	
	void Update()
	{
		
	}
	
	//----------------------------------------------------------------
	
	void OnClickYes()
	{
		if(m_isClicked) return;
		
		m_isClicked = true;

		AcUISoundController.PlayOK();
		StartCoroutine(FadeOut(true));

	}

	void OnClickNo()
	{
		if(m_isClicked) return;
		
		m_isClicked = true;

		AcUISoundController.PlayCancel();
		StartCoroutine(FadeOut(false));
	}

	//----------------------------------------------------------------

	IEnumerator FadeIn()
	{
		float alpha = m_panel.alpha;
		
		// Alpha rises 2 per second, so a fade from 0 takes about half a second; the value is
		// clamped to 0..1 before it is applied.
		while(alpha < 1.0f)
		{
			yield return null;
			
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
			
			// Fades out at 4 per second, about a quarter second from full, before the callback
			// receives the result.
			alpha -= Time.deltaTime * 4.0f;
			m_panel.alpha = Mathf.Clamp01(alpha);
		}
		
		if(m_selectCallback != null)
		{
			m_selectCallback(aResult);
		}
	}
}
