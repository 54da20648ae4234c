/*
 * Window shown when login is refused for a banned account. Open sets the title, message and button
 * text and stores the help id, and the inquiry button sends that id to the inquiry mail helper.
 * When the open or close tween ends, the window raises OnWindowOpen or OnWindowClose.
 */
using UnityEngine;

/// <summary>
/// ログインバン(アカウントBAN)ウィンドウ.
/// </summary>
public class AcLoginProhibitUserWindow : AcWindowBase<AcLoginProhibitUserWindow>
{
    [SerializeField]
    private UIButton m_buttonInquiry = null;

    [SerializeField]
    private UILabel m_labelTitle;

    [SerializeField]
    private UILabel m_labelMessage;

    [SerializeField]
    private UILabel m_labelButton;

    private string m_helpId;

    /// <summary>
    /// ウィンドウ開く.
    /// </summary>
    public void Open(string aTitle, string aText, string aHelpId)
    {
        // Stored for OnClickInquiry, so Open must run before the button is pressed.
        m_helpId = aHelpId;
        m_labelTitle.text = aTitle;
        m_labelMessage.text = aText;

        m_labelButton.text = AcGameUtility.ConvertText("TX_UI_PROHIBIT_INQUIRY_BUTTON");

        base.WindowOpen();
    }

    private void Start()
    {
        m_buttonInquiry.onClick.Add(new EventDelegate(OnClickInquiry));
    }

    private void OnClickInquiry()
    {
        AcGameUtility.OpenInquiryMail(m_helpId);
    }

    /// <summary>
    /// Reports an open event after the show tween and a close event after any other sequence.
    /// </summary>
    protected override void OnFinishedTween()
    {
        if( m_sequence == ESequence.Show )
        {
            SendEvent("OnWindowOpen");
        }
        else
        {
            SendEvent("OnWindowClose");
        }
    }
}
