/*
 * Counts down in Update and calls the callback once, with this GameObject, when the time reaches
 * zero or below.
 */
using System;
using UnityEngine;

/// <summary>
/// 指定の秒数が経つとこのオブジェクトを渡してコールバックを呼ぶ. 設定し直すと前の予約は消える.
/// </summary>
public class LcTimerCallback : MonoBehaviour
{
	private float				m_time;
	private Action<GameObject>	m_callback;

	public void SetTimer( float aTime, Action<GameObject> aCallback )
	{
		m_time		= aTime;
		m_callback	= aCallback;
		// Re-enables the component so that Update runs again.
		enabled		= true;
	}

	private void Update()
	{
		if( m_callback == null ) {
			return;
		}
		m_time -= Time.deltaTime;
		if( 0.0f < m_time ) {
			return;
		}
		Action<GameObject> callback = m_callback;
		// Cleared before the call, so the callback can set a new timer without it being wiped.
		m_callback = null;
		callback( gameObject );
	}
}
