/*
 * Wraps work in LcThreadWork and queues it on the .NET thread pool, returning the wrapper so the
 * caller can poll it for completion.
 */
using System.Threading;

/// <summary>
/// ワーカースレッドで処理を行うスレッドプール
/// </summary>
public class LcThreadPool
{
	private static LcThreadPool m_instance = null;

	public static void InitInstance()
	{
		if (m_instance == null)
		{
			m_instance = new LcThreadPool();
		}
	}

	public static LcThreadWork QueueUserWorkItem(WaitCallback aCallback, object aState)
	{
		InitInstance();
		LcThreadWork work = new LcThreadWork(aCallback, aState);
		// The state travels inside the wrapper, and Execute ignores the argument the pool passes.
		ThreadPool.QueueUserWorkItem(new WaitCallback(work.Execute));
		return work;
	}
}
