/*
 * Shows the reward for one quest. SetQuestId looks up the quest record, then its reward record,
 * and fills the title, icon and count according to the reward type. WindowOpen stores a callback
 * and plays the reward sound. When the base window's tween finishes in any sequence other than
 * Show, the stored callback runs.
 */
using UnityEngine;
/// 報酬獲得
public class AcQuestResultDialog : AcWindowBase<AcQuestResultDialog> {
	[SerializeField]
	private UISprite m_spriteIconMoney;

	[SerializeField]
	private UISprite m_spriteIconItem;

	[SerializeField]
	private UILabel m_labelTitle;

	[SerializeField]
	private UILabel m_labelReword;

	[SerializeField]
	private UILabel m_labelCount;

	private System.Action m_closeCallback;

	public UIPanel Panel
	{
		get{ return m_windowTweener.Panel;}
	}

	// Use this for initialization
	protected override void Awake()
	{
		// Labels are cleared and icons hidden before base.Awake, so the prefab's placeholder
		// content is not shown before SetInfo fills it.
		m_labelTitle.text = string.Empty;
		m_labelCount.text = string.Empty;
		m_spriteIconMoney.enabled = false;
		m_spriteIconItem.enabled = false;
		base.Awake();
	}
	// Use this for initialization
	void Start()
	{
	}

	public void SetQuestId(int aQuestId)
	{
		AcMasterDataQuestRecord questRecord = AcMasterDataQuest.Instance.GetRecordByQuestNumber((uint)aQuestId);
		if (questRecord == null)
		{
			return;
		}
		SetInfo(questRecord);
	}

	private void SetInfo(AcMasterDataQuestRecord aQuestRecord)
	{
		m_labelTitle.text = string.Empty;
		m_labelCount.text = string.Empty;
		m_spriteIconMoney.enabled = false;
		m_spriteIconItem.enabled = false;

		if (aQuestRecord != null)
		{
			m_labelTitle.text = AcMasterDataText.GetText(aQuestRecord.QuestNameKey);
		}

		AcMasterDataRewardRecord rewardItem = AcMasterDataReward.Instance.GetRecord(aQuestRecord.RewardId);
		if (rewardItem == null)
		{
			return;
		}

		// Only one icon is enabled per reward. Gem, gold and stamina use the money sprite with
		// "x{count}" (for example "x50"); items use the item sprite with the name and count on two
		// lines. Any other type leaves both icons hidden and the count empty.
		switch ((MasterDataSequence.ERewardType)rewardItem.TypeId)
		{
			case MasterDataSequence.ERewardType.Gem:
				m_spriteIconMoney.enabled = true;
				m_spriteIconMoney.spriteName = "ui_gem00";
				m_labelCount.text = string.Format("x{0}", rewardItem.GemCount);
				break;

			case MasterDataSequence.ERewardType.Gold:
				m_spriteIconMoney.enabled = true;
				m_spriteIconMoney.spriteName = "ui_gold00";
				m_labelCount.text = string.Format("x{0}", rewardItem.GoldCount);
				break;

			case MasterDataSequence.ERewardType.Stamina:
				m_spriteIconMoney.enabled = true;
				m_spriteIconMoney.spriteName = "ui_energy00";
				m_labelCount.text = string.Format("x{0}", rewardItem.StaminaCount);
				break;


			case MasterDataSequence.ERewardType.Item:
				// If the item record is missing, the item case shows only the title.
				AcMasterDataItemRecord itemRecord = AcMasterDataItem.GetRecord(rewardItem.ItemId);
				if (itemRecord != null)
				{
					m_spriteIconItem.enabled = true;
					m_spriteIconItem.spriteName = AcMasterDataFileId.GetFileName(itemRecord.IconNameId);
					m_labelCount.text = string.Format("{0}\nx{1}", itemRecord.ItemName, rewardItem.ItemCount);
				}
				break;
		}
	}

	public void WindowOpen(System.Action aCallback = null)
	{
		m_closeCallback = aCallback;
		AcUISoundController.PlayQuestReward();
		base.WindowOpen();
	}

	public override void WindowClose()
	{
		AcUISoundController.PlayOK();
		base.WindowClose();
	}

	/// <summary>
	/// Runs when an open or close tween finishes; the stored callback fires only when the finished
	/// sequence is not Show.
	/// </summary>
	protected override void OnFinishedTween()
	{
		if(m_sequence == ESequence.Show)
		{
		}
		else
		{
			if(m_closeCallback != null)
			{
				m_closeCallback();
			}
		}
	}

	public void OnClickCloseButton()
	{
		WindowClose();
	}
}
