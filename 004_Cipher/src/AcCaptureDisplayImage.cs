/*
 * Captures one frame of the camera's rendered image into a texture on request: Capture clears the
 * flag, the next OnRenderImage reads the source into a new RGB texture and sets the flag again,
 * and GetCapture returns the latest result.
 */
using UnityEngine;

public class AcCaptureDisplayImage : MonoBehaviour
{
    private bool                	m_isCaptured;
    private Texture2D           	m_captureTex;
	public static AcCaptureDisplayImage Instance{ get; private set; }

	public void Capture()
	{
		m_isCaptured = false;
	}
	
	public Texture2D GetCapture()
	{
		return m_captureTex;
	}

	void Awake()
	{
		Instance = this;
        m_isCaptured = true;
	}

	void OnRenderImage (RenderTexture source, RenderTexture dest)
	{
		if( !m_isCaptured )
		{
			RenderTexture.active = source;
			m_captureTex = new Texture2D( source.width, source.height, TextureFormat.RGB24, false );
			m_captureTex.ReadPixels(new Rect( 0, 0, source.width, source.height ), 0, 0 );
			m_captureTex.Apply();
			m_isCaptured = true;
		}
		
		Graphics.Blit( source, dest );
	}
}
