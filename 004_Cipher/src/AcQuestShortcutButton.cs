/*
 * A button for one quest. SetRecord picks a background sprite by quest type and an NPC sprite from
 * the record's NPC prefab name. Pressing the button asks the quest panel singleton, if it exists,
 * to open that quest's info.
 */
using UnityEngine;

public class AcQuestShortcutButton : MonoBehaviour
{
	[SerializeField]
	private UIButton m_buttonQuest;

	[SerializeField]
	private UISprite m_spriteNpc;

	private MasterDataSequence.LcDataQuestRecord m_questRecord;

	private UISprite m_spriteButtonBg;

	public void SetRecord(MasterDataSequence.LcDataQuestRecord aRecord)
	{
		m_questRecord = aRecord;
		// Relies on Awake having cached the background sprite, so it must not be called before
		// Awake.
		m_spriteButtonBg.spriteName = GetIconSpriteName(m_questRecord.Type);

		AcMasterDataNpcRecord npcRecord = AcMasterDataNpc.Instance.GetRecord(m_questRecord.Record.NpcId);
		if(npcRecord == null)
		{
			return;
		}
		// The sprite name is "ui_" plus the NPC prefab name; a missing NPC record leaves the NPC
		// sprite unchanged.
		m_spriteNpc.spriteName = "ui_" + npcRecord.PrefabName;
	}

	public void OnPressButton()
	{
		AcUISoundController.PlayOK();
		if(AcQuestPanel.IsValid)
		{
			AcQuestPanel.Instance.OpenInfo(m_questRecord);
		}
	}

	// Use this for initialization
	void Awake()
	{
		m_spriteButtonBg = m_buttonQuest.gameObject.GetComponentInChildren<UISprite>();
	}
	
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}

	private static string GetIconSpriteName(MasterDataSequence.EQuestType aType)
	{
		switch (aType)
		{
			case MasterDataSequence.EQuestType.QST_TYPE_KILL:
				return "ui_button06_03";

			case MasterDataSequence.EQuestType.QST_TYPE_GATHER:
				return "ui_button06_01";

			// Unknown types fall back to the same sprite as ETC.
			case MasterDataSequence.EQuestType.QST_TYPE_ETC:
			default:
				return "ui_button06_02";
		}
	}
}
