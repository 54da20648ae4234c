/*
 * Loads an LWF animation prefab by resource key, parents it under the indicator manager's camera
 * and registers itself with that manager. Begin moves it from Stop to Wait. Update then adds
 * Time.deltaTime until m_waitTime is reached, and at that point shows the player, turns on the
 * camera and plays. Pause hides the player and Resume returns to Wait without resetting the
 * counter. End or SetEnable(false) stops the player, resets it, hides it and turns the camera off.
 */
using UnityEngine;

public class AcLwfIndicator : MonoBehaviour {
	//----------------------------------------------------------------------------
	private enum EIndicatorState{
		Stop,		//!< 停止中.
		/// <summary>
		/// In this state the player stays hidden while m_waitCount counts up toward m_waitTime.
		/// </summary>
		Wait,		//!< 停止中、待機中.
		Play,		//!< 再生中.
		Pause,		//!< 停止中.
	}
	private float				m_waitTime		= 0.0f;		// 何秒後にLWF再生するか.
	private EResourcePathKey	m_lwfPathKey;	// リソースキー.
	private AcLwfPlayer			m_lwf			= null;			//!< LWFプレイヤー.
	private EIndicatorState		m_state			= EIndicatorState.Stop;	//!< インジケーター状態.
	private float				m_waitCount		= 0.0f;		//!< 待機時間カウンター.
	/// <summary>
	/// Awake sets this to true, and it stays true until SetEnable(false) turns it off.
	/// </summary>
	private bool				m_enable		= false;	//!< LWF再生可能フラグ.

	//----------------------------------------------------------------------------
	//!	@brief	LWFロード
	//!	@param	aLwfPathKey	LWFパスキー.
	//!	@param	aWaitTime	LWF再生開始までの待機時間.
	//----------------------------------------------------------------------------
	public void Init( EResourcePathKey aLwfPathKey, float aWaitTime ) {
		// Must run before Begin, because Begin does nothing while m_lwf is unset; the path is the
		// master text stored under the key's enum name.
		m_lwfPathKey	= aLwfPathKey;
		m_waitTime		= aWaitTime;
		
		// リソースパスを取得.
		string	path	= AcMasterDataText.GetText( aLwfPathKey.ToString() );
		
		// LWFロード.
        GameObject lwfObj	= Instantiate( Resources.Load( path ) ) as GameObject;

		// LWFプレイヤー取得.
		m_lwf	= lwfObj.GetComponentInChildren<AcLwfPlayer>();
		
		// カメラをペアレント.
		lwfObj.transform.parent	= SingletonDontDestroyGameObject<AcIndicatorManager>.Instance.GetCamera().transform;
		// Assigning transform.parent keeps the world position, so the player is reset to the
		// camera's origin.
		lwfObj.transform.localPosition	= Vector3.zero;
		
		// インスタンス登録.
		SingletonDontDestroyGameObject<AcIndicatorManager>.Instance.AddIndicator( this );
	}

	//----------------------------------------------------------------------------
	public void Begin() {
		if( !m_lwf || !m_enable ) return;

		// Only a stopped indicator restarts the count from zero; calling Begin while waiting,
		// playing or paused changes nothing.
		if( m_state == EIndicatorState.Stop ) {
			m_waitCount		= 0.0f;
			m_state			= EIndicatorState.Wait;
		}
	}

	//----------------------------------------------------------------------------
	public void End() {
		m_lwf.Stop();
		m_lwf.Init();
		m_lwf.gameObject.SetActive( false );
		m_state = EIndicatorState.Stop;
		SingletonDontDestroyGameObject<AcIndicatorManager>.Instance.SetCameraEnable( false );
	}

	//----------------------------------------------------------------------------
	public void Pause() {
		if( m_state == EIndicatorState.Wait || m_state == EIndicatorState.Play ) {
			m_state = EIndicatorState.Pause;
			m_lwf.gameObject.SetActive( false );
		}
	}

	//----------------------------------------------------------------------------
	public void Resume() {
		// m_waitCount is kept on resume: with m_waitTime 0.5, a pause at 0.3 plays after 0.2 more
		// seconds, and a pause during play plays again on the next Update.
		if( m_state == EIndicatorState.Pause ) {
			m_state = EIndicatorState.Wait;
		}
	}
	
	// 再生中？
	public bool IsRunning() { return(m_state == EIndicatorState.Play); }
	// 停止中？
	public bool IsStop() { return(m_state == EIndicatorState.Stop); }

	//----------------------------------------------------------------------------
	//! 指定に応じて再生を開始/停止
	//!	@param	aEnable	falseにすると停止
	//----------------------------------------------------------------------------
	public void SetEnable( bool aEnable ) {
		m_enable = aEnable;
		// Disabling always runs End, so the camera is switched off even if nothing was playing.
		if( !aEnable ) {
			End();
		}
	}

	//----------------------------------------------------------------------------
	void Awake() {
		m_state		= EIndicatorState.Stop;
		m_enable	= true;	// ロードと同時に再生可能
	}

	//----------------------------------------------------------------------------
	void Update() {
		if( m_state == EIndicatorState.Wait ) {
			m_waitCount += Time.deltaTime;
			if( m_waitCount >= m_waitTime ) {
				m_lwf.gameObject.SetActive( true );
				SingletonDontDestroyGameObject<AcIndicatorManager>.Instance.SetCameraEnable( true );
				m_lwf.Play( true );
				m_state = EIndicatorState.Play;
			}
		}
	}
}
