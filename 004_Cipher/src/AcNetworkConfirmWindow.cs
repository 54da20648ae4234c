/*
 * Modal confirmation window offering either Yes and No or a single Yes. Opening sets the message
 * and two callbacks and can fade in a background. A button press records the result, starts
 * closing and calls the select callback at once. The result callback runs only after the close
 * tween ends, with the same value. Start wires the buttons to the handlers by method name.
 */
using UnityEngine;

public class AcNetworkConfirmWindow : AcWindowBase<AcNetworkConfirmWindow> {

	[SerializeField] private UIButton	m_buttonYes;
	[SerializeField] private UIButton	m_buttonNo;
	[SerializeField] private UIButton	m_buttonYesOnly;
	[SerializeField] private UILabel	m_labelMessage;
	[SerializeField] private UISprite	m_spriteBg;
	[SerializeField] private TweenAlpha	m_tweenBg;

	/// <summary>
	/// Runs after the close tween finishes, unlike m_actionSelect, which runs at the press.
	/// </summary>
	private System.Action<bool>	m_actionResult;
	private System.Action<bool>	m_actionSelect;
	private bool m_bResult;
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public string Message
	{
		get { return m_labelMessage.text; }
		set { m_labelMessage.text = value; }
	}

	public bool Result
	{
		get { return m_bResult; }
	}


	/// <summary>
	/// モーダルウィンドウを開く
	/// </summary>
	public void OpenYesNo( string aTextMessage, System.Action<bool> aCallback, System.Action<bool> aCallbackSelect = null, bool aEnableFade = true )
	{
		m_buttonYes.gameObject.SetActive(true);
		m_buttonNo.gameObject.SetActive(true);
		m_buttonYesOnly.gameObject.SetActive(false);
		SetButtonText( m_buttonYes, AcGameUtility.ConvertText("TX_UI_YES") );
		SetButtonText( m_buttonNo,  AcGameUtility.ConvertText("TX_UI_NO") );
		WindowOpen( aTextMessage, aCallback, aCallbackSelect, aEnableFade );
	}
	public void OpenYesOnly( string aTextMessage, System.Action<bool> aCallback, System.Action<bool> aCallbackSelect = null, bool aEnableFade = true )
	{
		m_buttonYes.gameObject.SetActive(false);
		m_buttonNo.gameObject.SetActive(false);
		m_buttonYesOnly.gameObject.SetActive(true);
		SetButtonText( m_buttonYesOnly, AcGameUtility.ConvertText("TX_UI_YES") );

		WindowOpen( aTextMessage, aCallback, aCallbackSelect, aEnableFade );
	}

	/// <summary>
	/// モーダルウィンドウを開く
	/// </summary>
	protected void WindowOpen( string aTextMessage, System.Action<bool> aCallback, System.Action<bool> aCallbackSelect, bool aEnableFade )
	{
		// 待機状態でない場合は開かない
		if ( m_sequence != ESequence.Hide )
		{
			return;
		}

		m_labelMessage.text		= aTextMessage;
		m_actionResult			= aCallback;
		m_actionSelect			= aCallbackSelect;

		//コライダーを有効にする
		base.WindowOpen();
		// フェードする場合
		m_tweenBg.tweenFactor	= 0.0f;
		m_tweenBg.alpha			= m_tweenBg.from;
		if ( aEnableFade )
		{
			m_tweenBg.Play( true );
		}
	}
	
	// ウィンドウを閉じる
	public override void WindowClose()
	{
		if ( m_sequence != ESequence.Show )
		{
			return;
		}

		// The background fades back only if it has moved from its start, which happens when the
		// window was opened with fading.
		if ( m_tweenBg.tweenFactor > 0.0f )
		{
			m_tweenBg.Play( false );
		}
		base.WindowClose();
	}

	/// <summary>
	/// ボタンの名前を変える
	/// </summary>
	/// <param name="aTextYes"></param>
	/// <param name="aTextNo"></param>
	public void SetButtonText( string aTextYes, string aTextNo )
	{
		SetButtonText( m_buttonYes, aTextYes );
		SetButtonText( m_buttonNo,	aTextNo );
	}

	/// <summary>
	/// 初期化
	/// </summary>
	void Start()
	{
		EventDelegate yes = new EventDelegate();
		yes.target = this;
		// Both the Yes and the Yes-only buttons call OnClickYes.
		yes.methodName = "OnClickYes";
		m_buttonYes.onClick.Add( yes );
		
		EventDelegate no = new EventDelegate();
		no.target = this;
		no.methodName = "OnClickNo";
		m_buttonNo.onClick.Add( no );

		EventDelegate okonly = new EventDelegate();
		okonly.target = this;
		okonly.methodName = "OnClickYes";
		m_buttonYesOnly.onClick.Add(okonly);
	}
	
	/// <summary>
	/// ボタンのテキスト変更
	/// </summary>
	private void SetButtonText( UIButton aButton, string aText )
	{
		// The first UILabel under the button is the one that takes the text.
		UILabel button_label = aButton.gameObject.GetComponentInChildren<UILabel>();
		if ( button_label != null )
		{
			button_label.text = aText;
		}
	}

	/// <summary>
	/// Yesを押したら
	/// </summary>
	private void OnClickYes()
	{
		// 結果を代入して
		m_bResult = true;
		// 画面
		WindowClose();

		// 決定のSE
		AcUISoundController.PlayOK();

		// コールバック
		if ( m_actionSelect != null )
		{
			m_actionSelect( m_bResult );
		}
	}

	/// <summary>
	/// Noを押したら
	/// </summary>
	private void OnClickNo()
	{
		// 結果を代入して
		m_bResult = false;
		// 画面
		WindowClose();

		AcUISoundController.PlayCancel();

		// コールバック
		if ( m_actionSelect != null )
		{
			m_actionSelect( m_bResult );
		}
	}


	/// <summary>
	/// トゥイーンがおわったら
	/// </summary>
	protected override void OnFinishedTween()
	{
		// 開き終わった
		if( m_sequence == ESequence.Show )
		{
			SendEvent( "OnWindowOpen" );
		}
		// 閉じ終わった
		else
		{
			SendEvent( "OnWindowClose" );

			// The result callback runs only on close, so it always sees the last button pressed.
			if (m_actionResult != null)
			{
				m_actionResult( m_bResult );
			}
        }
    }
}
