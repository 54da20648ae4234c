/*
 * Presents one quest row: name, number, an alternating background color and an icon. The icon
 * shows a clear mark for cleared quests, or a new mark for quests not yet confirmed in the save
 * data. Pressing the explanation button hides the new mark and opens the quest info window.
 */
using UnityEngine;


public class AcQuestListItem : MonoBehaviour {
	#region SerializeField
	[SerializeField]
	UILabel m_labelName;
	[SerializeField]
	UILabel m_labelNumber;
	[SerializeField]
	UISprite m_spriteNewIcon;
	[SerializeField]
	UIButton m_buttonExplanation;
	[SerializeField]
	UISprite m_spriteBg;
	[SerializeField]
	Color m_bgColorFirst;
	[SerializeField]
	Color m_bgColorSecond;
	#endregion//SerializeField


	MasterDataSequence.LcDataQuestRecord m_questRecord;
	AcMasterDataNpcRecord m_npcRecord;
	bool m_isClear;

	public MasterDataSequence.LcDataQuestRecord QuestRecord{ get{ return m_questRecord; }}
	public AcMasterDataNpcRecord NpcRecord{ get{ return m_npcRecord; }}

	public void SetInfo(MasterDataSequence.LcDataQuestRecord aRecord, bool aIsBgWhite)
	{
		m_questRecord = aRecord;

		m_npcRecord = Singleton<AcMasterDataNpc>.Instance.GetRecord(m_questRecord.Record.NpcId);

		m_labelName.text = AcMasterDataText.GetText(m_questRecord.Record.QuestNameKey);
		// The number label is a fixed text prefix followed by the record's Param value.
		m_labelNumber.text = AcMasterDataText.GetText("TX_QST_UI010")+aRecord.Record.Param.ToString();

		if(m_questRecord.IsClear)
		{
			m_spriteNewIcon.spriteName = "ui_clear00";
			m_spriteNewIcon.enabled = true;
		}
		else
		{
			// For an uncleared quest, the icon keeps its prefab sprite and is shown only while the
			// quest number is absent from the confirmed list in the save data.
			m_spriteNewIcon.enabled = !SingletonDontDestroyGameObject<AcSequenceManager>.Instance.SaveData.CheckConfirmedQuest((int)aRecord.Record.QuestNnmber);
		}

		Color color = aIsBgWhite ? m_bgColorFirst : m_bgColorSecond;

		m_spriteBg.color = color;
	}

	void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{
		// ボタンのタイトル設定
		UILabel label = m_buttonExplanation.gameObject.GetComponentInChildren<UILabel>();
		if(label != null)
		{
			label.text = AcMasterDataText.GetText("TX_QST_UI004");
		}
	}

	void OnPressExplanationButton()
	{
		AcUISoundController.PlayOK();
		// A cleared quest keeps its clear mark; any other quest loses its new mark as soon as the
		// button is pressed.
		m_spriteNewIcon.enabled = m_questRecord.IsClear;
		Singleton<AcQuestWindow>.Instance.OpenInfo(m_questRecord, true);
	}

	void OnClick()
	{
		Debug.Log("*** AcQuestListItem::OnClick()");
	}

}
