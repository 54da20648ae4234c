/*
 * Runs one callback on a worker thread and exposes a completion flag for the main thread to poll.
 */
using System.Threading;

/// <summary>
/// LcThreadPool に積んだ1件の処理。IsComplete をメインスレッドからポーリングする
/// </summary>
public class LcThreadWork
{
	private WaitCallback m_callback;
	private object m_state;
	/// <summary>
	/// volatile, so a flag written on the worker thread is seen by the polling thread.
	/// </summary>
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

	public void Execute(object aUnused)
	{
		try
		{
			m_callback(m_state);
		}
		catch (System.Exception e)
		{
			LcLogger.Error("[LcThreadWork] " + e, 1);
		}
		finally
		{
			// Set even when the callback throws; the exception is logged and not rethrown.
			m_isComplete = true;
		}
	}
}
