/*
 * Base for singleton indicators. Each static call finds the instance, creates its AcLwfIndicator
 * on first use from the subclass's LwfPathKey and WaitTime, and forwards the call to it. On Awake
 * the instance moves itself under the persistent AcIndicatorManager.
 */
using UnityEngine;

/// <summary>
/// インジケーターの基底: シーンにあればその LWF インジケーターを static 呼び出しで操作する.
/// 無い時の呼び出しは何もしない.
/// </summary>
public abstract class AcIndicatorBase<T> : Singleton<T> where T : MonoBehaviour
{
	private AcLwfIndicator m_indicator = null;

	// 表示する LWF のリソースキーと、表示までの待ち時間
	protected abstract EResourcePathKey LwfPathKey { get; }
	/// <summary>
	/// Both values are read once, when the indicator component is first created; later changes to
	/// them have no effect.
	/// </summary>
	protected abstract float WaitTime { get; }

	public static void Begin()
	{
		AcLwfIndicator indicator = _getIndicator();
		if (indicator != null)
		{
			indicator.Begin();
		}
	}

	public static void End()
	{
		AcLwfIndicator indicator = _getIndicator();
		if (indicator != null)
		{
			indicator.End();
		}
	}

	public static void Pause()
	{
		AcLwfIndicator indicator = _getIndicator();
		if (indicator != null)
		{
			indicator.Pause();
		}
	}

	public static void Resume()
	{
		AcLwfIndicator indicator = _getIndicator();
		if (indicator != null)
		{
			indicator.Resume();
		}
	}

	public static bool IsRunning()
	{
		AcLwfIndicator indicator = _getIndicator();
		return indicator != null && indicator.IsRunning();
	}

	public static void SetEnable(bool aEnable)
	{
		AcLwfIndicator indicator = _getIndicator();
		if (indicator != null)
		{
			indicator.SetEnable(aEnable);
		}
	}

	protected override void Awake()
	{
		base.Awake();
		// シーンをまたいで残すためマネージャーの下に置く
		transform.parent = SingletonDontDestroyGameObject<AcIndicatorManager>.Instance.transform;
	}

	private static AcLwfIndicator _getIndicator()
	{
		// Instance is cast back to this base to reach the cached indicator field.
		AcIndicatorBase<T> owner = Instance as AcIndicatorBase<T>;
		if (owner == null)
		{
			return null;
		}
		// Created lazily on the owner's own GameObject, so it lives and dies with the singleton.
		if (owner.m_indicator == null)
		{
			owner.m_indicator = owner.gameObject.AddComponent<AcLwfIndicator>();
			owner.m_indicator.Init(owner.LwfPathKey, owner.WaitTime);
		}
		return owner.m_indicator;
	}
}
