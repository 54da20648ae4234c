/*
 * Fills one item box row from the server's item box info and forwards a click on its button to the
 * callback given in SetInfo, passing the row itself.
 */
using UnityEngine;
using System;

/// <summary>
/// メッセージ (アイテムボックス) 一覧の一行. 押すと受け取る.
/// </summary>
public class AcTownMessageMenuItem : AcListItemBase
{
	[SerializeField] private UILabel	m_labelSender = null;
	[SerializeField] private UILabel	m_labelContents = null;
	[SerializeField] private UIButton	m_button = null;
	[SerializeField] private GameObject	m_goNew = null;

	private Protocol.ItemBoxInfo			m_info;
	private Action<AcTownMessageMenuItem>	m_dgClick;

	public Protocol.ItemBoxInfo	Info { get { return m_info; } }

	public void SetInfo(Protocol.ItemBoxInfo aInfo, Action<AcTownMessageMenuItem> aClickCallback)
	{
		m_info = aInfo;
		m_dgClick = aClickCallback;

		m_labelSender.text = aInfo.sender_name;
		m_labelContents.text = GetContentsText(aInfo);
		if (m_goNew != null)
		{
			m_goNew.SetActive(aInfo.is_new);
		}
		// Clearing first keeps a reused row from firing several handlers; the button is re-enabled
		// too, since a row may have been disabled before reuse.
		m_button.onClick.Clear();
		m_button.onClick.Add(new EventDelegate(OnClick));
		SetButtonState(true);
	}

	public void SetButtonState(bool aEnable)
	{
		m_button.isEnabled = aEnable;
	}

	// 中身 (ジェム・ゴールド・スタミナ・アイテム)
	string GetContentsText(Protocol.ItemBoxInfo aInfo)
	{
		// Only one content is shown, checked in the order gem, gold, stamina, item: with gem 0 and
		// gold 500 the text is the gold label plus 500. An unknown item, or none, gives an empty
		// string.
		if (aInfo.gem > 0) { return AcGameUtility.ConvertText("TX_UI_COMMON_GEM") + " " + aInfo.gem; }
		if (aInfo.gold > 0) { return AcGameUtility.ConvertText("TX_UI_COMMON_GOLD") + " " + aInfo.gold; }
		if (aInfo.stamina > 0) { return AcGameUtility.ConvertText("TX_UI_COMMON_STAMINA") + " " + aInfo.stamina; }
		if (aInfo.item_info != null)
		{
			AcMasterDataItemRecord record = AcMasterDataItem.GetRecord((uint)aInfo.item_info.item_id);
			if (record != null)
			{
				return AcGameUtility.GetItemName(record, aInfo.item_info.item_level);
			}
		}
		return string.Empty;
	}

	void OnClick()
	{
		if (m_dgClick != null)
		{
			m_dgClick(this);
		}
	}
}
