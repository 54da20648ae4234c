/*
 * Plays the floor star clear effect. PlayEffect disables the listed control objects, waits the
 * given delay, instantiates the clear effect prefab under this object and plays its LWF animation.
 * When the animation ends, _callbackPlayEffect runs the caller's callback and returns the state to
 * NONE; DestroyEffect re-enables the controls and removes the instance. IsPlaying is true while
 * the animation plays or while WaitFloorStarAnimation holds the waiting state.
 */
using UnityEngine;

using System.Collections;


/// <summary>
/// フロア星の獲得演出.
/// </summary>
public class AcDgGuiFloorStarGet : Singleton<AcDgGuiFloorStarGet>
{
	enum EState
	{
		NONE,
		WAIT_STAR_ANIMATION,	// アニメーションの終了を待機.
		PLAYING,				// 演出再生中.
	}

	[SerializeField]
	UIRoot		m_uiRoot	= null;	//!< UIルート.

	[SerializeField]
	GameObject	m_pfbFloorStarGetEffect				= null;	//!< フロアスター獲得演出プレハブ.

	/// <summary>
	/// Null entries are skipped when these are toggled.
	/// </summary>
	[SerializeField]
	GameObject[]m_activeControlTargetList			= null;	//!< 演出再生時操作できなくするGameObject一覧.

	[SerializeField]
	GameObject	m_pfbFloorStarGetClearEffect		= null;	//!< フロアスター獲得伝説プレハブ.
	
	GameObject									m_goEffect;	//!< 演出プレハブのインスタンス.

	EState										m_state;	//!< 状態.

	System.Action	m_callbackEffect;	//!< エフェクト再生完了時コールバック.

	/// <summary>
	/// 実行開始前のベストフロア番号を保管する.
	/// </summary>
	public static void SetBeforeBestFloorNo( int aBestFloorNo )
	{
		Singleton<AcDgGuiFloorStarGet>.Instance._setBeforeBestFloorNo( aBestFloorNo );
	}

	/// <summary>
	/// 演出を再生する.
	/// </summary>
	public static void PlayEffect( int aExitFloor, float aDelay, System.Action aCallback )
	{
		Singleton<AcDgGuiFloorStarGet>.Instance._playEffect( aExitFloor, aDelay, aCallback );
	}

	/// <summary>
	/// 演出を破棄する.
	/// </summary>
	public static void DestroyEffect()
	{
		Singleton<AcDgGuiFloorStarGet>.Instance._destroyEffect();
	}

	/// <summary>
	/// 演出再生中かを取得する.
	/// </summary>
	public static bool IsPlaying()
	{
		return Singleton<AcDgGuiFloorStarGet>.Instance._isPlaying();
	}

	/// <summary>
	/// エフェクト再生完了の待機状態遷移.
	/// </summary>
	public static void WaitFloorStarAnimation()
	{
		// Only _callbackPlayEffect or DestroyEffect return the state to NONE, so IsPlaying stays
		// true until one of them runs.
		Singleton<AcDgGuiFloorStarGet>.Instance.m_state = EState.WAIT_STAR_ANIMATION;
	}


	/// <summary>
	/// 起動時処理.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		this.m_goEffect					= null;
		this.m_state					= EState.NONE;
	}

	/// <summary>
	/// 実行開始前のベストフロア番号を保管する.
	/// </summary>
	void _setBeforeBestFloorNo(
		int										aBestFloorNo
		)
	{
	}

	/// <summary>
	/// 演出を再生する.
	/// </summary>
	void _playEffect(
		int									aExitFloorNo,
		float								aDelay,
		System.Action						aCallback
		)
	{
		this.m_callbackEffect	= aCallback;

		// Controls are turned off at once, not after the delay.
		this._setActiveControl( false );

		this.StartCoroutine( this._crtnPlayEffect( aDelay ) );
	}

	IEnumerator _crtnPlayEffect( float aDelay )
	{
		//! 指定時間待機.
		yield return new WaitForSeconds( aDelay );
		
		//! インスタンス生成.
		this.m_goEffect	= GameObject.Instantiate( this.m_pfbFloorStarGetClearEffect ) as GameObject;

		// The effect is placed 100 units above this object's origin, at unit scale and with no
		// rotation.
		LcUtility.SetTransformParent(
			this.m_goEffect.transform,
			this.transform,
			new Vector3(
				0.0f,
				100.0f,
				0.0f ),
			Vector3.one,
			Quaternion.identity );
		
		//! 再生する.
		var		lwfPlayer	= this.m_goEffect.GetComponent<AcLwfPlayer>();

		lwfPlayer.Play( false, this._callbackPlayEffect );
		// The state becomes PLAYING only after the delay, so IsPlaying is false during the wait
		// unless WaitFloorStarAnimation was called.
		this.m_state	= EState.PLAYING;
	}

	void _callbackPlayEffect()
	{
		//! 再生完了時コールバック.
		if( this.m_callbackEffect != null ) {
			// The callback runs before the state is reset to NONE.
			this.m_callbackEffect();
		}
		this.m_state	= EState.NONE;
	}

	/// <summary>
	/// 演出を破棄する.
	/// </summary>
	void _destroyEffect()
	{
		// Controls are re-enabled and the state cleared even when no effect instance exists.
		this._setActiveControl( true );
		this.m_state		= EState.NONE;

		if( this.m_goEffect == null ) {
			return;
		}
		Object.Destroy( this.m_goEffect );
	}

	void _setActiveControl( bool aIsActive )
	{
		for( int i = 0; i < this.m_activeControlTargetList.Length; ++i ) {
			if( this.m_activeControlTargetList[ i ] == null ) {
				continue;
			}
			this.m_activeControlTargetList[ i ].gameObject.SetActive( aIsActive );
		}
	}

	bool _isPlaying()
	{
		return this.m_state == EState.PLAYING || this.m_state == EState.WAIT_STAR_ANIMATION;
	}
}
