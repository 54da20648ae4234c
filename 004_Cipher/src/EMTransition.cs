/*
 * Drives a screen-cover value from a curve over time and writes it into the renderer material's
 * _Cutoff. Play sends OnTransitionStart and starts a coroutine that samples the curve each frame,
 * then sends OnTransitionComplete. SetStateBlackOut and SetStateOpened jump straight to 1 or 0 and
 * cancel a running play without sending the complete message.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 模様 (テクスチャ) で画面を閉じる・開くトランジション.
/// curve を duration 秒かけて 0..1 で引き、その値 (1 で全部覆う) をマテリアルの _Cutoff に入れる.
/// 始まりと終わりを OnTransitionStart / OnTransitionComplete で知らせる.
/// </summary>
public class EMTransition : MonoBehaviour
{
	public AnimationCurve curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
	public float duration = 1f;
	// true なら行って戻る
	public bool pingPong = false;

	private float m_value = 0f;

	public void Play()
	{
		// Stopping first makes a new Play replace one already in progress.
		StopAllCoroutines();
		SendMessage("OnTransitionStart", SendMessageOptions.DontRequireReceiver);
		StartCoroutine(CoroutinePlay());
	}

	public void SetStateBlackOut()
	{
		StopAllCoroutines();
		_setValue(1f);
	}

	public void SetStateOpened()
	{
		StopAllCoroutines();
		_setValue(0f);
	}

	private IEnumerator CoroutinePlay()
	{
		float t = Time.time;
		float length = pingPong ? duration * 2f : duration;
		_setValue(curve.Evaluate(0f));
		while (Time.time - t < length)
		{
			yield return 0;
			// The rate runs over duration, not length, so with pingPong it climbs to 2 and is
			// folded back below: with duration 1, at 1.5 s the rate 1.5 becomes 0.5.
			float rate = duration > 0f ? (Time.time - t) / duration : 1f;
			if (pingPong && rate > 1f)
			{
				rate = 2f - rate;
			}
			_setValue(curve.Evaluate(Mathf.Clamp01(rate)));
		}
		// Setting the exact end value covers the last frame's overshoot past length, and also a
		// duration of 0, when the loop never runs.
		_setValue(curve.Evaluate(pingPong ? 0f : 1f));
		SendMessage("OnTransitionComplete", SendMessageOptions.DontRequireReceiver);
	}

	private void _setValue(float aValue)
	{
		m_value = aValue;
		// Without a Renderer the value is only stored.
		if (GetComponent<Renderer>() != null)
		{
			GetComponent<Renderer>().material.SetFloat("_Cutoff", m_value);
		}
	}
}
