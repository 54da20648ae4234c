/*
 * Shows the frame rate and server version in an on-screen label. Update averages frames over each
 * interval and then restarts the count, and OnGUI draws the last average.
 */
using UnityEngine;

/// <summary>
/// 動作確認用の FPS とサーバのバージョンの表示.
/// </summary>
public class AcDispFps : Singleton<AcDispFps>
{
	// 表示する FPS の更新間隔 (秒)
	[SerializeField]
	private float	m_updateInterval = 0.5f;

	private int		m_frameCount;
	private float	m_timeCount;
	private float	m_fps;

	// 通信の動作確認に使うサーバのバージョン情報
	public string	ServerVersion { get; set; }

	//-----------------------------------------------
	private void Update()
	{
		m_frameCount++;
		m_timeCount += Time.deltaTime;
		if (m_timeCount >= m_updateInterval)
		{
			// For example, 31 frames in 0.51 s gives about 60.8.
			m_fps = m_frameCount / m_timeCount;
			m_frameCount = 0;
			m_timeCount = 0.0f;
		}
	}

	//-----------------------------------------------
	private void OnGUI()
	{
		GUILayout.Label(string.Format("FPS {0:F1} / SERVER {1}", m_fps, ServerVersion));
	}
}
