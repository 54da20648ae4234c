/*
 * Child camera that copies its parent camera's field of view and clip planes every LateUpdate and
 * fades an overlay texture's alpha. Start waits two frames, finds both cameras and enters
 * FADE_OUT. Reaching zero alpha deactivates this GameObject and sets FADE_END.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(Camera))]
public class AcMapWorldCamera : MonoBehaviour {

	enum STATE {
		FADE_END,
		FADE_IN,
		FADE_OUT,
	};

	//--------------------------------------------------
	// 変数.
	[SerializeField]
	private float		m_AlphaSpeed	= 1.0f;
	[SerializeField]
	private UITexture	m_fadeSprite	= null;
	[SerializeField]
	private postFXBlit	m_fxBlit		= null;
	private float		m_fadeAlpha;
	
	private Camera		m_Camera		= null;
	private Camera		m_ParentCamera	= null;
	private GameObject	m_myGo			= null;
	/// <summary>
	/// Defaults to FADE_END, so LateUpdate changes no alpha and IsFadeEnd is true until Start runs.
	/// </summary>
	private STATE		m_state;

	//--------------------------------------------------
	// 外部用イベント.
	
	public void StartFadeIn() {
	}
	
	public void StartFadeOut() {
	}
	
	public bool IsFadeEnd() {
		return (m_state == STATE.FADE_END);
	}

	//--------------------------------------------------
	// 内部メソッド.

	private void Awake() {
		m_myGo = gameObject;
	}


	private IEnumerator Start () {
		yield return null;
		// ２回飛んじゃわないかと思ってるので２回.
		yield return null;

		m_Camera = GetComponent<Camera>();

		if( transform.parent != null ) {
			m_ParentCamera = transform.parent.gameObject.GetComponent<Camera>();
		}

		m_state = STATE.FADE_OUT;
	}

	private void LateUpdate() {

		// Without a parent camera the settings are left as they are.
		if( m_ParentCamera != null ) {
			m_Camera.fieldOfView = m_ParentCamera.fieldOfView;
			m_Camera.farClipPlane = m_ParentCamera.farClipPlane;
			m_Camera.nearClipPlane = m_ParentCamera.nearClipPlane;
		}

		// FADE_IN at speed 1 and 60 fps adds about 0.0167 a frame and snaps to 1 after roughly 60
		// frames.
		float alpha = m_fadeAlpha;


		switch( m_state ) {
		case STATE.FADE_IN:
			alpha += m_AlphaSpeed * Time.deltaTime;
			if( alpha > 0.9998f ) {
				alpha = 1.0f;
				m_state = STATE.FADE_END;
			}
			break;

		case STATE.FADE_OUT:
			alpha -= m_AlphaSpeed * Time.deltaTime;
			if( alpha < 0.0002f ) {
				alpha = 0.0f;
				m_myGo.SetActive(false);
				m_state = STATE.FADE_END;
			}
			break;
		}

		if( alpha != m_fadeAlpha ) {
			m_fadeAlpha = alpha;
			m_fadeSprite.alpha = m_fadeAlpha;
		}
	}
}
