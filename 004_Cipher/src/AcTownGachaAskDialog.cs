/*
 * Yes/No confirmation dialog with a banner and an optional cost. The three open methods set the
 * button texts, the cost icon and label (gold with a "G" suffix, gem without one, or hidden) and
 * the banner, then call the protected WindowOpen. That method only proceeds while the window is
 * hidden: it stores the callbacks, opens the window and resets the background fade. A Yes or No
 * click while the window is shown records the result, closes the window and calls the select
 * callback at once. The result callback runs later, in OnFinishedTween, once the closing tween
 * ends.
 */
using System;
using UnityEngine;

public class AcTownGachaAskDialog : AcWindowBase<AcTownGachaAskDialog>
{
    #region Define field

    [SerializeField]
    UIButton    	m_buttonYes;
    [SerializeField]
    UIButton    	m_buttonNo;

    [SerializeField]
    UISprite    	m_spriteBg;
    [SerializeField]
    TweenAlpha  	m_tweenBg;

    [SerializeField]
	UISprite		m_spriteCostIcon;
	[SerializeField]
	UILabel			m_labelCost;
	[SerializeField]
	UITexture		m_textureBanner;

	/// <summary>
	/// m_actionResult runs when the close tween finishes; m_actionSelect runs right after a button
	/// press.
	/// </summary>
	Action<bool>	m_actionResult;
	Action<bool>	m_actionSelect;

	/// <summary>
	/// Keeps the last choice. A close that does not come from Yes or No reports whatever value is
	/// left from before, which is false initially.
	/// </summary>
	bool			m_bResult;


    #endregion

    #region Property

	public bool		Result { get { return m_bResult; } }

	#endregion

	#region Operate method
	/// <summary>
	/// コストを表示する通常通貨で、Yes/No選択ウィンドウを開く
	/// </summary>
	/// <param name="aBanner">表示するバナー</param>
	/// <param name="aCallback">Yes/No選択終了時の処理</param>
	/// <param name="aEnableFade">閉じた時フェードするならtrue フェードさせるときは、アニメーションがつくのでOnWindowCloseを使う。つけないときは、OnWindowCloseは飛んでこない</param>
	public void OpenNomalYesNo(uint aCost, Texture aBanner, Action<bool> aCallback, Action<bool> aCallbackSelect = null, bool aEnableFade = true)
	{
		SetButtonText(m_buttonYes, AcGameUtility.ConvertText("TX_UI_YES"));
		SetButtonText(m_buttonNo, AcGameUtility.ConvertText("TX_UI_NO"));

		m_spriteCostIcon.gameObject.SetActive(true);
		m_labelCost.gameObject.SetActive(true);
		m_spriteCostIcon.spriteName = "ui_gold00";
		m_labelCost.text			= aCost.ToString() + "G";
		m_textureBanner.mainTexture	= aBanner;

		WindowOpen(aCallback, aCallbackSelect, aEnableFade);
	}

	/// <summary>
	/// コストを表示するプレミアム通貨で、Yes/No選択ウィンドウを開く
	/// </summary>
	/// <param name="aBanner">表示するバナー</param>
	/// <param name="aCallback">Yes/No選択終了時の処理</param>
	/// <param name="aEnableFade">閉じた時フェードするならtrue フェードさせるときは、アニメーションがつくのでOnWindowCloseを使う。つけないときは、OnWindowCloseは飛んでこない</param>
	public void OpenPremiumYesNo(uint aCost, Texture aBanner, Action<bool> aCallback, Action<bool> aCallbackSelect = null, bool aEnableFade = true)
	{
		SetButtonText(m_buttonYes, AcGameUtility.ConvertText("TX_UI_YES"));
		SetButtonText(m_buttonNo, AcGameUtility.ConvertText("TX_UI_NO"));

		m_spriteCostIcon.gameObject.SetActive(true);
		m_labelCost.gameObject.SetActive(true);
		m_spriteCostIcon.spriteName = "ui_gem00";
		m_labelCost.text			= aCost.ToString();
		m_textureBanner.mainTexture = aBanner;

		WindowOpen(aCallback, aCallbackSelect, aEnableFade);
	}

	/// <summary>
	/// コストを表示しないでYes/No選択ウィンドウを開く
	/// </summary>
	/// <param name="aBanner">表示するバナー</param>
	/// <param name="aCallback">Yes/No選択終了時の処理</param>
	/// <param name="aEnableFade">閉じた時フェードするならtrue フェードさせるときは、アニメーションがつくのでOnWindowCloseを使う。つけないときは、OnWindowCloseは飛んでこない</param>
	public void OpenFreeYesNo(Texture aBanner, Action<bool> aCallback, Action<bool> aCallbackSelect = null, bool aEnableFade = true)
	{
		SetButtonText(m_buttonYes, AcGameUtility.ConvertText("TX_UI_YES"));
		SetButtonText(m_buttonNo, AcGameUtility.ConvertText("TX_UI_NO"));

		// Turns off the cost icon and label; the other open methods turn them back on.
		m_spriteCostIcon.gameObject.SetActive(false);
		m_labelCost.gameObject.SetActive(false);
		m_textureBanner.mainTexture = aBanner;

		WindowOpen(aCallback, aCallbackSelect, aEnableFade);
	}

	public override void WindowClose()
	{
		// 開閉中はやらない
		if (m_sequence != ESequence.Show)
		{
			return;
		}

		// The background fade is reversed only if it has moved; after an open with aEnableFade
		// false, tweenFactor is 0 and nothing plays.
		if (0 < m_tweenBg.tweenFactor)
		{
			m_tweenBg.Play(false);
		}

		base.WindowClose();
	}

	/// <summary>
	/// The open methods overwrite both texts with Yes/No, so custom texts must be set after calling
	/// one of them.
	/// </summary>
	public void SetButtonText(string aTextYes, string aTextNo)
	{
		SetButtonText(m_buttonYes, aTextYes);
		SetButtonText(m_buttonNo, aTextNo);
	}

	public void SetPanelDepth(int aDepth)
	{
		m_windowTweener.Panel.depth				= aDepth;
	}


	#endregion

	#region Unity lifecycle

	void Start()
	{
		// The handlers are bound by method name, so renaming OnClickYes or OnClickNo breaks the
		// wiring.
		var eventDelegateYes		= new EventDelegate() { target = this, methodName = "OnClickYes" };
		m_buttonYes.onClick.Add(eventDelegateYes);
		var eventDelegateNo			= new EventDelegate() { target = this, methodName = "OnClickNo" };
		m_buttonNo.onClick.Add(eventDelegateNo);
	}

	#endregion

	#region Private method
	
	protected void WindowOpen(Action<bool> aCallback, Action<bool> aCallbackSelect, bool aEnableFade)
	{
		// If the window is not hidden, the call is ignored and the new callbacks are dropped, but
		// the calling open method has already changed the texts, cost and banner.
		if (m_sequence != ESequence.Hide)
		{
			return;
		}

		m_actionResult				= aCallback;
		m_actionSelect				= aCallbackSelect;
		base.WindowOpen();

		// The tween is reset to its start so the background begins at the from alpha even when no
		// fade plays.
		m_tweenBg.tweenFactor		= 0;
		m_tweenBg.alpha				= m_tweenBg.from;
		if (aEnableFade)
		{
			m_tweenBg.Play(true);
		}
	}
	
	//	ボタンの表示文字列を更新
	void SetButtonText(UIButton aButton, string aText)
	{
		// Inactive children are included, and only the first label found gets the text.
		UILabel[] labels			= aButton.gameObject.GetComponentsInChildren<UILabel>(true);
		if (LcUtility.IsNullOrEmptyArray(labels) == false)
		{
			labels[0].text			= aText;
		}
	}
	
	//	YES押した時の処理
	void OnClickYes()
	{
		if (m_sequence != ESequence.Show)
		{
			return;
		}

		// The result is set before WindowClose so the OnFinishedTween handler reports this choice.
		m_bResult = true;
		WindowClose();

		AcUISoundController.PlayOK();

		if (m_actionSelect != null)
		{
			m_actionSelect(m_bResult);
		}
	}
	
	//	NO押した時の処理
	void OnClickNo()
	{
		if (m_sequence != ESequence.Show)
		{
			return;
		}

		m_bResult					= false;
		WindowClose();

		AcUISoundController.PlayCancel();

		if (m_actionSelect != null)
		{
			m_actionSelect(m_bResult);
		}
	}

	#endregion

	#region Callback

	// ウィンドウの開閉が終了した時に呼ばれます.
	protected override void OnFinishedTween()
	{
		if (m_sequence == ESequence.Show)
		{
			SendEvent("OnWindowOpen");
		}
		else
		{
			// Closing fires OnWindowClose before the result callback.
			SendEvent("OnWindowClose");

			// ウインドウの結果通知.
			if (m_actionResult != null)
			{
				m_actionResult(m_bResult);
			}
		}
	}

	#endregion
}
