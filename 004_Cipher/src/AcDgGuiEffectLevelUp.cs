/*
 * Plays the level-up animation: Awake hides the animation object, Play shows it and starts
 * playback with a finish callback, and that callback hides it again; unlike the boss effect, no
 * play state is kept.
 */
using UnityEngine;

/// <summary>
/// レベルアップエフェクト
/// </summary>
public class AcDgGuiEffectLevelUp : Singleton<AcDgGuiEffectLevelUp>
{
	// メンバ変数---------------------------------------------
	[SerializeField]
	private AcLwfPlayer m_lwfPlaer;		// 再生アニメーション

	/// <summary>
	/// 再生
	/// </summary>
	public static void Play()
	{
		Singleton<AcDgGuiEffectLevelUp>.Instance._play();
	}

	// MonoBehaviourMethod
	protected override void Awake()
	{
		base.Awake();

		m_lwfPlaer.gameObject.SetActive(false);
	}

	// 再生
	private void _play()
	{
		// 表示
		m_lwfPlaer.gameObject.SetActive(true);
		m_lwfPlaer.Play(false, _callbackFinish);
	}

	// 再生終了イベント
	private void _callbackFinish()
	{
		m_lwfPlaer.gameObject.SetActive(false);
	}
}
