/*
 * Tracks playback state with flags only. Play arms a run, Stop and Init disarm it and drop the
 * finish callback, and Update ends non-looping runs.
 */
using System;
using UnityEngine;

/// <summary>
/// LWF (Flash から変換したアニメーション) の再生コンポーネント.
/// LWF の描画ランタイムは無いので、絵は出さずに再生の状態だけを進める:
/// lwfName の読み込みは最初の Update で済み、ループしない再生は次の Update で終わって完了コールバックを呼び、
/// イベントの受け手に OnLwfStop を送る.
/// </summary>
public class AcLwfPlayer : MonoBehaviour
{
	// 読み込む LWF の名前 (プレハブの値に後ろを足して使う)
	public string lwfName = string.Empty;
	// LWF のイベントを受け取るオブジェクト
	public GameObject m_eventReceiver = null;
	// 描画順のずらし
	public int m_renderOffset = 0;

	private bool m_isLoaded = false;
	private bool m_isPlaying = false;
	private bool m_isLoop = false;
	private float m_alpha = 1.0f;
	/// <summary>
	/// Cleared before it is invoked, so a callback that calls Play again can install its own
	/// callback.
	/// </summary>
	private Action m_onFinish = null;

	public bool IsLoaded
	{
		get { return m_isLoaded; }
	}

	public bool IsPlaying
	{
		get { return m_isPlaying; }
	}

	public void Play(bool aIsLoop = false, Action aOnFinish = null)
	{
		m_isLoop = aIsLoop;
		m_onFinish = aOnFinish;
		m_isPlaying = true;
	}

	public void Stop()
	{
		m_isPlaying = false;
		m_onFinish = null;
	}

	/// <summary>
	/// 先頭に戻して止める
	/// </summary>
	public void Init()
	{
		Stop();
		m_isLoop = false;
	}

	public void SetAlpha(float aAlpha)
	{
		m_alpha = Mathf.Clamp01(aAlpha);
	}

	private void Update()
	{
		if (!m_isLoaded)
		{
			m_isLoaded = true;
			return;
		}
		// Looping plays never end on their own; only Stop or a new non-looping Play ends them.
		if (!m_isPlaying || m_isLoop)
		{
			return;
		}
		// State is reset before the callback runs, so the callback sees IsPlaying false. The
		// receiver gets OnLwfStop even when no callback was given.
		m_isPlaying = false;
		Action onFinish = m_onFinish;
		m_onFinish = null;
		if (onFinish != null)
		{
			onFinish();
		}
		if (m_eventReceiver != null)
		{
			m_eventReceiver.SendMessage("OnLwfStop", SendMessageOptions.DontRequireReceiver);
		}
	}
}
