/*
 * Shows or hides every child label at once by setting the alpha of the UIPanel on this object;
 * without a panel, both calls do nothing.
 */
using UnityEngine;

/// <summary>
/// マップ上の名前や壺の文字をまとめる親. まとめて表示を切り替える.
/// </summary>
public class AcMapHeroNameContainer : MonoBehaviour
{
	private UIPanel	m_panel;

	void Awake()
	{
		m_panel = GetComponent<UIPanel>();
	}

	public void Show()
	{
		SetAlpha(1.0f);
	}

	public void Hide()
	{
		SetAlpha(0.0f);
	}

	void SetAlpha(float aAlpha)
	{
		if (m_panel != null)
		{
			m_panel.alpha = aAlpha;
		}
	}
}
