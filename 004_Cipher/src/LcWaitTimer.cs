/// <summary>
/// 指定時間の経過待ち. Update に経過時間を渡し、時間が来たら true.
/// </summary>
public class LcWaitTimer
{
	private float m_time = 0.0f;
	private float m_count = 0.0f;

	public LcWaitTimer()
	{
	}

	public LcWaitTimer(float aTime)
	{
		SetTime(aTime);
	}

	/// <summary>
	/// 待ち時間を決めて数え直す
	/// </summary>
	public void SetTime(float aTime)
	{
		m_time = aTime;
		m_count = 0.0f;
	}

	/// <summary>
	/// 同じ待ち時間で数え直す
	/// </summary>
	public void Reset()
	{
		m_count = 0.0f;
	}

	public bool Update(float aDeltaTime)
	{
		m_count += aDeltaTime;
		// The count keeps growing past the wait, so every call after it is reached returns true
		// until Reset or SetTime.
		return m_count >= m_time;
	}

	public float GetLeftTime()
	{
		// Clamped: a wait of 1.0 after 1.3 elapsed gives -0.3, returned as 0.
		float left = m_time - m_count;
		return left > 0.0f ? left : 0.0f;
	}
}
