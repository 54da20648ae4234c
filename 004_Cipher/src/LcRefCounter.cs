/// <summary>
/// 参照数を数える. Dec で 0 になったら true.
/// </summary>
public class LcRefCounter
{
	private int m_refCount = 0;

	public int RefCount
	{
		get { return m_refCount; }
	}

	public void Inc()
	{
		m_refCount++;
	}

	/// <summary>
	/// 一つ減らす (aIsClear なら 0 にする). 0 になったら true.
	/// </summary>
	public bool Dec(bool aIsClear)
	{
		if (aIsClear)
		{
			m_refCount = 0;
		}
		else if (m_refCount > 0)
		{
			m_refCount--;
		}
		return m_refCount == 0;
	}
}
