/*
 * Drives the login loading bar: a title label, plus a progress bar and a percentage label that
 * SetProgress updates together.
 */
using UnityEngine;

/// <summary>
/// ログイン中の初回ロードの進捗バー (見出しと 0～1 の進み具合).
/// </summary>
public class AcInitialLoadProgress : MonoBehaviour
{
	// 見出し
	[SerializeField]
	private UILabel			m_labelTitle;

	// バー
	[SerializeField]
	private UIProgressBar	m_progressBar;

	// 百分率
	[SerializeField]
	private UILabel			m_labelPercent;

	//=========================================================================
	// 表示切り替え
	public void SetDisp(bool aDisp)
	{
		// SetActive is called only on a change of state.
		if (gameObject.activeSelf != aDisp)
		{
			gameObject.SetActive(aDisp);
		}
	}

	//-----------------------------------------------
	// 見出し設定
	public void SetTitle(string aTitle)
	{
		m_labelTitle.text = aTitle;
	}

	//-----------------------------------------------
	// 進み具合設定
	public void SetProgress(float aProgress)
	{
		float progress = Mathf.Clamp01(aProgress);
		m_progressBar.value = progress;
		// The percentage is truncated, not rounded: 0.999 shows "99%", and only a full 1.0 shows
		// "100%".
		m_labelPercent.text = (int)(progress * 100.0f) + "%";
	}
}
