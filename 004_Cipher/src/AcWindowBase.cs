/*
 * Base for singleton windows that open and close through one AcWindowTweener, tracking state in
 * m_sequence. WindowOpen moves Hide or Close to Open, and the tween's end calls FinishedTween,
 * which moves the window to Show. WindowClose moves Show or Open to Close, which ends in Hide.
 * Subclasses react in OnFinishedTween, which runs after m_sequence is updated, and the collider is
 * enabled only while the window is open.
 */
using UnityEngine;


public abstract class AcWindowBase<T> : Singleton<T>
where T : MonoBehaviour
{

	public enum ESequence
	{
		Hide,
		Open,
		Show,
		Close,
	}

	[SerializeField]
	protected GameObject m_contentsObject = null;

	[SerializeField]
	protected AcWindowTweener m_windowTweener = null;

	[SerializeField]
	protected BoxCollider m_collider = null;

	[SerializeField]
	protected GameObject m_eventReceiver;

	public GameObject EventReceiver
	{
		get { return m_eventReceiver; }
		set { m_eventReceiver = value; }
	}

	protected ESequence m_sequence = ESequence.Hide;

	public ESequence NowSequence
	{
		get { return m_sequence; }
	}

	protected override void Awake()
	{
		base.Awake();

		if( m_collider == null )
		{
			m_collider = gameObject.GetComponent<BoxCollider>();
		}

		if( m_collider != null )
		{
			m_collider.enabled = false;
		}

		// The helper hides the contents one frame after startup; WindowOpen removes it so it
		// cannot hide a window opened within that frame.
		m_contentsObject.AddComponent<AcWaitOneFrameAndDisableHelper>();
	}

	/// <summary>
	/// ウィンドウが開いているか
	/// </summary>
	public virtual bool IsOpen()
	{
		return ( m_sequence != ESequence.Hide );
	}

	/// <summary>
	/// ウィンドウが開いているか(動作完了時にtrue)
	/// </summary>
	public virtual bool IsOpenComplete()
	{
		return ( m_sequence == ESequence.Show );
	}

	/// <summary>
	/// ウィンドウを開く
	/// </summary>
	public virtual void WindowOpen()
	{
		// Opening is allowed while hidden or mid-close, so a closing window can be reopened; calls
		// in Open or Show are ignored.
		if( m_sequence != ESequence.Hide
		&&  m_sequence != ESequence.Close )
		{
			return;
		}

		if( m_collider != null )
		{
			m_collider.enabled = true; 
		}

		m_contentsObject.SetActive( true );

		m_sequence = ESequence.Open;
		m_windowTweener.Open( FinishedTween );

		AcWaitOneFrameAndDisableHelper component = m_contentsObject.GetComponent<AcWaitOneFrameAndDisableHelper>();
		if( component != null )
		{
			component.StopAllCoroutines();
			component.enabled = false;
			Destroy( component );
		}
	}

	/// <summary>
	/// ウィンドウを閉じる
	/// </summary>
	public virtual void WindowClose()
	{
		if( m_sequence != ESequence.Show
		&&  m_sequence != ESequence.Open )
		{
			return;
		}

		m_sequence = ESequence.Close;
		m_windowTweener.Close( FinishedTween );
	}

	/// <summary>
	/// ウィンドウを表示後のコールバック
	/// </summary>
	protected void FinishedTween()
	{
		// Open or Show ends in Show; Close ends in Hide, with the contents deactivated and the
		// collider off.
		if( m_sequence == ESequence.Open
		||  m_sequence == ESequence.Show )
		{
			m_sequence = ESequence.Show;
		}
		else
		{
			if( m_collider != null )
			{
				m_collider.enabled = false;
			}

			m_sequence = ESequence.Hide;
			m_contentsObject.SetActive( false );
		}

		OnFinishedTween();
	}
	
	/// <summary>
	/// ウィンドウを表示後のコールバック
	/// </summary>
	protected virtual void OnFinishedTween()
	{
	}

	/// <summary>
	/// ウィンドウアニメーションの終端にタイミングが決まっているイベントが必要らしいので用意しておく。
	/// アニメーションに呼ばせる
	/// </summary>
	/// <param name="aEvent"></param>
	protected void SendEvent(string aEvent)
	{
		if (m_eventReceiver != null)
		{
			if (string.IsNullOrEmpty(aEvent) == false)
			{
				// With DontRequireReceiver, an event name that has no handler on the receiver is
				// skipped without an error.
				m_eventReceiver.SendMessage(aEvent, this, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// コライダーの有効・無効を切り替える
	/// </summary>
	/// <param name="aIsEnable"></param>
	public void SetColliderEnable( bool aIsEnable )
	{
		if( m_collider == null )
		{
			return;
		}

		m_collider.enabled = aIsEnable;
	}
}
