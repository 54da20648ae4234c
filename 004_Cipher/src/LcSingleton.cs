using System;

/// <summary>
/// MonoBehaviour でない C# オブジェクトのシングルトン基底
/// Startup で生成 (未生成なら Instance を引いた時に生成), Shutdown で破棄する.
/// </summary>
public class LcSingleton<T> : LcDisposable where T : class
{
	private static T m_instance;
	private static readonly object m_lock = new object();

	public static T Instance
	{
		get
		{
			if (m_instance == null)
			{
				Startup();
			}
			return m_instance;
		}
	}

	public static void Startup()
	{
		lock (m_lock)
		{
			if (m_instance == null)
			{
				// private コンストラクタ (AcDgJob 等) も呼ぶ
				m_instance = (T)Activator.CreateInstance(typeof(T), true);
			}
		}
	}

	public static void Shutdown()
	{
		T inst;
		lock (m_lock)
		{
			inst = m_instance;
			m_instance = null;
		}
		IDisposable disposable = inst as IDisposable;
		if (disposable != null)
		{
			disposable.Dispose();
		}
	}
}
