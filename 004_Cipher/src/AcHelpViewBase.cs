/*
 * Base class for a single help window that shows one help record's title and message with a close
 * button. OpenHelp is allowed only from Hide; it pauses the game by setting Time.timeScale to 0,
 * fills the labels through OnOpen, and starts the AcWindowTweener. FinishedTween then either moves
 * Open to Show and calls OnOpened, or ends a close by restoring the saved time scale and calling
 * OnClose, which destroys the object. CloseHelp is allowed only from Show; it clears the labels
 * and starts the closing tween. Subclasses extend OnOpen, OnOpened, OnClose and
 * OnClickCloseButton.
 */
using UnityEngine;

public abstract class AcHelpViewBase<T> : MonoBehaviour
{
	/// <summary>
	/// シーケンス.
	/// </summary>
	public enum ESequence
	{
		Hide,		// 非表示.
		Open,		// 開く途中.
		Show,		// 表示.
		Close,		// 閉じる途中.
	}

	//==============================
	// 変数(SerializeField).
	//==============================
	[SerializeField]
	protected UISprite m_spriteBg;		// 背景.

	[SerializeField]
	protected UILabel m_labelHeader;		// ヘッダーラベル.
	[SerializeField]
	protected UILabel m_labelTitle;		// タイトルラベル.
	[SerializeField]
	protected UILabel m_labelMessage;		// メッセージラベル.
	[SerializeField]
	protected UIButton m_buttonClose;		// 閉じボタン.

	//==============================
	// 変数(protected).
	//==============================
	protected ESequence m_sequence = ESequence.Hide;
	protected UIPanel m_panel;

	protected AcMasterDataHelpRecord m_helpRecord;

	protected System.Action m_callbackClose = null;

	protected UILabel m_labelCloseButton;
	/// <summary>
	/// Time scale saved by OpenHelp before zeroing it; FinishedTween restores it at the end of a
	/// close.
	/// </summary>
	protected float m_defaultTimeScale;

	protected AcWindowTweener m_windowTweener;

	/// <summary>
	/// シーケンス.
	/// </summary>
	public ESequence NowSequence
	{
		get { return m_sequence; }
	}
	/// <summary>
	/// パネル.
	/// </summary>
	public UIPanel Panel
	{
		get { return m_panel; }
	}
	/// <summary>
	/// ヘルプレコード.
	/// </summary>
	public AcMasterDataHelpRecord HelpRecord
	{
		get { return m_helpRecord; }
	}
	public System.Action CallbackClose
	{
		set { m_callbackClose = value; }
	}

	/// <summary>
	/// 生成開始時処理.
	/// </summary>
	protected virtual void Awake()
	{
		m_panel = gameObject.GetComponent<UIPanel>();
		m_windowTweener = gameObject.GetComponent<AcWindowTweener>();
	}

	/// <summary>
	/// 開始時処理.
	/// </summary>
	void Start()
	{
		m_labelCloseButton = m_buttonClose.gameObject.GetComponentInChildren<UILabel>();
		m_labelCloseButton.text = AcMasterDataText.GetText("TX_UI_CLOSE");
		
		m_buttonClose.gameObject.SetActive(false);
	}

	/// <summary>
	/// 更新時処理.
	/// </summary>
	virtual protected void Update()
	{
		// Escape or Menu act in any sequence, but CloseHelp ignores them unless the window is
		// shown.
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))
		{
			//閉じる処理.
			OnClickCloseButton();
		}
	}

	/// <summary>
	/// 情報設定.
	/// </summary>
	public virtual void SetRecord(AcMasterDataHelpRecord aRecord)
	{
		m_helpRecord = aRecord;
	}

	/// <summary>
	/// ヘルプを開く.
	/// </summary>
	public void OpenHelp()
	{
		if(m_sequence != ESequence.Hide)
		{
			return;
		}

		// タイムを止める.
		m_defaultTimeScale = Time.timeScale;
		// Game time stays stopped for as long as the view is open.
		Time.timeScale = 0;

		m_sequence = ESequence.Open;
		
		OnOpen();
		m_windowTweener.Open(FinishedTween);
	}

	/// <summary>
	/// ヘルプを閉じる.
	/// </summary>
	public virtual void CloseHelp()
	{
		if(m_sequence != ESequence.Show)
		{
			return;
		}

		// 一度隠す.
		m_labelTitle.text = string.Empty;
		m_labelMessage.text = string.Empty;
		m_buttonClose.gameObject.SetActive(false);

		m_windowTweener.Close(FinishedTween);
		
		// コールバック呼ぶ.
		if(m_callbackClose != null)
		{
			// The callback runs when the close starts, not when the tween ends, so the caller
			// reacts while the window is still fading out.
			m_callbackClose();
		}

		m_sequence = ESequence.Close;
	}

	/// <summary>
	/// 開いているか.
	/// </summary>
	public bool IsOpen()
	{
		return (m_sequence != ESequence.Hide);
	}

	/// <summary>
	/// フェード終了時.
	/// </summary>
	public void FinishedTween()
	{
		// Any sequence other than Open is treated as the end of a close.
		if(m_sequence == ESequence.Open)
		{
			m_sequence = ESequence.Show;
			OnOpened();
		}
		else
		{
			// タイム戻しておく.
			Time.timeScale = m_defaultTimeScale;
			m_sequence = ESequence.Hide;
			OnClose();
		}
	}

	/// <summary>
	/// 開くときの処理.
	/// </summary>
	protected virtual void OnOpen()
	{
		if(m_helpRecord == null)
		{
			return;
		}

		if(!string.IsNullOrEmpty(m_helpRecord.IdxKey))
		{
			m_labelTitle.text = AcMasterDataText.GetText(m_helpRecord.IdxKey);
		}

		if(!string.IsNullOrEmpty(m_helpRecord.TextKey))
		{
			string text = AcMasterDataText.GetText(m_helpRecord.TextKey);
			// Turns each literal backslash followed by n into a line break. For example, stored
			// text A, backslash, n, B shows as A and B on two lines.
			m_labelMessage.text = text.Replace("\\n","\n");
		}
	}

	/// <summary>
	/// 開き終わった時.
	/// </summary>
	protected virtual void OnOpened()
	{
		// CloseButtonオン.
		m_buttonClose.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// 閉じるときの処理.
	/// </summary>
	protected virtual void OnClose()
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// 閉じるボタンを押した.
	/// </summary>
	public virtual void OnClickCloseButton()
	{
		// タップ音.
		AcUISoundController.PlayOK();

		// ヘルプを閉じる.
		CloseHelp();
	}
}
