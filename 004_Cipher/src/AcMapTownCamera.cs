/*
 * Renders town facilities through a camera that can be turned on or off, into a render texture
 * that is created on first request and then reused.
 */
using UnityEngine;

/// <summary>
/// 街の施設を映すカメラ. メッセージウィンドウの窓にテクスチャで出す.
/// </summary>
public class AcMapTownCamera : MonoBehaviour
{
	[SerializeField] private Camera	m_camera;
	[SerializeField] private int	m_textureWidth = 512;
	[SerializeField] private int	m_textureHeight = 256;

	private RenderTexture	m_renderTexture;

	/// <summary>
	/// 描画先 (最初に呼ばれた時に作る)
	/// </summary>
	public RenderTexture GetRenderTexture()
	{
		if (m_renderTexture == null)
		{
			// The texture uses a 16-bit depth buffer and the inspector size, 512 by 256 by
			// default.
			m_renderTexture = new RenderTexture(m_textureWidth, m_textureHeight, 16);
		}
		return m_renderTexture;
	}

	public void SetActiveRender(bool aActive)
	{
		if (m_camera != null)
		{
			m_camera.enabled = aActive;
		}
	}
}
