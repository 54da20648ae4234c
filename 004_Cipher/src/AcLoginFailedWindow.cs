/*
 * Connection-error dialog. Open stores a help id and a callback, fills the labels from master text
 * and opens the window. The inquiry button opens mail with that help id and leaves the window
 * open. Retry only closes the window, and the callback runs once the close tween has finished.
 */
using UnityEngine;

public class AcLoginFailedWindow : AcWindowBase<AcLoginFailedWindow>
{
	[SerializeField, AcAssignCheck]
	UIButton m_buttonInquiry;
	[SerializeField, AcAssignCheck]
	UIButton m_buttonRetry;

	[SerializeField, AcAssignCheck]
	UILabel m_labelTitle;
	[SerializeField, AcAssignCheck]
	UILabel m_labelMessage;
	[SerializeField, AcAssignCheck]
	UILabel m_labelInquiry;
	[SerializeField, AcAssignCheck]
	UILabel m_labelRetry;

	string m_helpId;
	System.Action m_callback;

	public void Open(string aHelpId, System.Action aCallback)
	{
		m_helpId = aHelpId;
		m_callback = aCallback;

		m_labelTitle.text   = AcMasterDataText.GetText("TX_ERROR_CONNECTION_TITLE");
		m_labelMessage.text = AcMasterDataText.GetText("TX_ERROR_CONNECTION_TEXT");
		m_labelInquiry.text = AcMasterDataText.GetText("TX_ERROR_INQUIRY_BUTTON");
		m_labelRetry.text   = AcMasterDataText.GetText("TX_ERROR_UI_RETRY");

		base.WindowOpen();
	}

	void Start()
	{
		m_buttonInquiry.onClick.Add(new EventDelegate(OnClickInquiry));
		m_buttonRetry.onClick.Add  (new EventDelegate(OnClickRetry));
	}

	void OnClickInquiry()
	{
		AcGameUtility.OpenInquiryMail(m_helpId);
	}

	void OnClickRetry()
	{
		WindowClose();
	}

	/// <summary>
	/// The tween end is used for both directions: after showing it only sends OnWindowOpen, and
	/// after closing it sends OnWindowClose and then calls the stored callback if one was given.
	/// </summary>
	protected override void OnFinishedTween()
	{
		if (m_sequence == ESequence.Show)
		{
			SendEvent("OnWindowOpen");
		}
		else
		{
			SendEvent("OnWindowClose");

			if (m_callback != null)
			{
				m_callback();
			}
		}
	}
}
