// Stand-in for NGUI's tweens (UITweener and TweenAlpha, TweenColor, TweenPosition, TweenRotation,
// TweenScale): while enabled, each frame moves the factor by Time.deltaTime / duration, sets the
// value between from and to, and on reaching the end stops and calls onFinished and
// eventReceiver's callWhenFinished.
using System.Collections.Generic;
using UnityEngine;

// Not abstract, so that a scene field of this type can be filled with a plain one (which moves nothing).
public class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public Style style = Style.Once;
	public AnimationCurve animationCurve;		// null: straight
	public bool ignoreTimeScale = true;
	public float delay;
	public float duration = 1f;
	public bool steeperCurves;
	public int tweenGroup;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	[System.NonSerialized] public GameObject eventReceiver;	// set by code only: no scene fills it
	public string callWhenFinished;
	private float m_factor;
	private float m_direction = 1f;
	private bool m_started;
	private float m_startTime;

	public float tweenFactor
	{
		get { return m_factor; }
		set { m_factor = Mathf.Clamp01(value); }
	}

	void Update()
	{
		float now = ignoreTimeScale ? Time.unscaledTime : Time.time;
		if (!m_started) {
			m_started = true;
			m_startTime = now + delay;
		}
		if (now < m_startTime) return;

		float step = duration > 0f ? (ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime) / duration : 1000f;
		m_factor += step * m_direction;
		if (style == Style.Loop) {
			if (m_factor > 1f) m_factor -= Mathf.Floor(m_factor);
		} else if (style == Style.PingPong) {
			if (m_factor > 1f) {
				m_factor = 1f - (m_factor - 1f);
				m_direction = -m_direction;
			} else if (m_factor < 0f) {
				m_factor = -m_factor;
				m_direction = -m_direction;
			}
		}

		if (style == Style.Once && (m_direction > 0f ? m_factor >= 1f : m_factor <= 0f)) {
			m_factor = Mathf.Clamp01(m_factor);
			Sample(m_factor);
			enabled = false;
			EventDelegate.Execute(onFinished);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) {
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
			}
		} else {
			Sample(m_factor);
		}
	}

	public void Play(bool aForward = true)
	{
		m_direction = aForward ? 1f : -1f;
		enabled = true;
	}

	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	// Back to the start of the current way.
	public void Reset()
	{
		Reset(m_direction > 0f);
	}

	// Back to the start of the given way: from for forward, to for reverse.
	public void Reset(bool aForward)
	{
		m_started = false;
		m_factor = aForward ? 0f : 1f;
		Sample(m_factor);
	}

	private void Sample(float aFactor)
	{
		OnUpdate(animationCurve != null ? animationCurve.Evaluate(aFactor) : aFactor);
	}

	protected virtual void OnUpdate(float aFactor) {}
}

// Fades the widget or panel on its object (or only its own value when there is none).
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	private float m_alpha = 1f;

	public float alpha
	{
		get {
			UIRect rect = NGUITools.Held<UIRect>(gameObject);
			return rect != null ? rect.alpha : m_alpha;
		}
		set {
			m_alpha = value;
			UIRect rect = NGUITools.Held<UIRect>(gameObject);
			if (rect != null) rect.alpha = value;
		}
	}

	protected override void OnUpdate(float aFactor) { alpha = Mathf.Lerp(from, to, aFactor); }
}

// Colours the widget on its object (or only its own value when there is none).
public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;
	private Color m_color = Color.white;

	public Color color
	{
		get {
			UIWidget widget = NGUITools.Held<UIWidget>(gameObject);
			return widget != null ? widget.color : m_color;
		}
		set {
			m_color = value;
			UIWidget widget = NGUITools.Held<UIWidget>(gameObject);
			if (widget != null) widget.color = value;
		}
	}

	protected override void OnUpdate(float aFactor) { color = Color.Lerp(from, to, aFactor); }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Vector3 position
	{
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}

	protected override void OnUpdate(float aFactor) { position = Vector3.Lerp(from, to, aFactor); }
}

// Turns the object through the angles between from and to (Euler degrees).
public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float aFactor) { transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, aFactor)); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	public bool updateTable;

	public Vector3 scale
	{
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}

	protected override void OnUpdate(float aFactor) { scale = Vector3.Lerp(from, to, aFactor); }
}
