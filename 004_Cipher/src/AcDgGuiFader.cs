using UnityEngine;

/// <summary>
/// フェーダー
/// </summary>
public class AcDgGuiFader : Singleton<AcDgGuiFader>
{
	[SerializeField]
	private GameObject m_root;			// ルート
	[SerializeField]
	private TweenAlpha m_twAlpha;		// α
	[SerializeField]
	private UISprite m_spTarget;		// ターゲット

    // キャッシュ
    private EWidgetState m_widgetState;
	private System.Action m_callback;	// 終了コールバック

	/// <summary>
	/// IsActiveの設定
	/// </summary>
	public static void SetIsActive( bool aIsActive )
	{
		if (IsValid == false)
		{
			return;
		}
		Singleton<AcDgGuiFader>.Instance.gameObject.SetActive(aIsActive);
	}

	/// <summary>
	/// フェードイン
	/// </summary>
	public static void FadeIn( System.Action aCallback = null )
	{
        if (IsValid == false)
        {
            return;
        }
		Singleton<AcDgGuiFader>.Instance._fadeIn( aCallback );
	}

	/// <summary>
	/// フェードアウト
	/// </summary>
	public static void FadeOut( System.Action aCallback = null )
	{
        if (IsValid == false)
        {
            return;
        }
		Singleton<AcDgGuiFader>.Instance._fadeOut( aCallback );
	}

	/// <summary>
	/// フェード中か
	/// </summary>
	public static bool IsFading()
	{
        if (IsValid == false)
        {
            return false;
        }
		return ( Singleton<AcDgGuiFader>.Instance.m_widgetState == EWidgetState.Closing || Singleton<AcDgGuiFader>.Instance.m_widgetState == EWidgetState.Opening );
	}

    /// <summary>
    /// α値操作
    /// </summary>
    public static void SetFadeOut()
    {
        if (IsValid == false)
        {
            return;
        }
        Singleton<AcDgGuiFader>.Instance._setFadeOut();
    }

	// MonoBehaviourMethod
	private void Start()
	{
		// デフォルトは消灯中
		m_twAlpha.enabled = false;
        // Only Hide allows a fade-out and only Show allows a fade-in, so a second call while
        // fading is ignored.
        m_widgetState = EWidgetState.Hide;
	}

	// フェードアウト
	private void _fadeOut( System.Action aCallback )
	{
		// A fade-out is accepted only from Hide; repeated calls during Opening or Show do nothing
		// and keep the first callback.
		if( m_widgetState != EWidgetState.Hide )
		{
			return;
		}
		m_callback = aCallback;
		gameObject.SetActive( true );
		m_twAlpha.enabled = true;
		m_twAlpha.PlayForward();
		// Reset runs after PlayForward so the tween restarts from its start value instead of
		// continuing from the current alpha.
		m_twAlpha.Reset();
        m_widgetState = EWidgetState.Opening;
	}

	// フェードイン
	private void _fadeIn( System.Action aCallback )
	{
        // A fade-in is accepted only after a finished fade-out.
        if (m_widgetState != EWidgetState.Show)
		{
			return;
		}
		m_callback = aCallback;
		gameObject.SetActive( true );
		m_twAlpha.enabled = true;
		m_twAlpha.PlayReverse();
		// After PlayReverse, Reset rewinds to the reverse start so alpha runs back from the end
		// value.
		m_twAlpha.Reset();
        m_widgetState = EWidgetState.Closing;
	}

    // α値操作
    private void _setFadeOut()
    {
        if(m_spTarget == null)
        {
            return;
        }
        Color color = m_spTarget.color;
        // Forces full alpha and Show (faded out) without running the tween or the callback, so a
        // later FadeIn is accepted.
        color.a = 1.0f;
        m_spTarget.color = color;
        m_twAlpha.enabled = false;
        m_widgetState = EWidgetState.Show;
    }

	// TweenEnd
	public void OnTweenEnd()
	{
        Debug.Log(m_widgetState.ToString());
		//　フェードアウト
        if (m_widgetState == EWidgetState.Opening)
		{
            m_widgetState = EWidgetState.Show;
			m_twAlpha.enabled = false;
			if( m_callback != null )	m_callback();
		}
		// フェードイン
        else if (m_widgetState == EWidgetState.Closing)
		{
            // The state is set to Hide and the object deactivated before the callback, so a
            // callback that starts a new fade-out is accepted and runs.
            m_widgetState = EWidgetState.Hide;
			m_twAlpha.enabled = false;
			gameObject.SetActive( false );
			if( m_callback != null )	m_callback();
		}
	}
}
