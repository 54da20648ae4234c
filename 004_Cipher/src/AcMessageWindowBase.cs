/*====================================================================================*/
/*!
@file		AcMessageWindowBase.cs
@brief		会話ウィンドウベースクラス
*/
/*====================================================================================*/
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Message window: SetMessage optionally loads a voice clip, opens the window and starts
/// DrawMessage, which reveals the text over time; clicks or holding finish the text or report a
/// click, and results go out through SendEvent.
/// </summary>
public class AcMessageWindowBase<T> : AcWindowBase<T> where T : MonoBehaviour
{
	/// <summary>
	/// Seconds per revealed character; zero or below makes DrawMessage show the whole message at
	/// once.
	/// </summary>
	public float m_messageWaitTime		= 0.03f;	// メッセージ表示1文字の速さ
	/// <summary>
	/// Seconds between repeated clicks while held; Update subtracts this rather than resetting to
	/// zero, so leftover time carries into the next interval.
	/// </summary>
	public float m_messageAutoClickTime	= 0.3f;		// 長押し時のクリック感覚
	/// <summary>
	/// Seconds between replays of the voice clip during the reveal, timed separately from the
	/// characters.
	/// </summary>
	public float m_voiseSeWaitTime		= 0.05f;	// ボイスSE のウェイト

	[SerializeField] private UILabel		m_labelMessage;		// メッセージ
	[SerializeField] private UILabel		m_labelName;		// 話者の名前
	[SerializeField] private UISprite		m_spriteName;		// 話者の名前の下地
	[SerializeField] protected UISprite		m_spriteFrame;		// メッセージ枠
	[SerializeField] private TweenAlpha		m_tweenArrow;		// 矢印のアルファ値変更
	/// <summary>
	/// SetFrameHeight sets the frame height to this value times the line count plus
	/// m_frameBaseHeight; for example, 30 per line, 3 lines and a base of 40 give 130.
	/// </summary>
	[SerializeField] private int			m_messageLineHeight;// メッセージ行の高さ
	[SerializeField] private int			m_frameBaseHeight;	// 枠の基準の高さ
	/// <summary>
	/// Arrow Y is this value minus the line height times the line count, so each extra line moves
	/// the arrow down one line.
	/// </summary>
	[SerializeField] private int			m_arrowBasePos;		// 矢印の基準上下位置

	private string		m_message;			// メッセージ
	private string		m_name;				// 話者の名前
	private bool		m_dispArrow;		// 矢印表示フラグ
	/// <summary>
	/// True from the start of DrawMessage, including while it waits for Show, until the text is
	/// complete; OnClick uses it to choose between finishing the text and sending a click.
	/// </summary>
	private bool		m_isDrawMessage;	// メッセージ表示中かどうか
	private AudioClip	m_clipSE;			// メッセージ表示SE
	private bool		m_isSeEnable;		// メッセージ表示SEフラグ
	private bool		m_isPress;			// 長押ししているかどうか
	private float		m_autoClickCount;	// 長押し時のクリック用カウント
	/// <summary>
	/// WindowOpen uses this to size the frame, so a count set while hidden still applies on the
	/// next open.
	/// </summary>
	private uint		m_messageLineCount = 3;	// メッセージの行数


	// ==================================================================
	#region -- Property --
	// リスナーを取得するためのプロパティ
	public UIPanel Panel { get { return m_windowTweener.Panel; } }
	#endregion


	// ==================================================================
	#region -- MonoBehaviour --
	protected override void Awake()
	{
		base.Awake();
		// テキスト内容を空に
		m_labelMessage.text = string.Empty;
		m_labelName.text = string.Empty;
		// 矢印ははじめ非表示
		m_tweenArrow.alpha = m_tweenArrow.from;
		m_tweenArrow.enabled = false;
		// ボイスSEを有効にする
		m_isSeEnable = true;
		m_isPress = false;
	}

	private void Start()
	{
	}

	protected virtual void Update()
	{
		// 長押しの場合
		if ( m_isPress )
		{
			// カウント増加
			m_autoClickCount += Time.deltaTime;
			// クリック判定時間を超えた場合
			if ( m_autoClickCount >= m_messageAutoClickTime )
			{
				// クリック
				OnClick();
				// クリックカウントを元に戻す
				m_autoClickCount -= m_messageAutoClickTime;
			}
		}
		// 離した場合
		else
		{
			// Resetting on release makes the next hold wait a full interval before its first
			// click.
			m_autoClickCount = 0;
		}
	}
	#endregion


	// ==================================================================
	#region -- public function --
	// 行数の設定
	public void SetLineCount(uint aLineCount)
	{
		m_messageLineCount = aLineCount;
		// SetFrameHeight does nothing while the sequence is Hide; in that case the stored count is
		// applied when the window opens.
		SetFrameHeight( m_messageLineCount );
	}

	/// <summary>
	/// メッセージウィンドウに表示するメッセージを設定する
	/// </summary>
	/// <param name="aMessage"> 表示するメッセージ </param>
	/// <param name="aDispArrow"> 矢印表示フラグ </param>
	/// <param name="aName"> 話者の名前 </param>
	public void SetMessage( string aMessage, bool aDispArrow = false, string aName = null, uint aVoiceType = 0 )
	{
		// Runs as a coroutine so voice loading can span frames before the text appears; each call
		// starts its own coroutine.
		StartCoroutine( SetMessageCoroutine( aMessage, aDispArrow, aName, aVoiceType ) );
	}

	private IEnumerator SetMessageCoroutine( string aMessage, bool aDispArrow, string aName = null, uint aVoiceType = 0 )
	{
		// ボイスSEを読み込む
		if ( m_isSeEnable )
		{
			// Waits for the clip before the labels change. With SE disabled, m_clipSE keeps an
			// earlier clip, but DrawMessage also checks the flag and does not play it.
			yield return StartCoroutine( LoadVoiceSe( aVoiceType, ( AudioClip aClip ) =>
			{
				m_clipSE = aClip;
			} ) );
		}
		m_labelMessage.text = string.Empty;
		m_labelName.text = string.Empty;
		// メッセージがない場合
		if ( string.IsNullOrEmpty( aMessage ) )
		{
			// A null or empty message leaves both labels cleared and neither opens the window nor
			// starts a reveal.
			yield break;
		}
		// メッセージの中の改行を変換する(\n→[ENTER])プログラムの改行演算子に変換
		m_message = ReplaceText( aMessage );
		m_dispArrow = aDispArrow;
		m_name = aName;
		// 矢印ははじめ非表示
		m_tweenArrow.alpha = m_tweenArrow.from;
		m_tweenArrow.enabled = false;

		// WindowOpen returns early unless the window is hidden or closing, so an open window just
		// receives the new text.
		WindowOpen();
		// 名前がない場合
		if ( string.IsNullOrEmpty( m_name ) || m_name == "#noname" )
		{
			m_labelName.text = string.Empty;
			m_spriteName.enabled = false;
		}
		else
		{
			m_labelName.text = m_name;
			m_spriteName.enabled = true;
		}
		// メッセージが最後まで表示されてない場合は最後まで表示する
		StopCoroutine( "DrawMessage" );
		StartCoroutine( "DrawMessage" );
	}

	/// <summary>
	/// ボイスSEを読み込む
	/// </summary>
	private IEnumerator LoadVoiceSe( uint aVoiceType, System.Action<AudioClip> aCallback )
	{
		string sePath = string.Empty;
		// Voice types 10, 20, 30 and 40 each pick a resource path key that is looked up as text;
		// any other value, including the default 0, gives an empty path and a null clip.
		switch( aVoiceType )
		{
		case 10:
			sePath = AcMasterDataText.GetText( EResourcePathKey.PATH_F_SE_SINGLE_TALK00.ToString() );
			break;
		case 20:
			sePath = AcMasterDataText.GetText( EResourcePathKey.PATH_F_SE_SINGLE_TALK01.ToString() );
			break;
		case 30:
			sePath = AcMasterDataText.GetText( EResourcePathKey.PATH_F_SE_SINGLE_TALK02.ToString() );
			break;
		case 40:
			sePath = AcMasterDataText.GetText( EResourcePathKey.PATH_F_SE_SINGLE_TALK03.ToString() );
			break;
		default:
			sePath = string.Empty;
			break;
		}
		if ( string.IsNullOrEmpty( sePath ) )
		{
			aCallback.Invoke( null );
		}
		else
		{
			AudioClip clip = null;
			bool isLoading = true;
			// The loader reports through a callback, so the flag is polled once per frame until
			// the callback has run.
			LcAssetBundleLoader.Instance.Load(
				sePath,
				( Object aObj ) =>
				{
					clip = (AudioClip)aObj;
					isLoading = false;
				},
				false );
			while( isLoading )
			{
				yield return null;
			}
			aCallback( clip );
		}
	}

	/// <summary>
	/// メッセージを1文字ずつ描画する
	/// </summary>
	private IEnumerator DrawMessage()
	{
		m_isDrawMessage = true;

		// ウィンドウを開くシーケンスでない場合は待つ
		while( m_sequence != ESequence.Show )
		{
			yield return 0;
		}

		// メッセージ表示SEを鳴らす
		if ( Singleton<SoundManager>.Instance != null && m_clipSE != null && m_isSeEnable && !string.IsNullOrEmpty( m_message ) )
		{
			Singleton<SoundManager>.Instance.PlayAsSE( m_clipSE );
		}

		// ウェイトが0の場合即時に表示する
		if ( m_messageWaitTime <= 0f )
		{
			m_labelMessage.text = m_message;
		}
		// 1文字ずつ表示する
		else
		{
			float timeMessage = 0;		// メッセージ
			float timeVoiceSe = 0;		// SE
			int offset = 0;
			do
			{
				timeMessage += Time.deltaTime;
				// メッセージのウェイトを超えた場合
				if ( timeMessage >= m_messageWaitTime )
				{
					// Number of characters owed since the last step: with a wait of 0.03 and 0.07
					// s elapsed this is 2. The remainder is dropped because timeMessage is reset
					// to 0.
					int count = (int)( timeMessage / m_messageWaitTime );
					for ( int i = 0; i < count; ++i )
					{
						// メッセージの文字数を超えた場合
						if ( offset >= m_message.Length )
						{
							// Clamping keeps Substring within the message when more steps are owed
							// than characters remain.
							offset = m_message.Length;
							break;
						}
						// 記号の場合
						else if ( m_message[offset] == '[' )
						{
							// ラベル設定があるかどうか
							int parseInt = NGUIText.ParseSymbol( m_message, offset );
							if ( parseInt == 0 )
							{
								++offset;
							}
							else
							{
								offset += parseInt;
							}
						}
						// 記号以外
						else
						{
							++offset;
						}
					}

					m_labelMessage.text = m_message.Substring( 0, offset );
					timeMessage = 0;
				}

				// ボイスSEを流す
				timeVoiceSe += Time.deltaTime;
				if ( timeVoiceSe >= m_voiseSeWaitTime )
				{
					if ( Singleton<SoundManager>.Instance != null && m_clipSE != null && m_isSeEnable )
					{
						Singleton<SoundManager>.Instance.PlayAsSE( m_clipSE );
					}
					timeVoiceSe = 0;
				}
				yield return 0;
			} while ( m_labelMessage.text.Length < m_message.Length );
		}

		// 矢印を表示する
		if ( m_dispArrow )
		{
			m_tweenArrow.Play( true );
		}
		// Clearing the flag before MessageComplete means any later click sends MessageWindowClick.
		m_isDrawMessage = false;
		// メッセージの最後まで表示した
		SendEvent( "MessageComplete" );
	}

	/// <summary>
	/// メッセージの改行を変換する
	/// </summary>
	/// <param name="aMessage"> メッセージ </param>
	/// <returns> 改行を変換したメッセージ </returns>
	private string ReplaceText( string aMessage )
	{
		// 改行コードを変換する( \n → [ENTER] )
		string handleMessage = aMessage;
		// Turns the two-character sequence backslash and n in the source text into a real newline.
		handleMessage = handleMessage.Replace( "\\n", "\n" );
		// ヒーロー名を置き換える
		handleMessage = handleMessage.Replace( "#hero", DataHolderNew.Instance.UserData.Name );
		return handleMessage;
	}

	/// <summary>
	/// ウィンドウを開く（テキストを空にしてから開く）
	/// </summary>
	public override void		WindowOpen()
	{
		// Opens only from Hide or Close; other states keep the window as it is.
		if ( m_sequence != ESequence.Hide && m_sequence != ESequence.Close )
		{
			return;
		}
		// テキスト内容を空に
		m_labelMessage.text = string.Empty;
		m_labelName.text = string.Empty;
		base.WindowOpen();
		// SetFrameHeight ignores the call while the sequence is Hide.
		SetFrameHeight( m_messageLineCount );
	}

	/// <summary>
	/// ウィンドウを閉じる（テキストを空にしてから閉じる）
	/// </summary>
	public override void WindowClose()
	{
		// 開く動作中または表示中以外の場合は閉じない
		if ( m_sequence != ESequence.Open && m_sequence != ESequence.Show )
		{
			StartCoroutine( SendEventLater( "MessageWindowClose" ) );
			return;
		}
		// テキスト内容を空に
		m_labelMessage.text = string.Empty;
		m_labelName.text = string.Empty;
		base.WindowClose();
	}

	private IEnumerator SendEventLater( string aEvent )
	{
		yield return 0;
		SendEvent( aEvent );
	}

	/// <summary>
	/// 開いたり閉じたり終了時の関数
	/// </summary>
	protected override void OnFinishedTween()
	{
		// 開き終わった
		if ( m_sequence == ESequence.Show )
		{
			SendEvent( "MessageWindowOpen" );
		}
		// 閉じ終わった
		else
		{
			SendEvent( "MessageWindowClose" );
		}
	}

	/// <summary>
	/// クリックした時
	/// </summary>
	private void OnClick()
	{
		// 描画中だった場合は描画を最後までする
		if ( m_isDrawMessage )
		{
			// While revealing, a click only completes the text; DrawMessage then sees the full
			// label, ends its loop and sends MessageComplete.
			m_labelMessage.text = m_message;
		}
		// 完全描画されている場合
		else
		{
			SendEvent( "MessageWindowClick" );
		}
	}

	public void Click()
	{
		OnClick();
	}

	/// <summary>
	/// 押しているかどうか
	/// </summary>
	private void OnPress( bool isDown )
	{
		// The press state drives the repeated clicks in Update.
		m_isPress = isDown;
	}

	public string GetText()
	{
		return m_labelMessage.text;
	}

	/// <summary>
	/// メッセージウィンドウ内の要素を返す
	/// </summary>
	public UIWidget[] GetWidgetList()
	{
		return new UIWidget[] { m_labelName, m_labelMessage, m_spriteName, m_spriteFrame };
	}
	#endregion


	// ==================================================================
	#region -- property --
	/// <summary>
	/// メッセージ描画中かどうかを取得する
	/// </summary>
	public bool IsDrawMessage
	{
		get { return m_isDrawMessage; }
	}

	/// <summary>
	/// メッセージのボイスSEの有効設定をする
	/// </summary>
	public void SetSeEnable( bool aIsEnable )
	{
		m_isSeEnable = aIsEnable;
	}
	#endregion


	// ==================================================================
	#region -- private function --
	private void SetFrameHeight( uint aLineCount )
	{
        // Skips resizing while hidden; WindowOpen applies the stored line count on the next open.
        if (m_sequence == ESequence.Hide)
        {
            return;
        }

		// メッセージ枠の高さを変える
		m_spriteFrame.height = m_messageLineHeight * (int)aLineCount + m_frameBaseHeight;

		// 矢印の位置を変更する
		Vector3 arrowPos = m_tweenArrow.gameObject.transform.localPosition;
		m_tweenArrow.gameObject.transform.localPosition = new Vector3(
			arrowPos.x,
			m_arrowBasePos - m_messageLineHeight * (int)aLineCount,
			arrowPos.z );
	}
	#endregion
}
