using System;
using UnityEngine;

/// <summary>
/// 文字 (クエスト名など) を差し込んで再生する LWF
/// </summary>
public class AcLwfPlayerLabel : AcLwfPlayer
{
	// 手動で読み込むか (false なら最初の Update で読み込む)
	[SerializeField] private bool	m_isManualLoad = false;

	private Camera	m_camera;
	private string	m_label = string.Empty;

	public bool		IsManualLoad { get { return m_isManualLoad; } }
	public string	Label { get { return m_label; } }

	// 描画に使うカメラ
	public void SetCamera(Camera aCamera)
	{
		m_camera = aCamera;
	}

	public void LoadObject()
	{
		m_isManualLoad = false;
	}

	/// <summary>
	/// 文字を差し込んで再生する
	/// </summary>
	public void Play(bool aIsLoop, string aLabel, Action aOnFinish)
	{
		m_label = aLabel ?? string.Empty;
		Play(aIsLoop, aOnFinish);
	}
}
