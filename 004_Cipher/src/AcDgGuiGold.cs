/*
 * Shows the player's gold on screen and counts it up toward the bound user data's TotalGold.
 * BindData stores the data and jumps the display to the current total. After that, Update raises
 * the shown value by one each time the wait timer reports its interval has passed, until the two
 * match. With no data bound, Update does nothing.
 */
using UnityEngine;


/// <summary>
/// ゴールド表示係.
/// </summary>
public class AcDgGuiGold : Singleton<AcDgGuiGold>
{
	[SerializeField]
	UILabel				m_labelGoldCurrent		= null;	//!< 所持ゴールド表示.

	[SerializeField]
	GameObject			m_goRoot				= null;	//!< 彼自身のルートになるゲームオブジェクト.

	AcUserData			m_targetUserData;	//!< ターゲットに設定されるユーザーデータ.

	int					m_currentGold;	//!< 現在表示されているゴールド数.

	LcWaitTimer			m_waitTimer;	//!< カウントアップ用の待機タイマー.
	[SerializeField]
	float				m_countUpInterval		= 0.05f;	//!< カウントアップ1回あたりの間隔.


	/// <summary>
	/// リセット処理.
	/// </summary>
	public static void Reset()
	{
	}

	/// <summary>
	/// データバインド.
	/// </summary>
	public static void BindData( AcUserData aUserData )
	{
		// Without an instance, the call reports ERR_NOT_INSTANCED and does nothing else.
		if( Singleton<AcDgGuiGold>.IsValid == false ) {
			AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED );
			return;
		}
		Singleton<AcDgGuiGold>.Instance._bindData( aUserData );
	}

	/// <summary>
	/// 表示状態の設定.
	/// </summary>
	public static void SetIsVisible( bool aIsVisible )
	{
		if( Singleton<AcDgGuiGold>.IsValid == false ) {
			AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED );
			return;
		}
		Singleton<AcDgGuiGold>.Instance._setIsVisible( aIsVisible );
	}


	void OnDestroy()
	{
		this.m_targetUserData	= null;
	}

	protected override void Awake()
	{
		base.Awake();

		this.m_targetUserData	= null;
		this.m_currentGold		= 0;
		// The timer gets the interval's value at Awake, so later changes to m_countUpInterval are
		// not passed to it.
		this.m_waitTimer		= new LcWaitTimer( this.m_countUpInterval );
	}
	
	// Use this for initialization
	void Start()
	{
		//! ゴールド表示を更新する.
		this._updateUiGold();
	}
	
	// Update is called once per frame
	void Update()
	{
		this._observeParam();
	}

	/// <summary>
	/// データをバインドする.
	/// </summary>
	void _bindData( AcUserData aUserData )
	{
		this.m_targetUserData	= aUserData;
		// Binding null stops the count-up and leaves the shown value as it was.
		if( this.m_targetUserData == null ) {
			return;
		}
		this.m_currentGold		= aUserData.TotalGold;
		this._updateUiGold();
	}

	/// <summary>
	/// パラメータの変更を監視する.
	/// </summary>
	void _observeParam()
	{
		if( this.m_targetUserData == null ) {
			return;
		}
		this._observeParamGold();
	}

	/// <summary>
	/// ゴールドの変更を監視する.
	/// </summary>
	void _observeParamGold()
	{
		// Only counts up: if TotalGold falls below the shown value, the display keeps the higher
		// number until BindData runs again. It makes at most one step per frame, so a gap of 30
		// takes at least 30 frames.
		if( this.m_currentGold < this.m_targetUserData.TotalGold ) {

			//! 一定時間経過させる.
			if( this.m_waitTimer.Update( Time.deltaTime ) == false ) {
				return;
			}
			// The timer is reset after each step, so every step waits a full interval.
			this.m_waitTimer.Reset();

			//! カウントアップ.
			this.m_currentGold++;
			this._updateUiGold();
		}
	}

	/// <summary>
	/// ゴールドの表示を更新する.
	/// </summary>
	void _updateUiGold()
	{
		this.m_labelGoldCurrent.text	= this.m_currentGold.ToString();
	}

	/// <summary>
	/// 表示状態の設定.
	/// </summary>
	void _setIsVisible( bool aIsVisible )
	{
		this.m_goRoot.SetActive( aIsVisible );
	}
}
