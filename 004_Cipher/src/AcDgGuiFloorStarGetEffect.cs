/*
 * Drives the floor clear screen inside the star effect. Awake hides the background, buttons,
 * colliders and star icons. When the background tween ends, OnTweenEndBg shows the stars already
 * held and, if stars were gained, animates the next ones and counts them. After the last star
 * animation (or at once when none were gained, or on OnLwfStop) the star LWF is moved forward, the
 * clear message waits for the message window to close, and the buttons are enabled. Forward
 * completes the floor; escape asks for confirmation and, on yes, sends the game home.
 */
using UnityEngine;

using System.Collections;


/// <summary>
/// アイテムの獲得演出の一部.
/// </summary>
public class AcDgGuiFloorStarGetEffect : MonoBehaviour
{
	[SerializeField]
	GameObject			m_goEffectBgRoot		= null;	//!< 背景再生ルートオブジェクト.

	[SerializeField]
	UIButton[]			m_btnList				= null;	//!< ボタンへの参照リスト.
	[SerializeField]
	Collider[]			m_colButtonList			= null;	//!< ボタンのコライダ一覧.

	[SerializeField]
	AcLwfPlayer			m_lwfComplate			= null;	//!< 完了ラベル.
	[SerializeField]
	AcNguiSpriteResizer	m_resizer				= null;	//!< リサイズクラス.
	[SerializeField]
	UISprite[]			m_spHoldStarList		= null;	//!< 保持している星表示へのリファレンス.
	[SerializeField]
	AcDgGuiSpriteFloorNo[]
						m_spFloorNoList			= null;	//!< フロア番号.
	
	[SerializeField]
	GameObject[]		m_goStarSetList			= null;	//!< 星のアニメ再生.
	[SerializeField]
	Transform[]			m_tfStarLwfList			= null;	//!< Lwfのtransform.

	[SerializeField]
	float				m_offsetStarSet			= 90.0f;	//!< 星一つ分のオフセット.

	
	int		m_holdStarCount;	//!< 保持している星数.
	int		m_getStarCount;		//!< 獲得した星数.
	/// <summary>
	/// Counts of star tweens started and finished in one OnTweenEndBg pass; when they are equal,
	/// the last one has ended.
	/// </summary>
	int		m_animationRequestCount;
	int		m_animationEndCount;
	
	/// <summary>
	/// Kept so the message can be pushed again if the escape dialog is declined.
	/// </summary>
	string		m_floorFinishText	= null;	//!< フロア制覇時のテキスト.

	/// <summary>
	/// フロアクリア演出スタートして星割れ演出の表示
	/// </summary>
	public void InvisibleStarSet()
	{
		foreach( var goStarSet in this.m_goStarSetList ) {
			// Shrinks each star set to zero over half a second.
			iTween.ScaleTo( goStarSet, iTween.Hash( "x", 0.0f, "y", 0.0f, "time", 0.5f ) );
		}
	}

//----------------------------------------------------------------
// MonoBehavior events.
//----------------------------------------------------------------
	
	/// <summary>
	/// 起動時処理.
	/// </summary>
	void Awake()
	{
		this.m_goEffectBgRoot.SetActive( false );
		this._setButtonObjectActive( false );
		this._setButtonColliderEnable( false );
		this._setHoldStarVisible( 0 );
	}

	/// <summary>
	/// 開始時処理.
	/// </summary>
	void Start()
	{
		if( Singleton<AcDgGuiCommon>.Instance != null ) {
			// Resizing runs only when the common GUI instance exists.
			this.m_resizer.Resize( Singleton<AcDgGuiCommon>.Instance.DgGuiUiRoot, true );
		}
	}

// inner methods.

	/// <summary>
	/// ボタンオブジェクトの有効状態を設定する.
	/// </summary>
	void _setButtonObjectActive( bool aIsActive )
	{
		foreach( var btn in this.m_btnList ) {
			btn.gameObject.SetActive( aIsActive );
		}
	}

	/// <summary>
	/// ボタンコライダの有効状態を設定する.
	/// </summary>
	void _setButtonColliderEnable( bool aIsEnable )
	{
		foreach( var col in this.m_colButtonList ) {
			col.enabled		= aIsEnable;
		}
	}

	/// <summary>
	/// 保持星数の表示.
	/// </summary>
	void _setHoldStarVisible( int aCount )
	{
		//! 元々持っている星を表示.
		for( int i = 0; i < m_spHoldStarList.Length; i++ ) {

			// Icons below aCount are shown with their tweens turned off, so held stars appear
			// without animating; the rest are hidden. For example, aCount 2 with 5 icons shows 0
			// and 1 and hides 2 to 4.
			bool	isActive	= (i < aCount);
			m_spHoldStarList[ i ].gameObject.SetActive( isActive );
			if( isActive == true ) {

				//! これまで持っていた分はTween殺しておく.
				var	usedTweens	= m_spHoldStarList[ i ].gameObject.GetComponents<UITweener>();
				foreach( var tween in usedTweens ) {
					tween.enabled = false;
				}
			}
		}
	}

	/// <summary>
	/// 背景演出終了時処理.
	/// </summary>
	public void OnTweenEndBg()
	{
		this.m_goEffectBgRoot.SetActive( true );
		this._setHoldStarVisible( this.m_holdStarCount );

		//! 星のアニメーション有効化.
		if( 0 < this.m_getStarCount ) {

			//! 終点判定をクリア.
			this.m_animationEndCount		= 0;
			this.m_animationRequestCount	= 0;

			for( int i = 0; i < this.m_getStarCount; i++ ) {
				// Gained stars start right after the held ones. With 2 held, 3 gained and 4 icons,
				// indices 2 and 3 animate, index 4 stops the loop, and the request count is 2.
				int		starIdx	= i + this.m_holdStarCount;
				
				//! 星数オーバー.
				if( this.m_spHoldStarList.Length <= starIdx ) {
					break;
				}

				var	tweens	= this.m_spHoldStarList[ starIdx ].gameObject.GetComponents<UITweener>();
				foreach( var tween in tweens ) {
					tween.enabled	= true;
				}
				this.m_spHoldStarList[ starIdx ].gameObject.SetActive( true );
				this.m_animationRequestCount++;
			}
		}
		//! レベルアップしていない.
		else {
			// With no stars gained, the finishing steps run now instead of waiting for
			// OnTweenEndStarGet.
			this._setStarLwfDepth();

			//! メッセージウインドウをこちらで表示する.
			this.m_floorFinishText	= AcGameUtility.ConvertText( "TX_DG_CLEAR00", "hero", AcDgHero.FloorHero.ColoredName );
			this.StartCoroutine( this._waitMessageWindowClose() );

			this._setupConfirmButton();
		}
	}

	/// <summary>
	/// 星の獲得演出終了時処理.
	/// </summary>
	public void OnTweenEndStarGet()
	{
		this.m_animationEndCount++;

		//! 終点判定.
		if( this.m_animationEndCount != this.m_animationRequestCount ) {
			return;
		}

		this._setStarLwfDepth();

		//! メッセージウインドウをこちらで表示する.
		this.m_floorFinishText	= AcGameUtility.ConvertText( "TX_DG_CLEAR00", "hero", AcDgHero.FloorHero.ColoredName );
		this.StartCoroutine( this._waitMessageWindowClose() );
		this._setupConfirmButton();
	}

	/// <summary>
	/// Lwf再生終了時処理.
	/// </summary>
	public void OnLwfStop()
	{
		//! メッセージウインドウをこちらで表示する.
		this.m_floorFinishText	= AcGameUtility.ConvertText( "TX_DG_CLEAR00", "hero", AcDgHero.FloorHero.ColoredName );
		this.StartCoroutine( this._waitMessageWindowClose() );
		this._setStarLwfDepth();

		this._setupConfirmButton();
	}

	void _setStarLwfDepth()
	{
		var	position	= new Vector3();
		foreach( var starLwf in this.m_tfStarLwfList ) {
			position		= starLwf.localPosition;
			// Moves each star LWF to z -0.1 while keeping its x and y.
			position.z		= -0.1f;
			starLwf.localPosition	= position;
		}
	}

	/// <summary>
	/// ボタン「先へ」
	/// </summary>
	public void OnButtonForward()
	{
		// Forward reports a normal-move floor completion with the value 1.
		AcDgGameController.Instance.SetFloorComplete( Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NORMAL_MOVE, 1 );
	}

	/// <summary>
	/// ボタン「脱出」.
	/// </summary>
	public void OnButtonEscape()
	{
		Singleton<AcYesNoWindow>.Instance.SetButtonText(
			AcGameUtility.ConvertText( "TX_UI_YES" ),
			AcGameUtility.ConvertText( "TX_UI_NO" ) );

		//! yes/noダイアログを生成.
		Singleton<AcYesNoWindow>.Instance.OpenYesNo(
			"脱出確認",	// 仮置き.
			AcGameUtility.ConvertText( "TX_DG_CLEAR01" ),
			this._cbEscapeYesNo, null,	// yes/no用のコールバックを指定.
			true
			);
	}

	/// <summary>
	/// 脱出ダイアログコールバック.
	/// yes/noのリザルト値が返される.
	/// </summary>
	void _cbEscapeYesNo( bool aIsYes )
	{
		if( aIsYes == true ) {

			// Yes shrinks the stars, hides the buttons, records ESCAPE as the exit reason, sends
			// the game home and closes the message window; No pushes the clear message again.
			this.InvisibleStarSet();

			//! ボタンを非アクティブにしておく.
			this._setButtonObjectActive( false );

			//! ゲームステート終了を設定.
			AcDgRecorder.SetExitReason( Protocol.ResultDungeon.ESCAPE, 0, string.Empty );
			AcDgGameController.Instance.GoHome( Protocol.ResultDungeon.ESCAPE, AcDgUtility.GetGameProgressStatusTypeEnd(), 0.0f );
			AcDgGuiWindowMessage.Close();
		}
		else {
			AcDgGuiWindowMessage.PushMsgTextForce( this.m_floorFinishText, true, false );
		}
	}

	IEnumerator _waitMessageWindowClose()
	{
		// Polls once per frame until the shared message window is closed, then pushes and opens
		// the clear message.
		while( Singleton<AcMessageWindow>.Instance.IsOpen() == true ) {
			yield return 0;
		}
		AcDgGuiWindowMessage.PushMsgTextForce( this.m_floorFinishText, true, false );
		AcDgGuiWindowMessage.Open( false );
	}

	/// <summary>
	/// 確認ボタンの設定を行う.
	/// </summary>
	void _setupConfirmButton()
	{
		// In the tutorial dungeon, only the escape button is offered.
		if( AcDgInfoManager.IsTutorialDungeon() == true ) {
			this._setButtonTutorial();
		}
		else {
			this._setButtonObjectActive( true );
			this._setButtonColliderEnable( true );
		}
	}

	/// <summary>
	/// チュートリアル時のボタン設定.
	/// </summary>
	void _setButtonTutorial()
	{
		// Needs at least two entries in both m_btnList and m_colButtonList. Index 0 is hidden;
		// index 1 is shown, made clickable and centred at x 0.
		this.m_btnList[ 0 ].gameObject.SetActive( false );	// ダンジョンを進むボタンを消去.
		this.m_btnList[ 1 ].gameObject.SetActive( true );	// 脱出ボタンを有効化.
		this.m_colButtonList[ 1 ].enabled	= true;			// 脱出ボタンを有効化.

		//! 脱出ボタンを中央に.
		Vector3		position	= this.m_btnList[ 1 ].transform.localPosition;
		position.x		= 0.0f;
		this.m_btnList[ 1 ].transform.localPosition	= position;
	}
}
