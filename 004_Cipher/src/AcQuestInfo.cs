/*
 * Shows the detail card of one quest: title, NPC name and portrait, message, mission explanation,
 * reward text and clear marks. SetRecord fills all of this from master data. For a quest not yet
 * cleared, it also records the quest number as confirmed in the save data, which AcQuestListItem
 * reads to decide whether to show its new icon. FadeIn then ramps the panel alpha from 0 to 1, and
 * Awake must have run first so the panel reference exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class AcQuestInfo : MonoBehaviour {
	#region SerializeField
	[SerializeField]
	UILabel m_labelTitle;
	[SerializeField]
	UILabel m_labelMessage;

	[SerializeField]
	UILabel m_labelNpcName;

	[SerializeField]
	UILabel m_labelMissionHeader;
	[SerializeField]
	UILabel m_labelMissionTitle;

	[SerializeField]
	UILabel m_labelNumberName;
	[SerializeField]
	UILabel m_labelCount;
	[SerializeField]
	UILabel m_labelTimeLimit;

	[SerializeField]
	UISprite m_spriteNewIcon;
	[SerializeField]
	UISprite m_spriteNpc;
	[SerializeField]
	UISprite m_spriteItemIcon;
	[SerializeField]
	UISprite m_spriteMonsterIcon;
	[SerializeField]
	UISprite m_spriteTimeLimit;
	[SerializeField]
	UISlider m_sliderProgressBar;
    [SerializeField]
    UISprite m_spClearIconTitle;
    [SerializeField]
    UISprite m_spClearIconBonus;

    [SerializeField]
    UILabel m_lbBonus;
	#endregion//SerializeField
	
	MasterDataSequence.LcDataQuestRecord m_questRecord;
	UIPanel m_panel;

	public void SetPanelDepth(int aDepth)
	{
		if(m_panel != null)
		{
			m_panel.depth = aDepth;
		}
	}

	public void SetRecord(MasterDataSequence.LcDataQuestRecord aRecord)
	{
		m_questRecord = aRecord;

		AcMasterDataNpcRecord npc = Singleton<AcMasterDataNpc>.Instance.GetRecord(m_questRecord.Record.NpcId);
		// An unknown NPC id leaves every label as it was from any earlier record.
		if(npc == null)
		{
			return;
		}

		m_labelTitle.text = AcMasterDataText.GetText(m_questRecord.Record.QuestNameKey);
		m_labelNpcName.text = GetNpcName(npc.NameKey);
		// A per-quest NPC name, when given, overrides the name from the NPC record. GetNpcName
		// turns both an empty key and the #noname text into an empty label.
		if (!System.String.IsNullOrEmpty(aRecord.Record.NpcName))
			m_labelNpcName.text = GetNpcName(aRecord.Record.NpcName);

        var msgKey = AcMasterDataText.GetText (m_questRecord.Record.MessageKey);
        // Master text stores line breaks as the two characters backslash and n, so they are turned
        // into real newlines here; #hero is replaced by the player's name.
        msgKey = msgKey.Replace("\\n", "\n");
        msgKey = msgKey.Replace("#hero", SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Name);
        m_labelMessage.text = msgKey;

		m_spriteNewIcon.enabled = false;

		m_spriteNpc.spriteName = "ui_"+npc.PrefabName;

		// The mission, count and time-limit widgets are cleared and hidden before the header and
		// explanation are filled, so nothing from a previous record stays visible.
		m_labelMissionHeader.text = string.Empty;
		m_labelMissionTitle.text = string.Empty;
		m_labelNumberName.text = string.Empty;
		m_labelCount.text = string.Empty;
		m_labelTimeLimit.text = string.Empty;
		m_spriteTimeLimit.enabled = false;
		m_spriteItemIcon.enabled = false;
		m_sliderProgressBar.gameObject.SetActive(false);
		m_spriteMonsterIcon.enabled = false;
		m_spriteItemIcon.enabled = false;

		m_labelMissionHeader.text = AcMasterDataText.GetText("TX_QST_UI005");
        var expKey = AcMasterDataText.GetText(m_questRecord.Record.ExplanationKey);
        m_labelMissionTitle.text = expKey.Replace("\\n", "\n");
        
        m_lbBonus.text = AcGameUtility.GetQuestRewardText( Singleton<AcMasterDataReward>.Instance.GetRecord (aRecord.Record.RewardId));

        // クリアアイコンOn/Off
        m_spClearIconTitle.enabled = m_questRecord.IsClear;
        m_spClearIconBonus.enabled = m_questRecord.IsClear;


        if (m_questRecord.IsClear) return;           //クリアしてたら以降処理しない

		// Marking the quest as confirmed here is what hides its new icon the next time a list item
		// checks CheckConfirmedQuest in SetInfo.
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.SaveData.AddConfirmedQuest((int)m_questRecord.Record.QuestNnmber);
	}

	public void FadeIn()
	{
		m_panel.alpha = 0.0f;
		StartCoroutine(FadeInProc());
	}

	void Awake()
	{
		m_panel = gameObject.GetComponent<UIPanel>();
	}

	// Use this for initialization
	void Start()
	{
	}

	IEnumerator FadeInProc()
	{
		float alpha = 0.0f;
		// Alpha rises by three per second of frame time, so the fade lasts about a third of a
		// second. At 60 fps each frame adds about 0.05, and the fade finishes in 20 frames.
		while(alpha < 1.0f)
		{
			yield return 0;
			alpha = Mathf.Clamp(alpha + (Time.deltaTime * 3.0f), 0.0f, 1.0f);
			m_panel.alpha = alpha;
		}
	}

	List<AcItemOwn> GetItemsFromBag(uint aItemId)
	{
		List<AcItemOwn> itemList = new List<AcItemOwn>();
		foreach(AcItemOwn item in SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList)
		{
		    if(item.ItemId != aItemId)
		    {
		        continue;
		    }

			itemList.Add(item);

		}
		return itemList;
	}

	List<AcItemOwn> GetItemsFromWarehouse(uint aItemId)
	{
		List<AcItemOwn> itemList = new List<AcItemOwn>();
		foreach(AcItemOwn item in SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList)
		{
		    if(item.ItemId != aItemId)
		    {
		        continue;
		    }
		    itemList.Add(item);
		}

		return itemList;
	}

	string GetNpcName(string aKey)
	{
		if(string.IsNullOrEmpty(aKey))
		{
			return string.Empty;
		}

		string name = AcMasterDataText.GetText(aKey);
		if(string.IsNullOrEmpty(name) || name == "#noname")
		{
			return string.Empty;
		}

		return name;
	}

}
