/*
 * Shows the floor bonus panel after a floor. After m_delayStart seconds it checks four conditions
 * from AcDgFloorResultRecorder, creates one record row for each condition met, and slides the rows
 * in one after another. When a row's slide ends it calls OnTweenEndGetGold, which adds that row's
 * gold and counts finished rows; once every row has reported, the state becomes Complete. If no
 * condition is met, the callback runs at once and the state goes straight to Complete without
 * showing anything. Close fades the root out, and OnTweenEndAlphaRoot then destroys the rows and
 * moves to Hide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// フロア成功演出.
/// </summary>
public class AcDgGuiFloorResult : Singleton<AcDgGuiFloorResult>
{
	/// <summary>
	/// Lifecycle: None until the first Exec, Running while rows animate, Complete once all rows
	/// have paid out (or none were met), and Hide after the close fade ends.
	/// </summary>
	enum EExecState
	{
		None,	//!< 未実行.
		Running,	//!< 実行中.
		Complete,	//!< 完了.
		Hide,	//!< 消し終わり.
	}

	[SerializeField]
	GameObject		m_goRoot			= null;	//!< 自身のRootオブジェクト.
	[SerializeField]
	TweenAlpha		m_twAlphaRoot		= null;	//!< 透明度アニメ.
	[SerializeField]
	UIPanel			m_panelRoot			= null;	//!< 成功画面.
	[SerializeField]
	UILabel			m_lbTitle			= null;	//!< ベストフロア表示.
	[SerializeField]
	UITweener[]		m_twTitle			= null;	//!< BestFloor.
	[SerializeField]
	GameObject		m_pfbRecord			= null;	//!< 記録用プレハブ.
	
	[SerializeField]
	float			m_delayStart		= 0.5f;	//!< フロアクリア表示までのディレイ.

	[SerializeField]
	Vector3			m_posRecordTopStart	= new Vector3( 700.0f, -35.0f, 0.0f );	//!< 達成内容の上部座標開始位置.
	[SerializeField]
	Vector3			m_posRecordTopEnd	= new Vector3( 0.0f, -35.0f, 0.0f );	//!< 達成内容の上部座標終了位置.
	[SerializeField]
	float			m_recordOffsetY		= -35.0f;	//!< 達成内容のY座標差分.
	[SerializeField]
	float			m_delayTweenStart	= 0.2f;	//!< 達成内容表示までのディレイ.
	[SerializeField]
	float			m_delayTweenOffset	= 0.2f;	//!< 達成内容表示のディレイ間隔.

	/// <summary>
	/// Called directly when no bonus is met; otherwise only OnTweenEndSeparate calls it.
	/// </summary>
	System.Action	m_callback;	//!< 完了時コールバック.

	/// <summary>
	/// Number of rows shown in this run; compared against m_exitPopupCount to detect the end.
	/// </summary>
	int				m_callPopupCount;	//!< ポップアップ出現回数.
	int				m_exitPopupCount;	//!< ポップアップ退出回数.
	EExecState		m_execState;	//!< 実行状態.

	List<AcDgGuiFloorResultRecord>	m_recordList	= null;	//!< レコードインスタンスリスト.
	/// <summary>
	/// Guards the increment and check of m_exitPopupCount in OnTweenEndGetGold.
	/// </summary>
	object			m_lockObj		= null;	//!< ロック用.


	/// <summary>
	/// 演出開始.
	/// </summary>
	/// <param name="aHeroGlobalPosition">現在地.</param>
	/// <param name="aCallback">演出完了時に実行するコールバック.</param>
	public static EResultCodeGame Exec( Vector3 aHeroGlobalPosition, System.Action aCallback = null )
	{
		// Without an instance nothing starts and an error result is returned.
		if( Singleton<AcDgGuiFloorResult>.IsValid == false ) {
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED );
		}
		return Singleton<AcDgGuiFloorResult>.Instance._execNew( aCallback );
	}

	/// <summary>
	/// 実行状態を取得する.
	/// </summary>
	public static bool IsComplete()
	{
		if( Singleton<AcDgGuiFloorResult>.IsValid == false ) {
			return false;
		}
		return Singleton<AcDgGuiFloorResult>.Instance.m_execState == EExecState.Complete;
	}

	/// <summary>
	/// 実行中かを取得する.
	/// </summary>
	public static bool IsRunning()
	{
		if( Singleton<AcDgGuiFloorResult>.IsValid == false ) {
			return false;
		}
		return Singleton<AcDgGuiFloorResult>.Instance.m_execState == EExecState.Running;
	}

	/// <summary>
	/// 演出クローズ.
	/// </summary>
	public static void Close()
	{
		if( Singleton<AcDgGuiFloorResult>.IsValid == false ) {
			return;
		}
		
		Singleton<AcDgGuiFloorResult>.Instance._close();
	}

	/// <summary>
	/// 即時のゴールド取得取得を行う.
	/// </summary>
	public static int GetGoldImmediate()
	{
		if( Singleton<AcDgGuiFloorResult>.IsValid == false ) {
			return 0;
		}

		// Each of the four conditions adds the same FLOOR_BONUS_GOLD master value, in the same
		// order _setupResult checks them. For example, with a bonus of 50 and three conditions
		// met, the result is 150.
		int		gold	= 0;
		int		bonus	= Singleton<AcMasterDataAll>.Instance.GetValue( "FLOOR_BONUS_GOLD" );

		//! 敵からダメージを受けていない.
		if( AcDgFloorResultRecorder.IsNoDamage() == true ) {
			gold += bonus;
		}

		//! 全滅.
		if( AcDgFloorResultRecorder.IsEnemyDefeatAll() == true ) {
			gold += bonus;
		}

		//! 連続撃破.
		if( AcDgFloorResultRecorder.IsComboBonus() == true ) {
			gold += bonus;
		}

		//! 宝残しなし.
		if( AcDgFloorResultRecorder.IsGoldGetAll() == true ) {
			gold += bonus;
		}

		return gold;
	}


	/// <summary>
	/// 起動時処理.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		this.m_execState	= EExecState.None;
		// The panel stays hidden and the fade tween off until a run has rows to show.
		this.m_goRoot.SetActive( false );
		this.m_twAlphaRoot.enabled	= false;

		this.m_recordList	= new List<AcDgGuiFloorResultRecord>();
		this.m_lockObj		= new object();
	}

	/// <summary>
	/// 演出開始.
	/// </summary>
	/// <param name="aCallback">演出完了時に実行するコールバック.</param>
	EResultCodeGame _execNew( System.Action aCallback )
	{
		this.m_callback		= aCallback;
		// State is Running from this call, so IsRunning is already true during the start delay.
		this.m_execState	= EExecState.Running;

		AcIndicatorBase<AcActivityIndicator>.Begin();

		this.StartCoroutine( this._crtnExecNew() );

		return EResultCodeGame.SUCCESS;
	}

	IEnumerator _crtnExecNew()
	{
		yield return new WaitForSeconds( this.m_delayStart );

		// Rebuilds the rows and returns how many conditions were met.
		int		successCount	= this._setupResult();

		//! 1つも達成していなかったら表示を終了.
		if( successCount <= 0 ) {
			// With zero rows the panel never becomes active, so the caller is released here
			// instead of through a later tween.
			if( this.m_callback != null ) {
				this.m_callback();
			}
			this.m_execState	= EExecState.Complete;
			yield break;
		}

		//! タイトル設定.
		this.m_lbTitle.text	= string.Format( "B{0}F FLOOR BONUS", AcDgFloorNoManager.GetCurrentFloorNo() );
		// The title shows the current floor number; each title tween then restarts from its
		// beginning.
		foreach( var tw in this.m_twTitle ) {
			AcGameUtility.PlayTweenBeginning( tw, true );
		}

		//! 項目再生.
		foreach( var record in this.m_recordList ) {
			// All rows start their slide together here, and each waits its own staggered delay set
			// in _setRecordInfo.
			record.PlayTween();
		}

		//! 表示OK.
		this.m_panelRoot.alpha	= 1.0f;
		// Sets the number of reports to expect for this run and restarts the exit count at zero.
		this.m_callPopupCount	= successCount;
		this.m_exitPopupCount	= 0;
		this.m_goRoot.SetActive( true );
	}

	/// <summary>
	/// リザルトのセットアップ.
	/// </summary>
	int _setupResult()
	{
		//! レコード初期化.
		this._destroyRecord();

		//! 状態チェック.
		int		successCount	= 0;
		// Every met condition is worth the same bonus. successCount is passed before it is
		// incremented, so rows get slots 0, 1, 2, 3 in the order their conditions are met.
		int		bonus	= Singleton<AcMasterDataAll>.Instance.GetValue( "FLOOR_BONUS_GOLD" );
		
		//! 敵からダメージを受けていない.
		if( AcDgFloorResultRecorder.IsNoDamage() == true ) {

			this._setRecordInfo( AcGameUtility.ConvertText( "TX_UI_FLOOR_BONUS00" ), bonus, successCount );
			successCount++;
		}

		//! 全滅.
		if( AcDgFloorResultRecorder.IsEnemyDefeatAll() == true ) {

			this._setRecordInfo( AcGameUtility.ConvertText( "TX_UI_FLOOR_BONUS01" ), bonus, successCount );
			successCount++;
		}

		//! 連続撃破.
		if( AcDgFloorResultRecorder.IsComboBonus() == true ) {

			this._setRecordInfo( AcGameUtility.ConvertText( "TX_UI_FLOOR_BONUS02" ), bonus, successCount );
			successCount++;
		}

		//! 宝残しなし.
		if( AcDgFloorResultRecorder.IsGoldGetAll() == true ) {

			this._setRecordInfo( AcGameUtility.ConvertText( "TX_UI_FLOOR_BONUS03" ), bonus, successCount );
			successCount++;
		}

		return	successCount;
	}

	/// <summary>
	/// レコード内容を設定する.
	/// </summary>
	void _setRecordInfo( string aText, int aGold, int aSuccessCount )
	{
		//! 座標を決める.
		Vector3	posStart	= this.m_posRecordTopStart;
		Vector3	posEnd		= this.m_posRecordTopEnd;
		// Rows stack downward by m_recordOffsetY per slot and slide only horizontally, because the
		// end y is copied from the start. With the defaults, slot 2 starts at (700, -105), ends at
		// (0, -105), and waits 0.2 + 0.2 × 2 = 0.6 seconds.
		posStart.y	+= this.m_recordOffsetY * aSuccessCount;
		posEnd.y	= posStart.y;

		//! インスタンス生成.
		GameObject	goRecord	= GameObject.Instantiate( this.m_pfbRecord ) as GameObject;
		// Parented under the root, so the rows show and hide with it.
		LcUtility.SetTransformParent( goRecord.transform, this.m_goRoot.transform,
			posStart, Vector3.one, Quaternion.identity );
		
		AcDgGuiFloorResultRecord	record	= goRecord.GetComponent<AcDgGuiFloorResultRecord>();
		// The row reports its gold back through OnTweenEndGetGold when its slide ends.
		record.SetSuccess( aText, aGold, (this.m_delayTweenStart + (this.m_delayTweenOffset * aSuccessCount)),
			posStart, posEnd, this.OnTweenEndGetGold );

		this.m_recordList.Add( record );
	}

	/// <summary>
	/// レコードを破棄する.
	/// </summary>
	void _destroyRecord()
	{
		for( int i = 0; i < this.m_recordList.Count; i++ ) {
			// DestroyImmediate removes the old rows at once, before _setupResult creates new ones
			// in the same frame.
			GameObject.DestroyImmediate( this.m_recordList[ i ].gameObject );
		}
		this.m_recordList.Clear();
	}
	
	/// <summary>
	/// 実行状態をクローズする.
	/// </summary>
	void _close()
	{
		// Does nothing if no run was started or the fade has already finished.
		if( (this.m_execState == EExecState.None) ||
			(this.m_execState == EExecState.Hide) ) {
			return;
		}

		//! エンドフロアではクローズしない.
		if( AcDgInfoManager.IsSatanBattle() == false ) {
			AcIndicatorBase<AcActivityIndicator>.End();
		}

		// Fades the root; OnTweenEndAlphaRoot finishes the close when this tween ends.
		AcGameUtility.PlayTweenBeginning( this.m_twAlphaRoot, true );
	}

// callback.

	/// <summary>
	/// アニメーション終了時処理( one my )
	/// </summary>
	public void OnTweenEndSeparate()
	{
		if( this.m_callback != null ) {
			this.m_callback();
		}
	}

	/// <summary>
	/// アニメーション終了時処理.
	/// </summary>
	public void OnTweenEndAlphaRoot()
	{
		//! 表示部破棄.
		this._destroyRecord();
		// After this, IsComplete and IsRunning both return false until the next Exec.
		this.m_execState	= EExecState.Hide;
		this.m_goRoot.SetActive( false );
	}

	/// <summary>
	/// ゴールド取得終了コールバック.
	/// </summary>
	public void OnTweenEndGetGold( int aGold )
	{
		//! SE.
		AcDgSoundManager.PlaySe( ESe.se_star_get00 );

		//! ゴールド取得演出.
		AcDgUtility.AddGold( aGold );
		// Each row's gold is added and recorded as that row lands, one row at a time.
		AcDgRecorder.AddGainGoldFloorResult( aGold );

		//! 終了ポップアップ数を加算.
		lock( this.m_lockObj ) {
			this.m_exitPopupCount++;
			// Uses <=, so Complete is still set if more reports arrive than rows; with 3 rows, the
			// third report sets Complete.
			if( this.m_callPopupCount <= this.m_exitPopupCount ) {
				this.m_execState	= EExecState.Complete;
			}
		}
	}
}
