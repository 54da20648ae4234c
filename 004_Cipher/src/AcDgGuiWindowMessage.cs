/*
 * Queues in-game message strings and feeds them one at a time into the shared AcMessageWindow, and
 * also sets up the yes/no confirm dialog and its callbacks. Push methods enqueue entries under a
 * lock and clear the backup text. Once the ready flag is set, a coroutine dequeues one entry,
 * opens the window if needed and builds the shown text: it appends and keeps the last
 * m_messageLineCount lines, or replaces the text when the entry is a flush. It then waits
 * m_minTimeMessageDisplay seconds before taking the next entry. Update counts down a timer that
 * every display restarts, and clears the window when the timer runs out if the window still holds
 * the recorded text. Close stores the visible text in m_backupText and MessageWindowOpen restores
 * it, so the text survives the close and reopen that other windows' open and close events cause.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * ゲーム中のメッセージを出力する管理クラス。
 */
public class AcDgGuiWindowMessage : Singleton<AcDgGuiWindowMessage>
{
    /**
    * メッセージキューのアイテムクラス。
    */
	private class AcDgMessageQueue
	{
		/// <summary>
		/// Text to show. A literal backslash-n sequence in it becomes a line break in
		/// _displayMesasge, but only in append mode.
		/// </summary>
		public string Text;
		/// <summary>
		/// When true, the entry replaces the window text instead of being appended below it.
		/// </summary>
		public bool IsFlash;
		/// <summary>
		/// Copied into m_isAutoReflesh when the entry is shown, and decides whether Update's
		/// countdown may clear it.
		/// </summary>
		public bool IsAutoRefresh;

		public AcDgMessageQueue(string aText, bool aIsFlash, bool aIsAutoRefresh)
		{
			Text = aText;
			IsFlash = aIsFlash;
			IsAutoRefresh = aIsAutoRefresh;
		}
	}

	/// <summary>
	/// Seconds a shown text stays before Update clears it; _setClearText reloads the countdown from
	/// this value.
	/// </summary>
	[SerializeField]
	private float m_intervalClearText = 3.0f;			///< メッセージのクリア間隔(秒)。
	
	/// <summary>
	/// Minimum gap between dequeues, so a burst of pushes shows in steps: three pushes at once
	/// appear at about 0, 0.5 and 1.0 seconds.
	/// </summary>
	[SerializeField]
	private float m_minTimeMessageDisplay = 0.5f;		///< メッセージをキューから取り出して表示する間隔(秒)
	
	/// <summary>
	/// How many trailing lines _displayMesasge keeps when appending.
	/// </summary>
	[SerializeField]
	private int m_messageLineCount = 2;					///< メッセージウィンドウに表示する行数

	
	/// <summary>
	/// Reads the flag set through SetIsReadyMessageWindow. ClearMsgText, Update and the Start
	/// coroutine do nothing until it is true.
	/// </summary>
	public static bool IsReady() { return Singleton<AcDgGuiWindowMessage>.Instance.m_isReadyMessageWindow; }
	/*
	 * メッセージ表示ウィンドウの表示を開始する。
	 * @param[in] aIsForce 途中終了、非表示を考慮せずに強制オープンするか
	 */
	public static void Open( bool aIsForce = false )
	{
		if( !aIsForce )
		{
			// Without force, an empty queue means the window is not opened at all.
			if( Singleton<AcDgGuiWindowMessage>.Instance.m_messageQueue.Count <= 0 ) { return; }
		}
		
		Singleton<AcMessageWindow>.Instance.SetLineCount( 2 );
		Singleton<AcMessageWindow>.Instance.WindowOpen();
		// The collider starts disabled; MessageWindowOpen later applies
		// m_isEnableMessageWindowCollider.
		Singleton<AcMessageWindow>.Instance.SetColliderEnable( false );
	}

	/*
	 * メッセージ表示ウィンドウの終了を開始する。
	 */
	public static void Close()
	{
		// Saves the visible text before closing so MessageWindowOpen can put it back on the next
		// open.
		Singleton<AcDgGuiWindowMessage>.Instance.m_backupText = Singleton<AcMessageWindow>.Instance.GetText();
		Singleton<AcMessageWindow>.Instance.WindowClose();
	}
	
	/*
	 * メッセージ表示ウィンドウの表示を消去する。
	 */
	public static void InitializeFloor() { Singleton<AcDgGuiWindowMessage>.Instance.m_messageQueue.Clear(); }
	
#region 確認ダイアログ

	/*
	 * [dgtext] YesNoダイアログの表示。(テキスト)
	 */
	public static void OpenDialog( System.Action aCallbackYes, System.Action aCallbackNo, string aYesText, string aNoText, string aText, bool aIsOverride = false )
	{
		// The dialog question uses three lines, while normal messages use two.
		Singleton<AcMessageWindow>.Instance.SetLineCount( 3 );
		Singleton<AcMessageWindow>.Instance.SetMessage( aText );
		
		// OnButtonYes and OnButtonNo invoke these, and each new dialog overwrites the pair.
		Singleton<AcDgGuiWindowMessage>.Instance.m_callbackYes = aCallbackYes;
		Singleton<AcDgGuiWindowMessage>.Instance.m_callbackNo = aCallbackNo;
		
		Singleton<AcYesNoDialog>.Instance.SetButtonText( aYesText, aNoText );	//YesNoウインドウにボタンテキストを設定
		
		// 既に開いていたらボタンテキストを更新する
		if( IsOpenConfirm() )
		{
			// An already visible dialog only gets relabelled with the resolved texts. Otherwise it
			// is opened with them. Empty texts become localized defaults in both cases.
			Singleton<AcYesNoDialog>.Instance.SetButtonText(
				Singleton<AcDgGuiWindowMessage>.Instance._getButtonTextYes( aYesText ),
				Singleton<AcDgGuiWindowMessage>.Instance._getButtonTextNo( aNoText )
			);
		}
		else
		{
			// オープン
			Singleton<AcYesNoDialog>.Instance.WindowOpen(
				Singleton<AcDgGuiWindowMessage>.Instance._getButtonTextYes( aYesText ),
				Singleton<AcDgGuiWindowMessage>.Instance._getButtonTextNo( aNoText )
			);
		}
	}
	
	/*
	 * [dgtext] YesNoダイアログの表示。(テキスト)
	 */
	public static void OpenDialogConvert( System.Action aCallbackYes, System.Action aCallbackNo,
										string aYesText, string aNoText,
										string aTextKey, params string[] aArgs )
	{
		// The message comes from a text key converted with arguments. Unlike OpenDialog, the
		// dialog is always opened and never just relabelled.
		Singleton<AcMessageWindow>.Instance.SetLineCount( 3 );
		Singleton<AcMessageWindow>.Instance.SetMessage( AcGameUtility.ConvertText( aTextKey, aArgs ) );
		Singleton<AcYesNoDialog>.Instance.SetButtonText( aYesText, aNoText );	//YesNoウインドウにボタンテキストを設定
		
		Singleton<AcDgGuiWindowMessage>.Instance.m_callbackYes = aCallbackYes;
		Singleton<AcDgGuiWindowMessage>.Instance.m_callbackNo = aCallbackNo;
		
		// メッセージウィンドウが閉じていたら開く
		if( !Singleton<AcMessageWindow>.Instance.IsOpenComplete() )
		{
			// 非表示で開く
			Singleton<AcMessageWindow>.Instance.SetSequence( AcMessageWindow.ESequence.Hide );
			// A window that is not fully open is opened with its sequence set to Hide first, so
			// the dialog has its message window behind it.
			Singleton<AcMessageWindow>.Instance.WindowOpen();
		}
		
		Singleton<AcYesNoDialog>.Instance.WindowOpen(
				Singleton<AcDgGuiWindowMessage>.Instance._getButtonTextYes( aYesText ),
				Singleton<AcDgGuiWindowMessage>.Instance._getButtonTextNo( aNoText )
			);
	}

	/*
	 * YesNoダイアログが開いているかを判定する。
	 */
	public static bool IsOpenConfirm()
	{
		return Singleton<AcYesNoDialog>.Instance.IsOpen();
	}
	
#endregion


#region メッセージキュー

	/*
	 * ゲーム中のメッセージキューにメッセージを出力する。
	 * @param[in] aText 出力文字列
	 * @param[in] aIsFlush トークをフラッシュするか
	 * @param[in] aIsAutoFlush 自動フラッシュ機能を使いたいか
	 */
	public static void PushMsgText( string aText, bool aIsFlush, bool aIsAutoFlush )
	{
		// A push while the yes/no dialog is open is dropped, not deferred.
		if( IsOpenConfirm() )
		{
			return;
		}
		
		// This lock is the same one the coroutine takes when it dequeues.
		lock( Singleton<AcDgGuiWindowMessage>.Instance.m_messageQueueLock )
		{
			// Clearing the backup lets the new message take the place of text saved by Close when
			// the window reopens.
			Singleton<AcDgGuiWindowMessage>.Instance.m_backupText = string.Empty;
			Singleton<AcDgGuiWindowMessage>.Instance.m_messageQueue.Enqueue( new AcDgMessageQueue( aText, aIsFlush, aIsAutoFlush ) );
		}
	}
	
	/// <summary>
	/// Like PushMsgText, but it discards every pending entry first, so this one is the next shown.
	/// </summary>
	public static void PushMsgTextForce( string aText, bool aIsFlush, bool aIsAutoFlush )
	{
		if( IsOpenConfirm() )
		{
			return;
		}

		lock( Singleton<AcDgGuiWindowMessage>.Instance.m_messageQueueLock )
		{
			Singleton<AcDgGuiWindowMessage>.Instance.m_backupText = string.Empty;
			Singleton<AcDgGuiWindowMessage>.Instance.m_messageQueue.Clear();
			Singleton<AcDgGuiWindowMessage>.Instance.m_messageQueue.Enqueue( new AcDgMessageQueue( aText, aIsFlush, aIsAutoFlush ) );
		}
	}
	
	/*
	 * ゲーム中のテキストをクリアする。
	 */
	public static void ClearMsgText()
	{
		// Does nothing before the window is marked ready.
		if( !IsReady() ) { return; }
		
		// Empties the window right away without touching the queue. The backup is cleared so a
		// reopen does not restore old text.
		Singleton<AcDgGuiWindowMessage>.Instance.m_backupText = string.Empty;
		Singleton<AcMessageWindow>.Instance.SetLineCount( 2 );
		Singleton<AcMessageWindow>.Instance.SetMessage( string.Empty );
	}
	
	/*
	 * ゲーム中のテキストを新規作成する。
	 * @param[in] aTextList 文字列１（、文字列２...）
	 */
	public static void NewMsgText( params string[] aTextList )
	{
		// Clears the window, then queues each string as an appended, auto-refreshing entry. They
		// show one per m_minTimeMessageDisplay interval, stacked up to m_messageLineCount lines.
		ClearMsgText();
		
		foreach( string currentText in aTextList )
		{
			PushMsgText( currentText, false, true );
		}
	}
	
	/*
	 * ゲーム中テキストの表示メッセージ枠を取得する。
	 */
	public static UIPanel GetMessagePanel()
	{
		// Null until SetMessagePanel registers a panel.
		return Singleton<AcDgGuiWindowMessage>.Instance.m_messagePanel;
	}
	
#region 文字列出力用便利関数
	
	/*
	 * メッセージキューにメッセージを出力する。
	 * @param[in] aKey 文字列キー
	 * @param[in] aIsRefresh リフレッシュするか
	 * @param[in] aIsAutoRefresh 自動リフレッシュ機能を使いたいか
	 * @param[in] aArgs 置換パラメータリスト
	 */
	public static void PushMessageConvert( string aKey, bool aIsRefresh, bool aIsAutoRefresh, params object[] aArgs )
	{
		// Formats the localized key with its arguments through i18n.Hash, then queues the result
		// with PushMsgText's rules, including the drop while a dialog is open.
		PushMsgText( i18n.Inst.Format( aKey, i18n.Hash( aArgs ) ), aIsRefresh, aIsAutoRefresh );
	}

	/*
	 * メッセージキューにメッセージを出力する。
	 * @param[in] aKey 文字列キー
	 * @param[in] aIsRefresh リフレッシュするか
	 * @param[in] aIsAutoRefresh 自動リフレッシュ機能を使いたいか
	 */
	public static void PushMessageConvert( string aKey, bool aIsRefresh, bool aIsAutorefresh )
	{
		PushMsgText( i18n.Inst.Format( aKey ), aIsRefresh, aIsAutorefresh );
	}
	
	/*
	 * メッセージキューにメッセージを出力する。
	 * @param[in] aKey 文字列キー
	 * @param[in] aIsRefresh リフレッシュするか
	 * @param[in] aIsAutoRefresh 自動リフレッシュ機能を使いたいか
	 * @param[in] aArgs 置換パラメータリスト
	 */
	public static void PushMessageConvertForce( string aKey, bool aIsRefresh, bool aIsAutoRefresh, params object[] aArgs )
	{
		// Same formatting as PushMessageConvert, but it goes through PushMsgTextForce, which
		// empties the queue first.
		PushMsgTextForce( i18n.Inst.Format( aKey, i18n.Hash( aArgs ) ), aIsRefresh, aIsAutoRefresh );
	}
	
	/*
	 * メッセージキューにメッセージを出力する。
	 * @param[in] aKey 文字列キー
	 * @param[in] aIsRefresh リフレッシュするか
	 * @param[in] aIsAutoRefresh 自動リフレッシュ機能を使いたいか
	 */
	public static void PushMessageConvertForce( string aKey, bool aIsRefresh, bool aIsAutorefresh )
	{
		PushMsgTextForce( i18n.Inst.Format( aKey ), aIsRefresh, aIsAutorefresh );
	}
	
#endregion
	
	public static void ChangeUiPanelMode( EDgAlphaTweenerMode aMode )
	{
		// Needs SetMessagePanel to have run, because it works on the registered panel.
		AcDgUtility.SetAlphaTweenerConfiguration( Singleton<AcDgGuiWindowMessage>.Instance.m_messagePanel, aMode );
	}
	
	public static void SetMessagePanel( UIPanel aPanel )
	{
		// Each call adds a TweenAlpha component to the panel's GameObject.
		Singleton<AcDgGuiWindowMessage>.Instance.m_messagePanel = aPanel;
		
		//初期状態で無効化しておく
		TweenAlpha currentTween = Singleton<AcDgGuiWindowMessage>.Instance.m_messagePanel.gameObject.AddComponent<TweenAlpha>();
		// The new tween is disabled so it does not play until something configures it.
		currentTween.enabled = false;
	}
	
	public static void ResetConfirmDialog()
	{
		// Routes the dialog's button events to this GameObject, where ChoiceYes, ChoiceNo,
		// OnButtonYes and OnButtonNo live.
		Singleton<AcYesNoDialog>.Instance.EventReceiver = Singleton<AcDgGuiWindowMessage>.Instance.gameObject;
	}
	
	/// <summary>
	/// Setting this true lets the Start coroutine start the queue loop.
	/// </summary>
	public static void SetIsReadyMessageWindow( bool aIsReady ) { Singleton<AcDgGuiWindowMessage>.Instance.m_isReadyMessageWindow = aIsReady; }
	/// <summary>
	/// Takes effect at the next MessageWindowOpen, which applies it to the window collider.
	/// </summary>
	public static void SetIsMessageWindowColliderEnable( bool aIsEnable ) { Singleton<AcDgGuiWindowMessage>.Instance.m_isEnableMessageWindowCollider = aIsEnable; }
	/// <summary>
	/// Controls whether Update closes the window after its auto-clear.
	/// </summary>
	public static void SetIsEnableAutoClose( bool aIsEnable ) { Singleton<AcDgGuiWindowMessage>.Instance.m_isEnableAutoClose = aIsEnable; }
	
	/*
	 * 会話設定を読み込む秒数を設定する
	 */
	public static void SetMessageCharaWaitTime( float aWaitTime )
	{
		// Checks this singleton's validity, then writes the wait time on the message window.
		if( !Singleton<AcDgGuiWindowMessage>.IsValid ) { return; }
		Singleton<AcMessageWindow>.Instance.m_messageWaitTime = aWaitTime;
	}
	
#region ユーザメソッド
	
	public static void ClearMessageQueue() { Singleton<AcDgGuiWindowMessage>.Instance.m_messageQueue.Clear(); }
	
#endregion
	
#endregion
	
#region Unity関連

	protected override void Awake()
	{
		base.Awake();
		
		// Subscribes to the global WINDOW_OPEN and WINDOW_CLOSE events so other windows can close
		// and reopen the message window.
		m_event = LcSingleton<LcEventManager<EDgEventId>>.Instance.CreateEventHandler( this );
		m_event.RegistEventCallbackFunction( EDgEventId.WINDOW_OPEN, _eventCallback_WINDOW_OPEN, false );
		m_event.RegistEventCallbackFunction( EDgEventId.WINDOW_CLOSE, _eventCallback_WINDOW_CLOSE, false );
		
		m_windowOpenCount = 0;
		// The queue and its lock are created here, so static pushes before Awake would have
		// nothing to use.
		m_messageQueue = new Queue<AcDgMessageQueue>();
		m_messageQueueLock = new object();
		
		m_isReadyMessageWindow = false;
		m_isEnableMessageWindowCollider = false;
		// Auto close defaults to on and the collider to off.
		m_isEnableAutoClose = true;
	}
	
	/*
	 * コンポーネントのアクティブ化。
	 */
	System.Collections.IEnumerator Start()
	{
		// Polls each frame until the ready flag is set, then starts the endless queue coroutine
		// once.
		while( !m_isReadyMessageWindow ) { yield return 0; }
		
		StartCoroutine( _coroutineMessageUpdate() );
	}
	
	/*
	 * フレーム更新。
	 */
	void Update()
	{
		// The countdown runs only while the window is ready and open, no dialog is showing, the
		// last entry asked for auto refresh and AcMessagePlayer is not playing.
		if( !m_isReadyMessageWindow ) { return; }
		if( !Singleton<AcMessageWindow>.Instance.IsOpen() ) { return; }

		// YESNOが開いていたら抜ける
		if( IsOpenConfirm() ) { return; }
		
		// 自動リフレッシュ機能OFF
		if( !m_isAutoReflesh ) { return; }
		if( Singleton<AcMessagePlayer>.Instance.IsPlaying ) { return; }
		
		// _setClearText restarts this on every display, so with 3.0 seconds the text clears three
		// idle seconds after the last update.
		m_elapsedTimeClearText -= Time.deltaTime;
		if( m_elapsedTimeClearText <= 0 )
		{
			// Clears only when the window still shows the text recorded by _setClearText, or
			// nothing was recorded. Text that has changed since then is left as it is.
			if( string.IsNullOrEmpty( m_currentText ) || m_currentText == Singleton<AcMessageWindow>.Instance.GetText() ) {
				Singleton<AcMessageWindow>.Instance.SetMessage( string.Empty );
				m_currentText = string.Empty;
				
				if( m_isEnableAutoClose ) {
					Close();
				}
			}
			
			// Auto refresh is switched off either way, so the clear is tried once per countdown.
			m_isAutoReflesh = false;
		}
	}
	
#endregion

#region コルーチン
	
	/*
	 * テキスト切り替えのコルーチン
	 */
	System.Collections.IEnumerator _coroutineMessageUpdate()
	{
		// Handles at most one entry per pass, then yields.
		while( true )
		{
			if( 0 < m_messageQueue.Count ) {
				// 開いていなかったら開く
				if( !Singleton<AcMessageWindow>.Instance.IsOpen() ) {
					// A non-forced Open, which goes ahead here because the queue is not empty.
					Open();
				}
				
				lock( m_messageQueueLock ) {
					AcDgMessageQueue currentMsgQueue = m_messageQueue.Dequeue();
					// The entry is displayed while the lock is held, so a push cannot interleave
					// with the dequeue.
					_displayMesasge( currentMsgQueue.Text, currentMsgQueue.IsFlash );
					m_isAutoReflesh = currentMsgQueue.IsAutoRefresh;
				}
				
				// 次のテキストを出すまでの最低限の時間をあける
				yield return new WaitForSeconds( m_minTimeMessageDisplay );
			}
			else {
				// With nothing queued, checks again next frame.
				yield return 0;
			}
		}
	}
	
#endregion

#region 非公開メソッド
	
	/*
	 * テキストウィンドウに文字列をセットする
	 * @param[in] aText  設定する文字列
	 * @param[in] aIsFlush テキストをフラッシュするか
	 */
	void _displayMesasge( string aText, bool aIsFlush = false )
	{
		string viewMessage = string.Empty;
		
		// 表示するメッセージを作る
		if( !aIsFlush )
		{
			// Append mode starts from what the window currently shows.
			viewMessage = Singleton<AcMessageWindow>.Instance.GetText();	// 表示中のテキスト
			if( viewMessage == string.Empty ) {
				viewMessage = aText;
			}
			else {
				viewMessage = viewMessage + "\n" + aText;					// 表示中のテキストに改行を入れて追加する
			}
			
			// Literal backslash-n sequences become real breaks before the split below, so they
			// count as lines in the trim.
			viewMessage = viewMessage.Replace( "\\n", "\n" );
			
			if( !string.IsNullOrEmpty( viewMessage ) )
			{
				string[] viewMessageLines = viewMessage.Split( '\n' );
				if( m_messageLineCount < viewMessageLines.Length )
				{
					// Keeps the last lines. With two lines, a window showing "A\nB" plus the new
					// text "C" gives three lines, topLineNumber 1 and the result "B\nC".
					int topLineNumber = viewMessageLines.Length - m_messageLineCount;
					viewMessage = string.Empty;
					
					for( int lineNumber = 0; lineNumber < m_messageLineCount; lineNumber++ )
					{
						if( !string.IsNullOrEmpty( viewMessage ) ) { viewMessage += "\n"; }
						viewMessage += viewMessageLines[lineNumber + topLineNumber];
					}
				}
			}
		}
		else {
			// Flush mode replaces the text outright and skips the line trim.
			viewMessage = aText;
		}

		
		// 念のため非表示状態のウィンドウには処理しないで覚える
		if(	Singleton<AcMessageWindow>.Instance.gameObject.activeSelf &&
			Singleton<AcMessageWindow>.Instance.IsOpen() )
		{
			// The text is written to the window only when it is active and open. Otherwise it goes
			// into m_backupText for MessageWindowOpen to show later.
			Singleton<AcMessageWindow>.Instance.SetLineCount( 2 );
			Singleton<AcMessageWindow>.Instance.SetMessage( viewMessage );
			// Reading the text back records what the window really holds, so Update's comparison
			// matches it.
			viewMessage = Singleton<AcMessageWindow>.Instance.GetText(); //表示した部分のみ登録する
		}
		else {
			m_backupText = viewMessage;
		}

		
		// Restarts the auto-clear countdown for this text.
		_setClearText( viewMessage );
	}
	
#endregion

#region グローバルイベント

	/**
	* ウインドウ表示イベント。
	*/
	void _eventCallback_WINDOW_OPEN( object aSender, object[] aArgs )
	{
		// Events with null or empty arguments are ignored and not counted.
		if( LcUtility.IsNullOrEmptyArray( aArgs ) ) { return; }
		
		//オープンされたウインドウの数
		m_windowOpenCount++;

		// Any other window opening closes the message window, and Close saves its text.
		Close();
	}

	/**
	* ウインドウ非表示イベント。
	*/
	void _eventCallback_WINDOW_CLOSE( object aSender, object[] aArgs )
	{
		// Uses the same empty-argument filter as the open event, so open and close counts stay
		// paired.
		if( LcUtility.IsNullOrEmptyArray( aArgs ) ) { return; }
		
		//オープンされたウインドウの数
		m_windowOpenCount--;
		
		// When the count reaches zero or below, it is clamped to 0 and the window reopens, but
		// only if messages are queued. For example, two opens then two closes reopen it after the
		// second close.
		if( m_windowOpenCount <= 0 )
		{
			m_windowOpenCount = 0;
			Open();
		}
	}
	
#endregion
	
	
#region コールドバック関連
	
	/*
	 * ゲーム中のテキストをクリアする設定。
	 * @param[in] aText メッセージ
	 */
	void _setClearText( string aText )
	{
		// クリア用のテキストをセットしてカウンターをスタートする
		m_currentText = aText;
		// Each displayed text gets the full interval again.
		m_elapsedTimeClearText = m_intervalClearText;
	}
	
	/*
	 *  OkもしくはYesを押した時のコールバック
	 */
	public void OnButtonYes()
	{
		// Invoked only if set, and left set afterwards, so another press calls it again.
		if( null != m_callbackYes ) {
			m_callbackYes();
		}
	}
	
	/*
	 *  カンセルもしくはNoを押した時のコールバック
	 */
	public void OnButtonNo()
	{
		if( null != m_callbackNo ) {
			m_callbackNo();
		}
	}
	
	/*
	 *  Yesボタンを押された時のコールバック（onclickから呼ばれることを想定）
	 */
	public void ChoiceYes()
	{
		OnButtonYes();
	}
	
	/*
	 *  Noボタンを押された時のコールバック（onclickから呼ばれることを想定）
	 */
	public void ChoiceNo()
	{
		OnButtonNo();
	}
	
	/*
	 * [uic] メッセージウィンドウ（テキストウィンドウ）オープン時のコールバック
	 */
	public void MessageWindowOpen()
	{
		// 表示するものがあれば表示する
		if( !string.IsNullOrEmpty( m_backupText ) ) {
			// Restores text saved by Close, or text that _displayMesasge stored while the window
			// was hidden.
			Singleton<AcMessageWindow>.Instance.SetMessage( m_backupText );
		}
		
		// 自動クリア設定をする
		_setClearText( Singleton<AcMessageWindow>.Instance.GetText() );
		
		// コライダーの有効設定
		Singleton<AcMessageWindow>.Instance.SetColliderEnable( m_isEnableMessageWindowCollider );
	}
	
#endregion


	/*
	 * YESボタンのテキストを取得する
	 * @param[in] aText この文字が設定されていれば取得する
	 * @return テキスト
	 */
	string _getButtonTextYes( string aText )
	{
		// A non-empty caller text wins. Null or empty falls back to the localized TX_UI_YES text.
		if( !string.IsNullOrEmpty( aText ) )
		{
			return aText;
		}

		return AcGameUtility.ConvertText( "TX_UI_YES" );		// YES
	}
	
	/*
	 * NOボタンのテキストを取得する
	 * @param[in] aText この文字が設定されていれば取得する
	 * @return テキスト
	 */
	string _getButtonTextNo( string aText )
	{
		// Same rule as the YES label, with TX_UI_NO as the fallback.
		if( !string.IsNullOrEmpty( aText ) )
		{
			return aText;
		}

		return AcGameUtility.ConvertText( "TX_UI_NO" );		// NO
	}

	/*
	 * FIELD
	 */
	
	private LcEvent<EDgEventId>                         m_event;
	/// <summary>
	/// Number of other windows open, counted from the global events and never left below zero by
	/// the close handler.
	/// </summary>
	private int                                         m_windowOpenCount;

	// YesNoダイアログのコールバック
	private System.Action m_callbackYes;
	/// <summary>
	/// Both callbacks are replaced together by OpenDialog and OpenDialogConvert.
	/// </summary>
	private System.Action m_callbackNo;
	/// <summary>
	/// Set by Close and by a display to a hidden window. Cleared by pushes and ClearMsgText.
	/// </summary>
	string m_backupText;			///< メッセージバックアップ用

	// ゲーム中テキスト用
	string m_currentText;			///< 現状のテキスト
	/// <summary>
	/// Seconds left before Update auto-clears the text.
	/// </summary>
	float m_elapsedTimeClearText;
	
	Queue<AcDgMessageQueue> m_messageQueue;		///<メッセージキュー
	/// <summary>
	/// Taken from the last dequeued entry. Update turns it off once the countdown expires.
	/// </summary>
	bool m_isAutoReflesh;						///<自動リフレッシュするか

	/// <summary>
	/// Guards the queue between pushes and the dequeue in the coroutine.
	/// </summary>
	object m_messageQueueLock;					///< ロックオブジェクト

	UIPanel m_messagePanel;						///< 表示メッセージ枠
	
	/// <summary>
	/// Stays false from Awake until SetIsReadyMessageWindow(true).
	/// </summary>
	bool m_isReadyMessageWindow;				///< メッセージウィンドウは有効か
	bool m_isEnableMessageWindowCollider;		///< メッセージウィンドウを押して抜けることができるか
	bool m_isEnableAutoClose;					///< ウィンドウを自動で閉じるか
}
