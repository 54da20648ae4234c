using UnityEngine;

/// <summary>
/// タイトル画面. 雲の LWF を読み込んで, タイトルからマップへ移る時に流す.
/// </summary>
public class AcMapTitleManager : MonoBehaviour
{
	[SerializeField] private AcLwfPlayer	m_lwfCloud;

	// 雲の読み込みが済んだ
	public bool IsReady()
	{
		return m_lwfCloud == null || m_lwfCloud.IsLoaded;
	}

	public void PlayCloud()
	{
		// 雲が流れ終わったらタイトルを閉じる (AcMapManager はこれを待つ)
		if (m_lwfCloud != null)
		{
			m_lwfCloud.Play(false, () => gameObject.SetActive(false));
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
