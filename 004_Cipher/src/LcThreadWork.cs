using System.Threading;

/// <summary>
/// LcThreadPool に積んだ仕事一つ分. 終わったら IsComplete が true.
/// </summary>
public class LcThreadWork
{
	private readonly WaitCallback m_callback;
	private readonly object m_state;
	private volatile bool m_isComplete = false;

	public LcThreadWork(WaitCallback aCallback, object aState)
	{
		m_callback = aCallback;
		m_state = aState;
	}

	public bool IsComplete()
	{
		return m_isComplete;
	}

	internal void Execute(object aUnused)
	{
		try
		{
			m_callback(m_state);
		}
		catch (System.Exception e)
		{
			// 仕事の中の例外は記録して、待っている側は止めない
			LcLogger.Error("LcThreadWork: " + e);
		}
		finally
		{
			m_isComplete = true;
		}
	}
}
