/*
 * Shows a message window with a title and a confirm button, plus a share button that shares a
 * localized text containing the user's friend code. On Start it asks the server for that code; the
 * network callback stores the response in fields that a coroutine polls every frame, and a failed
 * request is retried after 10 seconds. Opening and closing only act in the Hide and Show sequence
 * states. The caller's callback runs once the closing tween has finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcMapFriendMaxWindow : AcWindowBase<AcMapFriendMaxWindow>
{
	#region SerializeField
	[SerializeField]
	private UIButton		m_buttonYes			=null;
	[SerializeField]
	private UIButton		m_buttonShare		=null;
	[SerializeField]
	private UILabel			m_labelMessage		=null;
	[SerializeField]
	private UISprite		m_spriteBg			=null;
	[SerializeField]
	private TweenAlpha		m_tweenBg			=null;
	[SerializeField]
	private UILabel			m_labelTitle		=null;
	#endregion
	#region Member
    System.Action						m_actionResult;
    string                              m_friendCode            = null;
    bool                                m_isShareOpen           = false;
    private AcReceiveHeader             m_getUserFriendCodeHeader                   = null;
    private Protocol.S2C_GetUserFriendCode m_getUserFriendCodeData                  = null;
	#endregion



	public	void	WindowOpen (string aTextTitle, string aTextMessage, System.Action aCallback)
	{
		// Opening while the window is already shown is ignored, so title, message and callback
		// stay unchanged.
		if (m_sequence == ESequence.Hide)
		{
			m_labelTitle.text = aTextTitle;
			m_labelMessage.text = aTextMessage;
			m_actionResult = aCallback;
			base.WindowOpen();
            // Resets the background fade so every open starts from its from alpha.
            m_tweenBg.tweenFactor = 0f;
            m_tweenBg.alpha = m_tweenBg.from;
			m_tweenBg.Play(true);
		}
	}
	
	public override void WindowClose()
	{
		if (m_sequence == ESequence.Show)
		{
            // Stopping by name works because StateOpenShare is started by name; clearing the flag
            // lets a later open share again.
            StopCoroutine("StateOpenShare");
            m_isShareOpen = false;

            // Reverses the fade only if it has moved from its start.
            if (m_tweenBg.tweenFactor > 0f)
            {
                m_tweenBg.Play(false);
            }

			base.WindowClose();
		}
	}

	#region MonoBehaviour
    void Start()
    {
        EventDelegate eventDelegate = new EventDelegate();
        eventDelegate.target = this;
        eventDelegate.methodName = "OnClickYes";
        m_buttonYes.onClick.Add(eventDelegate);

        EventDelegate eventDelegate2 = new EventDelegate();
        eventDelegate2.target = this;
        eventDelegate2.methodName = "OnClickShare";
        m_buttonShare.onClick.Add(eventDelegate2);

        AcNetworkManager.RegistNetworkCallbackGetUserFriendCode(OnGetUserFriendCodeCallback);
        StartCoroutine(StateGetFriendCode());
    }

    IEnumerator StateGetFriendCode()
    {
        m_getUserFriendCodeHeader = null;
        AcNetworkManager.RequestNetworkGetUserFriendCode(AcMapDataProxy.UserId, null);

        // The callback fills this field, so the loop ends once any response arrives.
        while (m_getUserFriendCodeHeader == null)
        {
            yield return null;
        }

        if (m_getUserFriendCodeHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
        {
            m_friendCode = m_getUserFriendCodeData.friend_code;
        }
        else
        {
            // The new coroutine clears the header and sends a fresh request; the callback stays
            // registered in between.
            yield return new WaitForSeconds(10f);
            StartCoroutine(StateGetFriendCode());
            yield break;
        }

        // The callback is removed only after success.
        m_getUserFriendCodeHeader = null;
        m_getUserFriendCodeData = null;
        AcNetworkManager.UnregistNetworkCallbackGetUserFriendCode(OnGetUserFriendCodeCallback);
    }

	void	OnDestroy ()
	{
        AcNetworkManager.UnregistNetworkCallbackGetUserFriendCode(OnGetUserFriendCodeCallback);
	}
    #endregion

    #region Function
    void    OnClickYes()
    {
        this.WindowClose();
        AcUISoundController.PlayOK();
    }

    void OnClickShare()
    {
        if (m_isShareOpen)
        {
            return;
        }

        AcUISoundController.PlayOK();

        StartCoroutine("StateOpenShare");
    }

    IEnumerator StateOpenShare()
    {
        m_isShareOpen = true;

        // If the code never arrives, this waits until WindowClose stops the coroutine.
        while (string.IsNullOrEmpty(m_friendCode))
        {
            yield return null;
        }

        SocialConnector.Share(AcGameUtility.ConvertText("TX_MP_MN_432100", "code", m_friendCode));
        m_isShareOpen = false;
    }
    #endregion

	#region Event
	protected override void	OnFinishedTween ()
	{
		if (m_sequence == ESequence.Show)
		{
			SendEvent("OnWindowOpen");
		}
		else
		{
			// Any state other than Show here means the close tween has ended.
			SendEvent("OnWindowClose");
			
			if (m_actionResult != null)
			{
				m_actionResult();
			}
		}
	}

    ENetworkReceiveCallbackResult OnGetUserFriendCodeCallback(AcReceiveHeader aHeader, Protocol.S2C_GetUserFriendCode aData)
    {
        // The header is stored last; a non-null header tells StateGetFriendCode the data is ready.
        m_getUserFriendCodeHeader = aHeader;
        m_getUserFriendCodeData = aData;

        return ENetworkReceiveCallbackResult.SUCCESS;
    }
	#endregion
}
