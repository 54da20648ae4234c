/*
 * Shows an item's name, description, parameter text and icon in a window that slides from a start
 * position to a fixed offset. Both WindowOpen overloads reject the call while the pointer hovers
 * an NGUI object or the record is null, fill the widgets, disable the close multi-tween and play
 * the position tween forward. WindowClose disables the open multi-tween, plays the position tween
 * in reverse and clears m_gridList. OnFinishedTween then disables whichever multi-tween just
 * finished. Awake must run before any open call, because it creates m_gridList and keeps the tween
 * and parameter label from showing early.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// アイテム詳細ウィンドウ
/// </summary>
public class AcMapItemInfomationWindow : AcWindowBaseMultiTween<AcMapItemInfomationWindow>
{
	//========================================
	// const.
	//========================================
	private enum EIconType : int
	{
		/// <summary>
		/// Index into m_spIconList: _setIcon shows only the sprite at this index and hides all
		/// others.
		/// </summary>
		ITEM = 0,
	}

	//========================================
	// var.
	//========================================
	[SerializeField]
	private UILabel							m_lbName;

	[SerializeField]
	private UILabel							m_lbDescription;

	[SerializeField]
	private UILabel							m_lbParam;

	[SerializeField]
	private UISprite[]						m_spIconList;

	[SerializeField]
	private TweenPosition					m_twPosition;

	[SerializeField]
	private UICamera						m_uiCamera;

	private List<AcDgGrid>					m_gridList;

	/// <summary>
	/// Compared with the tween's local start Y: above it the window moves to -m_fixPosY, otherwise
	/// to +m_fixPosY.
	/// </summary>
	[SerializeField]
	private float							m_thresholdScreeningTop = 200f;

	[SerializeField]
	private float							m_fixPosY = 300f;
	
	//========================================
	// func.
	//========================================
	/// <summary>
	/// ウィンドウオープン.
	/// </summary>
	/// <param name="aBeginPos"></param>
	/// <param name="aRecord"></param>
	public void WindowOpen( Vector3 aBeginPos, AcMasterDataItemRecord aRecord )
	{
		// タップしたオブジェクトがUICameraの場合は処理を弾く
        if ( UICamera.hoveredObject != null )
        {
            // Any hovered NGUI object blocks opening, so a tap on other UI does not also pop this
            // window.
            return;
        }

		if( aRecord == null )
		{
			return;
		}

		// The labels and icon are filled at level 1 before any tween starts.
		if( !_setInfomation( aRecord, 1 ) )
		{
			return;
		}

		// Keeps the close animation from running alongside the open one.
		m_multiTweenClose.SetIsEnabled( false, false );

		_setTweenPositionFrom( aBeginPos );

		_playTweenPosition( true );

		base.WindowOpen();
	}

	public void WindowOpen( AcMasterDataItemRecord aRecord )
	{
		// タップしたオブジェクトがUICameraの場合は処理を弾く
        if ( UICamera.hoveredObject != null )
        {
            return;
        }

		if( aRecord == null )
		{
			return;
		}

		if( !_setInfomation( aRecord, 1 ) )
		{
			return;
		}

		m_multiTweenClose.SetIsEnabled( false, false );

		// With no tap position, the window starts from world origin, and its local Y still picks
		// the target side.
		_setTweenPositionFrom( Vector3.zero );

		_playTweenPosition( true );

		base.WindowOpen();
	}

	/// <summary>
	/// ウィンドウクローズ.
	/// </summary>
	public override void WindowClose()
	{
		m_multiTweenOpen.SetIsEnabled( false, false );

		_playTweenPosition( false );
		
		if( !LcUtility.IsNullOrEmptyList( m_gridList ) )
		{
			m_gridList.Clear();
		}

		base.WindowClose();
	}
	
	/// <summary>
	/// 初期化.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		m_gridList = new List<AcDgGrid>();
	
		// 自動で実行されないようここで無効化する
		m_twPosition.enabled		= false;
		// Stays hidden until _setInfomation enables it.
		m_lbParam.enabled			= false;
	}

	/// <summary>
	/// トゥイーンポジションのFrom設定.
	/// </summary>
	/// <param name="fromPos"></param>
	private void _setTweenPositionFrom( Vector3 fromPos )
	{
		// 位置調整
		m_twPosition.transform.position = fromPos;

		// The world position is set first, then read back as a local position, because the tween
		// animates local coordinates.
		m_twPosition.from = m_twPosition.transform.localPosition;

		// Example: from.y 250 is above 200, so to becomes (0, -300, 0); a from.y of 150 gives (0,
		// 300, 0).
		if( m_thresholdScreeningTop < m_twPosition.from.y )
		{
			Vector3	_to	= Vector3.zero;
			_to.y			= -m_fixPosY;

			m_twPosition.to	= _to;
		}
		else
		{
			Vector3	_to = Vector3.zero;
			_to.y			= m_fixPosY;
			
			m_twPosition.to	= _to;
		}

	}

	/// <summary>
	/// トゥイーンポジション再生.
	/// </summary>
	/// <param name="aIsForward"></param>
	private void _playTweenPosition( bool aIsForward )
	{
		m_twPosition.enabled	= false;
		// Reset before Play restarts the tween from its start for this direction; false runs from
		// to back to from.
		m_twPosition.Reset( aIsForward );
		m_twPosition.Play( aIsForward );
	}

	/// <summary>
	/// 情報設定.
	/// </summary>
	/// <param name="aRecord"></param>
	/// <param name="aLevel"></param>
	/// <returns></returns>
	private bool _setInfomation( AcMasterDataItemRecord aRecord, int aLevel )
	{		
		// アイテム名
		m_lbName.text		= AcGameUtility.GetItemName( aRecord, aLevel );

		// 説明文
		m_lbDescription.text = aRecord.Info;

		// パラメータ
		m_lbParam.enabled	= true;
		m_lbParam.text		= AcGameUtility.ConvertItemParamToString( aRecord, aLevel );

		// アイコン設定
		string	_iconSpriteName	= "ui_" + aRecord.PrefabName;
		_setIcon( EIconType.ITEM, _iconSpriteName );

		return true;
	}

	/// <summary>
	/// アイコン設定.
	/// </summary>
	/// <param name="aIconType"></param>
	/// <param name="aSpriteName"></param>
	private void _setIcon( EIconType aIconType, string aSpriteName )
	{
		// 切り替え
		for( int i = 0; i < m_spIconList.Length; i++ )
        {
            if ( i == (int)aIconType )
            {
                m_spIconList[i].gameObject.SetActive( true ); // 有効にする
                
				// スプライト変更
				m_spIconList[i].spriteName		= aSpriteName;
            }
            else
            {
                m_spIconList[i].gameObject.SetActive( false );  // 無効にする
			}
        }
	}

	//========================================
	// callback.
	//========================================
	protected override void OnFinishedTween()
	{
		// Only the multi-tween of the finished sequence is disabled, and the position tween is
		// turned off only after a close.
		if( m_sequence == ESequence.Close )
		{
			m_multiTweenClose.SetIsEnabled( false, false );

			// トゥイーン再生終わったら消す
			m_twPosition.enabled = false;
		}
		else if( m_sequence == ESequence.Show )
		{
			m_multiTweenOpen.SetIsEnabled( false, false );
		}
	}
}
