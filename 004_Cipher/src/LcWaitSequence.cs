/*
 * Adds up the times passed to Update; once the total reaches the delay, it sets the complete flag
 * and calls the callback one time. Reset or Setup clears both so it can run again.
 */
using System;

/// <summary>
/// 指定時間待ってから一度だけ完了コールバックを呼ぶ
/// </summary>
public class LcWaitSequence
{
	private float m_delay = 0.0f;
	private float m_count = 0.0f;
	private Action m_onComplete = null;
	private bool m_isComplete = false;

	public LcWaitSequence(float aDelay, Action aOnComplete)
	{
		Setup(aDelay, aOnComplete);
	}

	public void Setup(float aDelay, Action aOnComplete)
	{
		m_delay = aDelay;
		m_onComplete = aOnComplete;
		Reset();
	}

	public void Reset()
	{
		m_count = 0.0f;
		m_isComplete = false;
	}

	public void Update(float aDeltaTime)
	{
		if (m_isComplete)
		{
			return;
		}
		m_count += aDeltaTime;
		// A delay of zero or less completes on the first Update, whatever its delta.
		if (m_count >= m_delay)
		{
			m_isComplete = true;
			if (m_onComplete != null)
			{
				m_onComplete();
			}
		}
	}

	public bool IsComplete()
	{
		return m_isComplete;
	}
}
