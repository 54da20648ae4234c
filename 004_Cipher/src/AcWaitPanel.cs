/*
 * Singleton wait indicator: SetEnable hands begin and end to AcActivityIndicator when that
 * singleton exists, and otherwise shows its own contents and replays their color tween from its
 * start color.
 */
using UnityEngine;


public class AcWaitPanel : Singleton<AcWaitPanel>
{
	[SerializeField]
	private GameObject m_contentsObject = null;

	private TweenColor m_tween = null;

	private bool m_isEnable = false;

	public bool IsEnable
	{
		get { return m_isEnable; }
		set { SetEnable( value ); }
	}

	public void SetEnable( bool aEnable )
	{
		// Repeat calls with the same state are ignored, so Begin and End stay paired.
		if( m_isEnable == aEnable )
		{
			return;
		}

		if( Singleton<AcActivityIndicator>.IsValid )
		{
			if( aEnable )
			{
				AcIndicatorBase<AcActivityIndicator>.Begin();
			}
			else
			{
				AcIndicatorBase<AcActivityIndicator>.End();
			}
		}
		else
		{
			if( aEnable )
			{
				m_contentsObject.SetActive( aEnable );
				m_tween.color = m_tween.from;
				m_tween.Play( true );
			}
			else
			{
				m_tween.enabled = false;
				m_contentsObject.SetActive( aEnable );
			}
		}

		m_isEnable = aEnable;
	}

	protected override void Awake()
	{
		base.Awake();

		// Needs a TweenColor under the contents; it is reset and stopped until the panel is
		// enabled.
		m_tween = m_contentsObject.GetComponentInChildren<TweenColor>();
		m_tween.color = m_tween.from;
		m_tween.enabled = false;
	}

	// Use this for initialization
	private void Start()
	{
		m_contentsObject.SetActive( false );
	}
}
