/*
 * Runs the dungeon options menu window. Start copies four template tweens onto every button,
 * giving each a Y position from its index plus staggered delays, and adds them to the base class's
 * open and close tween groups. Opening shows the background mask, puts the dungeon camera in GUI
 * mode and keeps button colliders off until the open group finishes. Closing turns GUI mode off.
 * Most button handlers close this window, set GUI mode back on, and start a coroutine that waits
 * for the panel they opened to finish opening and then close before GUI mode is switched off.
 */
using UnityEngine;
using System.Collections;

// オプションウィンドウクラス
public class AcDgGuiOptionNew : AcWindowBaseMultiTween<AcDgGuiOptionNew>
{
#region variable

	// マスク画像
	[SerializeField]	private GameObject		m_goBgMask			= null;
	// 空のサイズを合わせるコンポーネント
	[SerializeField]	private AcNguiSpriteResizer	m_spriteResizer	= null;
	// クエストリストを監視するコンポーネント
	[SerializeField]	private AcDgGuiOptionQuestListObserver	m_questListObserver	= null;

	// ウィンドウの開閉トゥイーンコンポーネント
	[SerializeField]	private TweenPosition	m_tweenOpenPosition	= null;
	[SerializeField]	private TweenAlpha		m_tweenOpenAlpha	= null;
	[SerializeField]	private TweenPosition	m_tweenClosePosition	= null;
	[SerializeField]	private TweenAlpha		m_tweenCloseAlpha	= null;

	// 各ボタンのゲームオブジェクト
	[SerializeField]	private GameObject[]	m_buttonList	= null;
	// 各ボタンのコライダーコンポーネント
	[SerializeField]	private Collider[]	m_colButtonList	= null;

	// 各ボタン開始遅延時間
	[SerializeField]	private float		m_delayOffset		= 0.1f;
	// 先頭ボタン開始座標Y
	[SerializeField]	private float		m_startPositionY	= 240.0f;
	// 各ボタン座標Yオフセット
	[SerializeField]	private float		m_offsetPositionY	= -120.0f;

	// デバッグボタン
	[SerializeField]	private GameObject	m_goDebugButton	= null;

	// 背景のトゥイーンコンポーネント
	[SerializeField]	private TweenAlpha	m_twAlphaBg			= null;

	// オプション設定Prefab
	[SerializeField]	private GameObject		m_prefabOptionMenu	= null;
	protected AcTownOptionMenu					m_optionMenu		= null;

#endregion			// variable

#region public

	public AcDgGuiOptionNew() {}

	/// <summary>
	/// Colliders stay off while the buttons animate in; OnFinishedTween turns them back on once the
	/// sequence reaches Show.
	/// </summary>
	public override void WindowOpen() {
		m_goBgMask.SetActive(true);
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(true);
		AcGameUtility.PlayTweenBeginning(m_twAlphaBg, true);
		
		LcUtility.SetColliderEnabledArray(false, m_colButtonList);
		
		base.WindowOpen();
	}
	
	/// <summary>
	/// Colliders are disabled again so no button can be pressed while the menu animates out.
	/// </summary>
	public override void WindowClose() {
		m_goDebugButton.SetActive(false);	// リセット
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(false);
		AcGameUtility.PlayTweenBeginning(m_twAlphaBg, false);
		
		LcUtility.SetColliderEnabledArray(false, m_colButtonList);
		
		base.WindowClose();
	}

	/// <summary>
	/// Static entry point for callers without a reference; it forwards to the live instance and
	/// does nothing when none exists.
	/// </summary>
	public static void ResizeMaskBg(UIRoot aUiRoot) {
		// この画面が使われていないときは処理しない.
		if(Singleton<AcDgGuiOptionNew>.Instance == null)	{ return; }
		Singleton<AcDgGuiOptionNew>.Instance._resizeMaskBg(aUiRoot);
	}

	protected override void Awake() {
		base.Awake();
		
		m_goBgMask.SetActive(false);

		m_questListObserver.enabled	= false;

		// These four tweens are only templates copied onto each button in Start, so they are
		// switched off here and never play on their own objects.
		m_tweenOpenPosition.enabled	= false;
		m_tweenOpenAlpha.enabled	= false;
		m_tweenClosePosition.enabled	= false;
		m_tweenCloseAlpha.enabled	= false;
	}

	private void Start() {

		// リセット
		m_goDebugButton.SetActive(false);

		for(int i = 0; i < m_buttonList.Length; ++i) {
			GameObject	buttonGameObject	= m_buttonList[i];

			// Worked example with the defaults and three buttons: Y is 240, 120 and 0. Open delays
			// are 0, 0.1 and 0.2 s. Close delays run the other way, 0.2, 0.1 and 0 s, so the last
			// button leaves first.
			float	positionY	= m_startPositionY + m_offsetPositionY * i;
			float	delayOpen	= m_delayOffset * i;
			float	delayClose	= m_delayOffset * (m_buttonList.Length - i - 1);

			// 開く
			TweenPosition	twOpenPosition	= buttonGameObject.AddComponent<TweenPosition>();
			AcGameUtility.CopyTweenPosition(twOpenPosition, m_tweenOpenPosition);
			AcGameUtility.SetTweenPositionFromToY(twOpenPosition, positionY);
			twOpenPosition.delay	= delayOpen;

			TweenAlphaList	twOpenAlphaList	= buttonGameObject.AddComponent<TweenAlphaList>();
			AcGameUtility.CopyTweenAlpha(twOpenAlphaList, m_tweenOpenAlpha);
			twOpenAlphaList.delay	= delayOpen;

			// 閉じる
			TweenPosition	twClosePosition	= buttonGameObject.AddComponent<TweenPosition>();
			AcGameUtility.CopyTweenPosition(twClosePosition, m_tweenClosePosition);
			AcGameUtility.SetTweenPositionFromToY(twClosePosition, positionY);
			twClosePosition.delay	= delayClose;

			TweenAlphaList	twCloseAlphaList	= buttonGameObject.AddComponent<TweenAlphaList>();
			AcGameUtility.CopyTweenAlpha(twCloseAlphaList, m_tweenCloseAlpha);
			twCloseAlphaList.delay	= delayClose;

			// 最後のトゥイーンだけイベントを設定
			if(i == 0) {
				EventDelegate	eventDelegate	= new EventDelegate();
				eventDelegate.target	= this;
			    eventDelegate.methodName = "FinishedTween";
				twClosePosition.onFinished.Add(eventDelegate);
			}
			else if(i == m_buttonList.Length - 1) {
				EventDelegate	eventDelegate	= new EventDelegate();
				eventDelegate.target	= this;
			    eventDelegate.methodName = "FinishedTween";
				twOpenPosition.onFinished.Add(eventDelegate);
			}
			
			// グループに追加
			m_multiTweenOpen.AddTween(twOpenPosition);
			m_multiTweenOpen.AddTween(twOpenAlphaList);
			m_multiTweenClose.AddTween(twClosePosition);
			m_multiTweenClose.AddTween(twCloseAlphaList);
		}
		
		StartCoroutine(_crtnStart());
	}
	
	private void Update() {
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))	{ OnButtonReturn(); }
	}

#endregion			// public

#region private

	private IEnumerator _crtnStart() {
		// Yielding 0 resumes the coroutine on the next frame. After that the close group is
		// switched off and the open group is initialized.
		yield return	0;
		
		m_multiTweenClose.SetIsEnabled(false, false);
		m_multiTweenOpen.Initialize(true, false);
	}

	private void _resizeMaskBg(UIRoot aUiRoot) {
		if(aUiRoot == null)	{ return; }
		if(m_spriteResizer == null)	{ return; }
		
		m_spriteResizer.Resize(aUiRoot, true);
	}
	
	// 撤退確認
	private void _cbRetireConfirm(bool aIsYes) {
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(false);
		if(aIsYes)	{ 
			AcDgSoundManager.PlayJingle(EJingle.jingle_hero_gameover00);
			AcDgRecorder.SetExitReason(Protocol.ResultDungeon.LOSE_HOME, 0, string.Empty);
			Singleton<AcDgGameController>.Instance.GoHome(Protocol.ResultDungeon.LOSE_HOME, Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END, 0f);
				}
	}
	
	// オプション生成.
	private AcDgGuiWindowGameConfig _createWindowGameConfig() {
		// The config window is parented beside this menu under the same parent. If the prefab
		// lacks the config component, the instance is destroyed and null is returned.
		GameObject	goWindowOption	= Instantiate(m_prefabOptionMenu) as GameObject;
		if(goWindowOption == null)	{ return(null); }
		
		LcUtility.SetTransformParent(goWindowOption.transform, this.transform.parent);
		
		AcDgGuiWindowGameConfig	guiWindowOption	= goWindowOption.GetComponent<AcDgGuiWindowGameConfig>();
		if(guiWindowOption == null)	{ Destroy(goWindowOption); return(null); }
		
		return(guiWindowOption);
	}

	// オーバーライド
	protected override void OnFinishedTween() {
		// On Show the buttons become pressable and the finished open group is disabled; on Hide
		// the close group is disabled and the background mask is hidden.
		if(m_sequence == ESequence.Show) {	// 開いたとき
			LcUtility.SetColliderEnabledArray(true, m_colButtonList);
			m_multiTweenOpen.SetIsEnabled(false, false);
		}
		else if(m_sequence == ESequence.Hide) {	// 閉じたとき			
			m_multiTweenClose.SetIsEnabled(false, false);
			m_goBgMask.SetActive(false);
		}
	}

#endregion			// private

#region callbacks

	public void OnButtonRetire() {
        LcLogger.Debug("OnButtonRetire");
		
		// The prompt is opened before this window closes. Since WindowClose turns GUI mode off,
		// the next lines turn it back on until the prompt has closed.
		Singleton<AcYesNoWindow>.Instance.OpenYesNo(AcGameUtility.ConvertText("TX_UI_DG_MENU00"), AcGameUtility.ConvertText("TX_DG_CONTINUE03"), _cbRetireConfirm, null, true);
		
		WindowClose();
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(true);
		StartCoroutine(_crtnOnButtonRetire());
	}
	
	private IEnumerator _crtnOnButtonRetire() {
		// First waits until the prompt has finished opening, then until it no longer reports that
		// state, which marks it closed.
		while(!Singleton<AcYesNoWindow>.Instance.IsOpenComplete()) { yield return(null); }
		while(Singleton<AcYesNoWindow>.Instance.IsOpenComplete()) { yield return(null); }
		
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(false);
	}
	
	public void OnButtonQuestList() {
		LcLogger.Debug("OnButtonQuestList");
		
		// The bottom bar slides out here; enabling the observer makes it slide back in once the
		// quest window no longer exists.
		AcDgGuiBaseBottom.SlideOut();
		Singleton<AcQuestPanel>.Instance.OpenList();
		m_questListObserver.enabled	= true;
		
		WindowClose();
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(true);
		StartCoroutine(_crtnOnButtonQuestList());
	}
	
	private IEnumerator _crtnOnButtonQuestList() {
		while(!Singleton<AcQuestWindow>.Instance.IsOpenComplete()) { yield return(null); }
		while(Singleton<AcQuestWindow>.Instance.IsOpenComplete()) { yield return(null); }
		
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(false);
	}
	
	public void OnButtonHelp() {
		Singleton<AcHelpPanel>.Instance.OpenList(null);
		
		WindowClose();
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(true);
		StartCoroutine(_crtnOnButtonHelp());
	}
	
	private IEnumerator _crtnOnButtonHelp() {
		while(!Singleton<AcHelpPanel>.Instance.IsOpenComplete) { yield return(null); }
		while(Singleton<AcHelpPanel>.Instance.IsOpenComplete) { yield return(null); }
		
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(false);
	}

	public void OnButtonSetting() {
		this.WindowClose();
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(true);

		StartCoroutine(StateOpenOptionMenu());
	}

	private IEnumerator StateOpenOptionMenu() {
		// After a 0.3 s pause the config window is created, opened and polled each frame. Once it
		// is no longer open, GUI mode is turned off and its instance is destroyed.
		yield return new WaitForSeconds(0.3f);
		
		AcDgGuiWindowGameConfig windowGameConfig = this._createWindowGameConfig();
		windowGameConfig.WindowOpen();
		while (windowGameConfig.IsOpen()) {
			yield return null;
		}
		Singleton<AcDgCamera>.Instance.SetIsGuiMode(false);
		
		Destroy(windowGameConfig.gameObject);
	}

	// 戻る
	public void OnButtonReturn() {
		// Ignored unless the window is in the Show or Open sequence, so Escape or Menu presses
		// while it is closing or hidden do nothing.
		if(m_sequence != ESequence.Show && m_sequence != ESequence.Open)	{ return; }
		
		LcLogger.Debug("OnButtonReturn");
		WindowClose();
	}

	public void OnButtonDebug() {
		LcLogger.Debug("OnButtonDebug");

		AcDgGuiDebug.Switch();
		WindowClose();
	}

#endregion			// callbacks
}
