/*
 * First-launch terms window. Open stores a callback and starts a coroutine that waits for the
 * local master text, fills the labels and only then opens the window. The terms and IPS buttons
 * open URLs read from master text and keep the window open. Only the agree button closes it, and
 * the callback runs after the close tween ends.
 */
using System.Collections;
using UnityEngine;

public class AcLoginFirstTermWindow : AcWindowBase<AcLoginFirstTermWindow>
{
    [SerializeField, AcAssignCheck]
    UIButton m_buttonYes;
    [SerializeField, AcAssignCheck]
    UIButton m_buttonOpenTerm;
    [SerializeField, AcAssignCheck]
    UIButton m_buttonOpenIPS;

	[SerializeField, AcAssignCheck]
	UILabel m_labelTitle;
	[SerializeField, AcAssignCheck]
	UILabel m_labelMessage;
	[SerializeField, AcAssignCheck]
	UILabel m_labelAgree;
	[SerializeField, AcAssignCheck]
	UILabel m_labelTerm;
	[SerializeField, AcAssignCheck]
	UILabel m_labelIPS;

    System.Action m_actionResult;

    public void Open(System.Action aCallback)
    {
        m_actionResult = aCallback;
        StartCoroutine(StateOpen());
    }

    /// <summary>
    /// Labels are filled only after the local text data is ready; the window does not open before
    /// that.
    /// </summary>
    IEnumerator StateOpen()
    {
        while (!Singleton<AcMasterTextManager>.Instance.IsReadyLocal())
        {
            yield return null;
        }

		m_labelTitle.text   = AcMasterDataText.GetText("TX_FIRSTTERM_TITLE");
		m_labelMessage.text = AcMasterDataText.GetText("TX_FIRSTTERM_MESSAGE");
		m_labelAgree.text   = AcMasterDataText.GetText("TX_FIRSTTERM_BTN_AGREE");
		m_labelTerm.text    = AcMasterDataText.GetText("TX_FIRSTTERM_BTN_TERM");
		m_labelIPS.text     = AcMasterDataText.GetText("TX_FIRSTTERM_BTN_IPS");

        base.WindowOpen();
    }

    void Start()
    {
        m_buttonYes.onClick.Add(new EventDelegate(OnClickYes));
        m_buttonOpenTerm.onClick.Add(new EventDelegate(OnClickTerm));
        m_buttonOpenIPS.onClick.Add(new EventDelegate(OnClickIPS));
    }

    /// <summary>
    /// Closing here is the only path that leads to m_actionResult being called.
    /// </summary>
    void OnClickYes()
    {
        WindowClose();
        AcUISoundController.PlayOK();
    }

    void OnClickTerm()
    {
        AcUISoundController.PlayClick();
		string url = AcMasterDataText.GetText("TX_URL_FIRST_TERM");
		AcHspManager.OpenUrl(url);
    }

    void OnClickIPS()
    {
        AcUISoundController.PlayClick();
        string url = AcMasterDataText.GetText("TX_URL_IPS");
        AcHspManager.OpenUrl(url);
    }

    /// <summary>
    /// After the show tween only OnWindowOpen is sent. After the hide tween OnWindowClose is sent
    /// and then the callback, if one was given.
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

            if (m_actionResult != null)
            {
                m_actionResult();
            }
        }
    }
}
