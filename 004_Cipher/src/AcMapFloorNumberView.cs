/*
 * At Start, builds one floor label from a prefab for each step of floors. Every LateUpdate moves
 * all labels relative to a base transform plus an offset, and each label places itself by its own
 * floor number. Visibility changes fade the UIPanel alpha in or out through coroutines started by
 * name, and starting one fade stops the other.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// *********************************************************************************

public class AcMapFloorNumberView : Singleton< AcMapFloorNumberView >
{
#region SerializeField Values

	[SerializeField]
	private GameObject	m_prefabItem;

	[SerializeField]
	private Transform	m_transItemRoot;

	[SerializeField]
	private int		m_startFloor = 5;

	[SerializeField]
	private int         m_stepFloor  = 5;

	[SerializeField]
	private int	    m_maxFloor = 99;

	[SerializeField]
	private Vector3		m_offset = Vector3.zero;


#endregion // SerializeField Values

	/// <summary>アイテムリスト</summary>
	List< AcMapFloorNumberViewItem >	m_listItem = new List< AcMapFloorNumberViewItem >();


	// 表示
	bool					m_visibilityState;
	public bool				IsVisible { get { return m_visibilityState; } }

	// 位置
	Transform				m_transBasePosition;
	public void				SetBasePositionTransform( Transform aTransBasePos ) { m_transBasePosition = aTransBasePos; }

	UIPanel m_myPanel;

	/// <summary>
	/// 表示状態の変更
	/// </summary>
	public void				SetVisibilityState( bool aState )
	{
		// Asking for the current state again is ignored, so a fade already running is not
		// restarted.
		if ( m_visibilityState == aState )
		{
			return;
		}

		if ( aState )
		{
			// The fades are started by name so that StopCoroutine with the same name can stop the
			// opposite fade.
			this.StopCoroutine( "FadeOut" );
			this.StartCoroutine( "FadeIn" );
		}
		else
		{
			this.StopCoroutine( "FadeIn" );
			this.StartCoroutine( "FadeOut" );
		}

		m_visibilityState = aState;
	}

	protected override void  Awake()
	{
		base.Awake ();

		m_visibilityState = false;
		m_myPanel = GetComponent<UIPanel>();
	}

	// Use this for initialization
	void Start ()
	{
		int	start	= m_startFloor;
		int	end		= m_maxFloor;
		int	step	= m_stepFloor;

		// With start 5, step 5 and max 99, the loop makes labels for 5, 10, … 95. Since 99 % 5 =
		// 4, a final label for 99 is added.
		for ( int i=start; i<=end; i+=step )
		{
			m_listItem.Add( CreateItem( i ) );
		}
		if ( end % step != 0 )
		{
			m_listItem.Add( CreateItem( end ) );
		}

		// Marked visible without any fade. After Start, SetVisibilityState(true) is ignored, while
		// SetVisibilityState(false) fades out.
		m_visibilityState	= true;
	}

	// Update is called once per frame
	protected void LateUpdate ()
	{
		UpdatePosition();
	}

	/// <summary>
	/// 位置の更新
	/// </summary>
	protected void UpdatePosition()
	{
		// Labels stay where they are until SetBasePositionTransform has supplied a base.
		if ( m_transBasePosition != null )
		{
			Vector3	basePos = m_transBasePosition.position + m_offset;

			foreach ( var item in m_listItem )
			{
				item.UpdatePosition( basePos );
			}
		}
	}

	/// <summary>
	/// アイテム生成
	/// </summary>
	AcMapFloorNumberViewItem CreateItem( int aNumber )
	{
		//　プレハブの生成.
		GameObject	obj	= Instantiate( m_prefabItem ) as GameObject;
		if ( obj == null )
		{
			return	null;
		}

		AcMapFloorNumberViewItem	item	= obj.GetComponent< AcMapFloorNumberViewItem >();
		if ( item == null )
		{
			// The prefab lacks the label component, so the instance is destroyed and null is
			// returned.
			LcLogger.Error( "AcMapFloorNumberView : Prefab is broken.[ " + m_prefabItem.name +" ]" );
			Destroy( obj );
			return	null;
		}

		Transform	trans	= obj.transform;
		trans.parent		= m_transItemRoot;
		trans.localPosition	= Vector3.zero;
		trans.localRotation	= Quaternion.identity;
		trans.localScale	= Vector3.one;

		item.SetInfo( aNumber );

		return	item;
	}


	/// <summary>
	/// フェードイン
	/// </summary>
	IEnumerator FadeIn()
	{
		float alpha = m_myPanel.alpha;
		for (; alpha < 1.0f; )
		{
			// Rises at 4 per second, so a full fade in from 0 takes 0.25 s. Fading out at 8 per
			// second takes 0.125 s.
			alpha += Time.deltaTime * 4;
			if ( alpha > 1.0f ) { alpha = 1.0f; }
			m_myPanel.alpha = alpha;
			if ( alpha >= 1.0f )
			{
				break;
			} else {
				yield return 0;
			}
		}
	}

	/// <summary>
	/// フェードアウト
	/// </summary>
	IEnumerator FadeOut()
	{

		float alpha = m_myPanel.alpha;
		for (; alpha > 0.0f; )
		{
			alpha -= Time.deltaTime * 8;
			if ( alpha < 0.0f ) { alpha = 0.0f; }
			m_myPanel.alpha = alpha;
			if ( alpha <= 0.0f )
			{
				break;
			} else {
				yield return 0;
			}
		}
	}
}
