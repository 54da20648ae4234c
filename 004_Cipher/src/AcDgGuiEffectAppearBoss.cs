/*
 * Shows the boss-appearance animation on request. Awake hides the animation object and sets the
 * state to None; Play shows it, starts playback with a finish callback and marks the state
 * Playing, and the callback sets None and hides it again. IsPlaying is therefore true only between
 * those two points, and false whenever no instance exists.
 */
using UnityEngine;

/// <summary>
/// ボス山登場エフェクト
/// </summary>
public class AcDgGuiEffectAppearBoss : Singleton<AcDgGuiEffectAppearBoss>
{
	// クラスメンバ-------------------------------------------
	/// <summary>再生状態フラグ</summary>
	private enum EPlayState
	{
		None,
		Playing,
	}

	// メンバ変数---------------------------------------------
	[SerializeField]
	private AcLwfPlayer m_lwfPlaer;		// 再生アニメーション

	private EPlayState m_playState;

	/// <summary>
	/// 再生
	/// </summary>
	public static void Play()
	{
		Singleton<AcDgGuiEffectAppearBoss>.Instance._play();
	}

	/// <summary>
	/// 再生中
	/// </summary>
	public static bool IsPlaying()
	{
		if (!IsValid)
		{
			return false;
		}

		return Singleton<AcDgGuiEffectAppearBoss>.Instance.m_playState == EPlayState.Playing;
	}

	// MonoBehaviourMethod
	protected override void Awake()
	{
		base.Awake();

		m_lwfPlaer.gameObject.SetActive(false);

		m_playState = EPlayState.None;
	}

	// 再生
	private void _play()
	{
		// 表示
		m_lwfPlaer.gameObject.SetActive(true);
		m_lwfPlaer.Play(false, _callbackFinish);

		// 状態
		m_playState = EPlayState.Playing;
	}

	// 再生終了イベント
	private void _callbackFinish()
	{
		m_playState = EPlayState.None;

		m_lwfPlaer.gameObject.SetActive(false);
	}
}
