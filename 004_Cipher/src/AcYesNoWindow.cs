/*
 * Modal message window on AcWindowBase with three layouts: yes and no buttons, a single yes
 * button, or no buttons. Each Open variant sets button visibility and labels, then the shared
 * WindowOpen fills in the title and message, stores the two callbacks and may start a background
 * fade. A button press records the result, starts closing, plays a sound unless the window was
 * opened silently, and calls the select callback at once. The result callback runs later, after
 * the close tween has finished.
 */
using System;
using UnityEngine;

/// <summary>
/// ダイアログウィンドウベース (WINDOW型)
/// </summary>
public class AcYesNoWindow : AcWindowBase<AcYesNoWindow>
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
    private GameObject m_goWindowRoot;

    /// <summary>
    /// Called with the choice after the close tween ends.
    /// </summary>
    private Action<bool> m_actionResult;
    /// <summary>
    /// Called with the choice as soon as a button is pressed, while the window is still closing.
    /// </summary>
    private Action<bool> m_actionSelect;
    /// <summary>
    /// Not reset on open, so Result returns the last choice made (false before any press).
    /// </summary>
    private bool m_bResult;
    /// <summary> SE再生有無フラグ </summary>
    private bool m_isPlaySe = true;

    public string Title
    {
        get { return m_labelTitle.text; }
        set { m_labelTitle.text = value; }
    }

    public string Message
    {
        get { return m_labelMessage.text; }
        set { m_labelMessage.text = value; }
    }

    public bool Result
    {
        get { return m_bResult; }
    }

    public void OpenYesNo(string aTextTitle, string aTextMessage, Action<bool> aCallback, Action<bool> aCallbackSelect = null, bool aEnableFade = true)
    {
        // The root is forced active here; only OpenOnly can leave it hidden.
        m_goWindowRoot.SetActive(true);
        m_buttonYes.gameObject.SetActive(true);
        m_buttonNo.gameObject.SetActive(true);
        m_buttonYesOnly.gameObject.SetActive(false);
        SetButtonText(m_buttonYes, AcGameUtility.ConvertText("TX_UI_YES"));
        SetButtonText(m_buttonNo, AcGameUtility.ConvertText("TX_UI_NO"));

        m_isPlaySe = true;
        WindowOpen(aTextTitle, aTextMessage, aCallback, aCallbackSelect, aEnableFade);
    }

    public void OpenYesNoSilent(string aTextTitle, string aTextMessage, Action<bool> aCallback, Action<bool> aCallbackSelect = null, bool aEnableFade = true)
    {
        m_goWindowRoot.SetActive(true);
        m_buttonYes.gameObject.SetActive(true);
        m_buttonNo.gameObject.SetActive(true);
        m_buttonYesOnly.gameObject.SetActive(false);
        SetButtonText(m_buttonYes, AcGameUtility.ConvertText("TX_UI_YES"));
        SetButtonText(m_buttonNo, AcGameUtility.ConvertText("TX_UI_NO"));

        m_isPlaySe = false;
        WindowOpen(aTextTitle, aTextMessage, aCallback, aCallbackSelect, aEnableFade);
    }

    public void OpenYesOnly(string aTextTitle, string aTextMessage, Action<bool> aCallback, Action<bool> aCallbackSelect = null, bool aEnableFade = true)
    {
        m_goWindowRoot.SetActive(true);
        m_buttonYes.gameObject.SetActive(false);
        m_buttonNo.gameObject.SetActive(false);
        m_buttonYesOnly.gameObject.SetActive(true);
        // The single button reuses the yes text and is bound to OnClickYes in Start, so it always
        // reports true.
        SetButtonText(m_buttonYesOnly, AcGameUtility.ConvertText("TX_UI_YES"));

        m_isPlaySe = true;
        WindowOpen(aTextTitle, aTextMessage, aCallback, aCallbackSelect, aEnableFade);
    }

    public void OpenOnly(string aTextTitle, string aTextMessage, bool aEnableFade = true)
    {
        m_buttonYes.gameObject.SetActive(false);
        m_buttonNo.gameObject.SetActive(false);
        m_buttonYesOnly.gameObject.SetActive(false);

        m_isPlaySe = true;
        //表示内容がなければOFF
        if (string.IsNullOrEmpty(aTextTitle) && string.IsNullOrEmpty(aTextMessage))
        {
            // With both texts empty, the window still goes through WindowOpen but with its root
            // inactive.
            m_goWindowRoot.SetActive(false);
        }
        else
        {
            m_goWindowRoot.SetActive(true);
        }

        // Both callbacks are null, so closing reports nothing beyond the OnWindowClose event.
        WindowOpen(aTextTitle, aTextMessage, null, null, aEnableFade);
    }

    /// <summary>
    /// ダイアログを閉じる
    /// </summary>
    public override void WindowClose()
    {
        //Show状態でなければ抜ける
        if (m_sequence != ESequence.Show)
        {
            return;
        }

        // tweenFactor is above 0 only if the fade was played on open; with aEnableFade false it
        // stays 0 and the reverse play is skipped.
        if (m_tweenBg.tweenFactor > 0f)
        {
            m_tweenBg.Play(false);
        }

        base.WindowClose();
    }

    public void SetButtonText(string aTextYes, string aTextNo)
    {
        SetButtonText(m_buttonYes, aTextYes);
        SetButtonText(m_buttonNo, aTextNo);
        // The yes-only button also gets aTextYes.
        SetButtonText(m_buttonYesOnly, aTextYes);
    }

    private void Start()
    {
        EventDelegate tempDelegateYes = new EventDelegate();
        tempDelegateYes.target = this;
        tempDelegateYes.methodName = "OnClickYes";
        m_buttonYes.onClick.Add(tempDelegateYes);

        EventDelegate tempDelegateNo = new EventDelegate();
        tempDelegateNo.target = this;
        tempDelegateNo.methodName = "OnClickNo";
        m_buttonNo.onClick.Add(tempDelegateNo);

        EventDelegate tempDelegateYesOnly = new EventDelegate();
        tempDelegateYesOnly.target = this;
        // The yes-only button shares OnClickYes, so it sets the result to true.
        tempDelegateYesOnly.methodName = "OnClickYes";
        m_buttonYesOnly.onClick.Add(tempDelegateYesOnly);
    }

    /// <summary>
    /// Overload used by every Open variant; it is ignored unless the window is fully hidden.
    /// </summary>
    protected void WindowOpen(string aTextTitle, string aTextMessage, Action<bool> aCallback, Action<bool> aCallbackSelect, bool aEnableFade)
    {
        //閉じ状態でない場合は処理を戻す
        if (m_sequence != ESequence.Hide)
        {
            return;
        }

        //  タイトルとメッセージを設定
        m_labelTitle.text = aTextTitle;
        m_labelMessage.text = aTextMessage;
        m_actionResult = aCallback;
        m_actionSelect = aCallbackSelect;

        //  開く
        base.WindowOpen();

        //  背景フェイドを再生設定
        m_tweenBg.tweenFactor = 0.0f;
        // Together with the factor reset above, this puts the background at its starting alpha, so
        // a window opened without a fade stays at that alpha.
        m_tweenBg.alpha = m_tweenBg.from;
        if (aEnableFade == true)
        {
            m_tweenBg.Play(true);
        }
    }

    //ボタンにテキストを設定
    private void SetButtonText(UIButton aButton, string aText)
    {
        // Includes inactive children, so labels on hidden buttons, such as the yes-only button in
        // the two-button layout, are still set; only the first label found changes.
        UILabel[] label = aButton.gameObject.GetComponentsInChildren<UILabel>(true);
        if (!LcUtility.IsNullOrEmptyArray(label))
        {
            label[0].text = aText;
        }
    }

    //  はいボタン
    private void OnClickYes()
    {
        m_bResult = true;
        // Closing starts before the sound and callback, so m_actionSelect runs while the close
        // tween plays.
        WindowClose();
        if (m_isPlaySe)
        {
            AcUISoundController.PlayOK();
        }

        if (m_actionSelect != null)
        {
            m_actionSelect(m_bResult);
        }
    }

    //  いいえボタン
    private void OnClickNo()
    {
        m_bResult = false;
        WindowClose();
        if (m_isPlaySe)
        {
            AcUISoundController.PlayCancel();
        }

        if (m_actionSelect != null)
        {
            m_actionSelect(m_bResult);
        }
    }

    //  Tween再生完了
    protected override void OnFinishedTween()
    {
        if (m_sequence == ESequence.Show)
        {
            // Example: pressing No with both callbacks set calls select(false) on the click, then
            // after the close tween sends OnWindowClose and calls result(false).
            SendEvent("OnWindowOpen");
        }
        else
        {
            SendEvent("OnWindowClose");
            if (m_actionResult != null)
            {
                m_actionResult(m_bResult);
            }
        }
    }
}
