using System.Threading;

/// <summary>
/// ワーカースレッドで仕事を走らせる (マスターデータの解析など)
/// </summary>
public static class LcThreadPool
{
	private static bool m_isInitialized = false;

	/// <summary>
	/// 起動時に一度呼ぶ (AcThreadPoolBehaviour.Awake)
	/// </summary>
	public static void InitInstance()
	{
		if (m_isInitialized)
		{
			return;
		}
		int workerMin;
		int ioMin;
		ThreadPool.GetMinThreads(out workerMin, out ioMin);
		ThreadPool.SetMinThreads(System.Math.Max(workerMin, 2), ioMin);
		m_isInitialized = true;
	}

	public static LcThreadWork QueueUserWorkItem(WaitCallback aCallback, object aState)
	{
		LcThreadWork work = new LcThreadWork(aCallback, aState);
		ThreadPool.QueueUserWorkItem(work.Execute);
		return work;
	}
}
