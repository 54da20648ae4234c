/*
 * Sets the visibility of the central stage scroll through its UIPanel alpha and plays the unlock
 * LWF effect. IsUnlockPlaying reports whether that effect is still running, and it is false when
 * no player is assigned.
 */
using UnityEngine;

/// <summary>
/// 画面中央のステージ選択スクロール. ステージ解放の演出中は他の操作を止める.
/// </summary>
public class AcMapStageSelectMenu : Singleton<AcMapStageSelectMenu>
{
	[SerializeField] private AcLwfPlayer	m_lwfUnlock;

	/// <summary>
	/// Starts as true, and SetVisibilityState has no equality check, so every call rewrites the
	/// alpha.
	/// </summary>
	bool		m_visibilityState = true;
	UIPanel		m_myPanel;

	public bool	IsVisible { get { return m_visibilityState; } }

	// ステージ解放の演出中
	public bool IsUnlockPlaying()
	{
		return m_lwfUnlock != null && m_lwfUnlock.IsPlaying;
	}

	/// <summary>
	/// ステージ解放の演出
	/// </summary>
	public void PlayUnlock()
	{
		if (m_lwfUnlock != null)
		{
			m_lwfUnlock.Play(false);
		}
	}

	public void SetVisibilityState(bool aState)
	{
		m_visibilityState = aState;
		if (m_myPanel != null)
		{
			m_myPanel.alpha = aState ? 1.0f : 0.0f;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		m_myPanel = GetComponent<UIPanel>();
	}
}
