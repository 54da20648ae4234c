/*
 * Yes/No purchase prompt that fades its own UIPanel in on Open and, on Close, fades it out and
 * then destroys its GameObject. The button handlers pass true or false to the callback given to
 * Open. Close clears that callback first, so presses during the fade-out report nothing. Fade
 * coroutines are started by name so each one stops the other.
 */
using UnityEngine;
using System.Collections;


public class AcPurchaseAskDialog : MonoBehaviour
{
	/// <summary>
	/// @delegate	DgOnWindowClick
	/// @brief		ウィンドウクリック時のコールバック。
	/// </summary>
	public delegate void	DgOnWindowClick();


	[SerializeField]
	private UILabel		m_labelText;
	[SerializeField]
	private UIButton	m_btnYes;
	[SerializeField]
	private UIButton	m_btnNo;


	private UIPanel			m_Panel	= null;


	private System.Action<bool>	m_selectCallback= null;

	/// <summary>
	/// ウィンドウクリック時のコールバック。
	/// </summary>
	private DgOnWindowClick		m_windowClickCallback	= null;
	public DgOnWindowClick		OnWindowClick
	{
		get { return m_windowClickCallback; }
		set { m_windowClickCallback = value; }
	}


	/// <summary>
	/// @fn			SetPanelDepth
	/// @brief		描画深度を設定する。
	/// @param[in]	aDepth	描画深度。
	/// </summary>
	public void	SetPanelDepth(int aDepth)
	{
		UIPanel	Panel	= this.gameObject.GetComponent<UIPanel>();
		Panel.depth	= aDepth;
	}


	/// <summary>
	/// 初期化
	/// </summary>
	void Start()
	{
		// Cached here; FadeIn waits on it in case Open runs before Start.
		m_Panel	= this.GetComponent<UIPanel>();
		m_Panel.alpha	= 0.0f;
	}

	void Update()
	{
	}

	public void Open( string aText, System.Action<bool> aSelectCallback )
	{
		m_labelText.text	= aText;
		m_selectCallback	= aSelectCallback;

		// Stopping both fades first keeps only one coroutine writing alpha.
		StopCoroutine( "FadeIn" );
		StopCoroutine( "FadeOut" );
		StartCoroutine( "FadeIn" );
	}
	
	public void Close()
	{
		m_selectCallback	= null;

		StopCoroutine( "FadeIn" );
		StopCoroutine( "FadeOut" );
		StartCoroutine( "FadeOut" );
	}

	public void	SetText( string aText )
	{
		m_labelText.text	= aText;
	}

	public void	SetEnableButton( bool aEnable )
	{
		// Only the button components are disabled; their GameObjects stay active.
		m_btnYes.enabled	= aEnable;
		m_btnNo.enabled		= aEnable;
	}

	public void OnClickYes()
	{
		if( m_selectCallback != null )
		{
			m_selectCallback( true );
		}
	}

	public void OnClickNo()
	{
		if( m_selectCallback != null )
		{
			m_selectCallback( false );
		}
	}

	public void OnClick()
	{
		if( m_windowClickCallback != null )
		{
			m_windowClickCallback();
		}
	}

	
	// fade in
	private IEnumerator FadeIn()
	{
		// 安全用
		while( m_Panel == null )
		{
			yield return null;
		}

		float fAlpha	= m_Panel.alpha;
		
		while( fAlpha < 1.0f )
		{
			yield return 0;
			
			// Alpha rises at twice the frame time, taking about half a second from 0 to 1.
			fAlpha	+= Time.deltaTime * 2.0f;
			m_Panel.alpha	= Mathf.Clamp01( fAlpha );
		}
	}

	// fade out
	private IEnumerator FadeOut()
	{
		float fAlpha	= m_Panel.alpha;
		
		while( fAlpha > 0.0f )
		{
			yield return 0;
			
			// Alpha falls at four times the frame time, taking about a quarter second from full.
			fAlpha	-= Time.deltaTime * 4.0f;
			m_Panel.alpha	= Mathf.Clamp01( fAlpha );
		}
		
		// The dialog is single-use: after fading out it destroys itself.
		Destroy( this.gameObject );
	}
}
