/*
 * Variant of the window base whose open and close play separate AcNguiMultiTween sets, with the
 * same Hide, Open, Show and Close cycle in m_sequence. WindowOpen and WindowClose start the tweens
 * through overridable hooks. The public FinishedTween advances the cycle, but unlike in
 * AcWindowBase only Open moves to Show. Any other state, including Show, ends in Hide with the
 * contents deactivated.
 */
using UnityEngine;


public abstract class AcWindowBaseMultiTween<T> : Singleton<T>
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
	protected AcNguiMultiTween m_multiTweenOpen = null;
	[SerializeField]
	protected AcNguiMultiTween m_multiTweenClose = null;

	[SerializeField]
	protected GameObject m_eventReceiver;

	[SerializeField]
	protected BoxCollider m_collider = null;

	/// <summary>
	/// When false, Awake drops the collider reference, so every collider step in this class is
	/// skipped.
	/// </summary>
	[SerializeField]
	protected bool m_isColliderConrol = true;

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

	public UIPanel Panel
	{
		// Looks up the UIPanel on each access and returns null if the contents have none.
		get { return m_contentsObject.GetComponent<UIPanel>(); }
	}

	protected override void Awake()
	{
		base.Awake();

		if (m_isColliderConrol)
		{
			if (m_collider == null)
			{
				m_collider = gameObject.GetComponent<BoxCollider>();
			}

			if (m_collider != null)
			{
				m_collider.enabled = false;
			}
		}
		else
		{
			m_collider = null;
		}

		// The close tweens start disabled and the open tweens are initialized before anything
		// plays.
		m_multiTweenClose.SetIsEnabled( false, false );
		m_multiTweenOpen.Initialize( true, false );

		m_contentsObject.AddComponent<AcWaitOneFrameAndDisableHelper>();
	}

	/// <summary>
	/// ウィンドウが開いているか
	/// </summary>
	public bool IsOpen()
	{
		return ( m_sequence != ESequence.Hide );
	}

	/// <summary>
	/// ウィンドウを開く
	/// </summary>
	public virtual void WindowOpen()
	{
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

		// Subclasses may override OnTweenControlOpen to play other tweens; the base plays the open
		// set.
		OnTweenControlOpen();

		m_sequence = ESequence.Open;

		// Removes the startup helper so it cannot deactivate contents that were just opened.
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

		OnTweenControlClose();

		m_sequence = ESequence.Close;
	}

	/// <summary>
	/// ウィンドウを表示後のコールバック
	/// </summary>
	public virtual void FinishedTween()
	{
		// A call while in Show also takes the hide branch, so a second call after opening hides
		// the window.
		if( m_sequence == ESequence.Open )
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
	/// アニメーションを制御する
	/// </summary>
	protected virtual void OnTweenControlOpen()
	{
		// アニメーション実行
		m_multiTweenOpen.Play( true, true, true );
	}
	
	/// <summary>
	/// アニメーションを制御する
	/// </summary>
	protected virtual void OnTweenControlClose()
	{
		// アニメーション実行
		m_multiTweenClose.Play( true, true, true );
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
		if( m_eventReceiver != null )
		{
			if( string.IsNullOrEmpty(aEvent) == false )
			{
				// Passes this window as the argument; receivers without a method of that name are
				// skipped.
				m_eventReceiver.SendMessage( aEvent, this, SendMessageOptions.DontRequireReceiver );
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
