/*
 * Moves this object along a quadratic Bezier curve in local space. SetPoint fixes the curve and
 * places the object at the start. Play arms the timer, and Update advances along the curve; on
 * arrival it calls the callback and, if asked, destroys the object.
 */
using System;
using UnityEngine;

/// <summary>
/// 始点, 中間点, 終点を通る 2 次ベジェ曲線に沿ってオブジェクトを動かす.
/// </summary>
public class LcThreePointCurveTween : MonoBehaviour
{
	private Vector3			m_start;
	private Vector3			m_control;
	private Vector3			m_end;
	private float			m_time;
	private float			m_elapsed;
	private bool			m_isPlaying;
	private bool			m_isDestroyOnEnd;
	private Action<object>	m_callback;
	private object			m_arg;

	/// <summary>
	/// 通る 3 点 (ローカル座標). 中間点は曲線が t = 0.5 で通る点.
	/// </summary>
	public void SetPoint( Vector3 aStart, Vector3 aMiddle, Vector3 aEnd )
	{
		m_start		= aStart;
		m_end		= aEnd;
		// 中間点を t = 0.5 で通るように制御点を求める.
		m_control	= aMiddle * 2.0f - ( aStart + aEnd ) * 0.5f;
		transform.localPosition = aStart;
	}

	/// <summary>
	/// aTime 秒で終点へ動かし, 着いたら aCallback( aArg ) を呼ぶ. aIsDestroyOnEnd なら着いた後に消える.
	/// </summary>
	public void Play( float aTime, bool aIsDestroyOnEnd, Action<object> aCallback, object aArg )
	{
		// The floor avoids dividing by zero; a time of 0 ends on the first Update.
		m_time				= Mathf.Max( 0.0001f, aTime );
		m_elapsed			= 0.0f;
		m_isDestroyOnEnd	= aIsDestroyOnEnd;
		m_callback			= aCallback;
		m_arg				= aArg;
		m_isPlaying			= true;
	}

	private void Update()
	{
		if( !m_isPlaying ) {
			return;
		}
		m_elapsed += Time.deltaTime;
		float t = Mathf.Clamp01( m_elapsed / m_time );
		float u = 1.0f - t;
		transform.localPosition = m_start * ( u * u ) + m_control * ( 2.0f * u * t ) + m_end * ( t * t );
		if( t < 1.0f ) {
			return;
		}
		m_isPlaying = false;
		// The callback runs before the object is destroyed.
		if( m_callback != null ) {
			m_callback( m_arg );
		}
		if( m_isDestroyOnEnd ) {
			Destroy( gameObject );
		}
	}
}
