/*
 * Yes/No or single-Yes dialog that shows a friend's profile card under its message. OpenYesNo and
 * OpenYesOnly choose which buttons are visible and set their captions. They then open the window
 * through the protected WindowOpen and finally pass the user info to the card built in Awake. A
 * button press records the result, starts closing and immediately calls the select callback. The
 * result callback runs later, when the closing tween finishes, with the same recorded value.
 */
using UnityEngine;
using System;

public class AcTownFriendInfoWindow : AcWindowBase<AcTownFriendInfoWindow>
{
    [SerializeField]
    private UIButton m_buttonYes;
    [SerializeField]
    private UIButton m_buttonNo;
    [SerializeField]
    private UIButton m_buttonYesOnly;
    [SerializeField]
    private UILabel m_labelMessage;
    [SerializeField]
    private UISprite m_spriteBg;
    [SerializeField]
    private TweenAlpha m_tweenBg;
    [SerializeField]
    private UILabel m_labelTitle;

    [SerializeField]
    private GameObject m_prefabFriendInfo;
    [SerializeField]
    private Transform m_transFriendInfoRoot;

    private Action<bool> m_actionResult;
    private Action<bool> m_actionSelect;
    private bool m_bResult;

    private AcFriendInfo m_friendInfo;

    public string Title
    {
        get
        {
            return m_labelTitle.text;
        }
        set
        {
            m_labelTitle.text = value;
        }
    }

    public string Message
    {
        get
        {
            return m_labelMessage.text;
        }
        set
        {
            m_labelMessage.text = value;
        }
    }

    public bool Result
    {
        get
        {
            return m_bResult;
        }
    }

    /// <summary>
    /// The profile is applied even when WindowOpen declined to reopen, so the card can show newer
    /// info than the texts.
    /// </summary>
    public void OpenYesNo(string aTextTitle, string aTextMessage, Protocol.UserSimpleInfo aInfo, Action<bool> aCallback, Action<bool> aCallbackSelect = null, bool aEnableFade = true)
    {
        m_buttonYes.gameObject.SetActive(true);
        m_buttonNo.gameObject.SetActive(true);
        m_buttonYesOnly.gameObject.SetActive(false);

        SetButtonText(m_buttonYes, AcGameUtility.ConvertText("TX_UI_YES"));
        SetButtonText(m_buttonNo, AcGameUtility.ConvertText("TX_UI_NO"));

        WindowOpen(aTextTitle, aTextMessage, aCallback, aCallbackSelect, aEnableFade);

        if (m_friendInfo != null) m_friendInfo.SetInfo(aInfo);
    }

    public void OpenYesOnly(string aTextTitle, string aTextMessage, Protocol.UserSimpleInfo aInfo, Action<bool> aCallback, Action<bool> aCallbackSelect = null, bool aEnableFade = true)
    {
        m_buttonYes.gameObject.SetActive(false);
        m_buttonNo.gameObject.SetActive(false);
        m_buttonYesOnly.gameObject.SetActive(true);

        SetButtonText(m_buttonYesOnly, AcGameUtility.ConvertText("TX_UI_YES"));

        WindowOpen(aTextTitle, aTextMessage, aCallback, aCallbackSelect, aEnableFade);

        if (m_friendInfo != null) m_friendInfo.SetInfo(aInfo);
    }

    /// <summary>
    /// Does nothing unless the window is fully shown, so a second press while closing is ignored.
    /// The background fades back only if its fade-in had started.
    /// </summary>
    public override void WindowClose()
    {
        if (m_sequence != ESequence.Show)
            return;
        if (m_tweenBg.tweenFactor > 0.0f)
            m_tweenBg.Play(false);

        base.WindowClose();
    }

    /// <summary>
    /// Sets the value that OnFinishedTween later hands to the result callback; no sound plays and
    /// the select callback is not called.
    /// </summary>
    public void WindowClose(bool aResult)
    {
        m_bResult = aResult;
        WindowClose();
    }

    /// <summary>
    /// Relabels only the two-button layout; the single button keeps its caption.
    /// </summary>
    public void SetButtonText(string aTextYes, string aTextNo)
    {
        SetButtonText(m_buttonYes, aTextYes);
        SetButtonText(m_buttonNo, aTextNo);
    }

    public void SetPanelDepth(int aDepth)
    {
        m_windowTweener.Panel.depth = aDepth;
    }

    /// <summary>
    /// Builds the profile card under its root. If the prefab has no AcFriendInfo, the instance is
    /// destroyed and the open methods skip the card.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        GameObject friendInfoObject = Instantiate(m_prefabFriendInfo) as GameObject;
        if (friendInfoObject != null)
        {
            Transform friendInfoTransform = friendInfoObject.transform;
            friendInfoTransform.parent = m_transFriendInfoRoot;
            friendInfoTransform.localPosition = Vector3.zero;
            friendInfoTransform.localRotation = Quaternion.identity;
            friendInfoTransform.localScale = Vector3.one;

            m_friendInfo = friendInfoObject.GetComponent<AcFriendInfo>();
            if (m_friendInfo == null)
            {
                Destroy(friendInfoObject);
            }
        }
    }

    void Start()
    {
        EventDelegate onClickYes = new EventDelegate();
        onClickYes.target = this;
        onClickYes.methodName = "OnClickYes";
        m_buttonYes.onClick.Add(onClickYes);

        EventDelegate onClickNo = new EventDelegate();
        onClickNo.target = this;
        onClickNo.methodName = "OnClickNo";
        m_buttonNo.onClick.Add(onClickNo);

        EventDelegate onClickYesOnly = new EventDelegate();
        onClickYesOnly.target = this;
        // The single button also calls OnClickYes, so it always reports true.
        onClickYesOnly.methodName = "OnClickYes";
        m_buttonYesOnly.onClick.Add(onClickYesOnly);
    }

    protected void WindowOpen(string aTextTitle, string aTextMessage, Action<bool> aCallback, Action<bool> aCallbackSelect, bool aEnableFade)
    {
        // Opening is ignored unless the sequence is in its default state, so a window that is
        // showing or closing keeps its current texts and callbacks.
        if (m_sequence != default(ESequence))
            return;

        m_labelTitle.text = aTextTitle;
        m_labelMessage.text = aTextMessage;
        m_actionResult = aCallback;
        m_actionSelect = aCallbackSelect;

        base.WindowOpen();

        // Rewinds the background tween on every open. With aEnableFade false, the background stays
        // at its from alpha.
        m_tweenBg.tweenFactor = 0.0f;
        m_tweenBg.alpha = m_tweenBg.from;
        if (aEnableFade)
            m_tweenBg.Play(true);
    }

    /// <summary>
    /// Writes to the first label found under the button, inactive ones included; a button with no
    /// labels is left unchanged.
    /// </summary>
    private void SetButtonText(UIButton aButton, string aText)
    {
        UILabel[] labels = aButton.gameObject.GetComponentsInChildren<UILabel>(true);
        if (!labels.IsNullOrEmptyArray())
            labels[0].text = aText;
    }

    /// <summary>
    /// WindowClose returns early unless the window is fully shown, yet the sound and select
    /// callback still run. A press during opening therefore reports the choice without closing the
    /// window.
    /// </summary>
    private void OnClickYes()
    {
        m_bResult = true;
        WindowClose();

        AcUISoundController.PlayOK();
        if (m_actionSelect != null)
            m_actionSelect(m_bResult);
    }

    private void OnClickNo()
    {
        m_bResult = false;
        WindowClose();

        AcUISoundController.PlayCancel();
        if (m_actionSelect != null)
            m_actionSelect(m_bResult);
    }

    /// <summary>
    /// Runs when the window tween ends. In the shown state it announces the open; otherwise it
    /// announces the close and then calls the result callback with the recorded result.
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
                m_actionResult(m_bResult);
        }
    }
}
