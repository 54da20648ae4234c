// Stand-in for NGUI's controls (UIButton, UIToggle, UISlider, UIInput, UIGrid, UIDraggablePanel and
// their bases): they keep their value and call their EventDelegate lists when it changes or when
// UICamera delivers a click to their object.
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour {}

// Colours the widget on the button's own object by the button's state (the hover and pressed
// colours are kept: nothing hovers, and a click is over within one frame).
public class UIButtonColor : UIWidgetContainer
{
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	public Color disabledColor = Color.gray;
	private Color m_defaultColor;
	private bool m_hasDefault;

	// The widget's colour when the button was first seen, unless set.
	public Color defaultColor
	{
		get {
			if (!m_hasDefault) {
				UIWidget widget = NGUITools.Held<UIWidget>(gameObject);
				m_defaultColor = widget != null ? widget.color : Color.white;
				m_hasDefault = true;
			}
			return m_defaultColor;
		}
		set {
			m_defaultColor = value;
			m_hasDefault = true;
		}
	}
}

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	private bool m_isEnabled = true;

	// A button takes clicks while the component is on and its collider (if it has one) is on.
	public bool isEnabled
	{
		get {
			if (!enabled) return false;
			Collider c = NGUITools.Held<Collider>(gameObject);
			return c != null ? c.enabled : m_isEnabled;
		}
		set {
			Collider c = NGUITools.Held<Collider>(gameObject);
			if (c != null) c.enabled = value;
			m_isEnabled = value;
			UpdateColor(value, false);
		}
	}

	// Colours the widget as an enabled or disabled button; nothing is faded, so both ways are at once.
	public void UpdateColor(bool aShouldBeEnabled = true, bool aImmediate = false)
	{
		UIWidget widget = NGUITools.Held<UIWidget>(gameObject);
		if (widget != null) widget.color = aShouldBeEnabled ? defaultColor : disabledColor;
	}

	void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIButtonScale : MonoBehaviour {}

public class UIToggle : UIWidgetContainer
{
	public bool startsActive;
	// A radio group (not 0): checking one unchecks the others of its group; the checked one stays checked
	// unless optionCanBeNone.
	public int group;
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	private bool m_value;
	private bool m_started;

	public bool value
	{
		get { return m_started ? m_value : startsActive; }
		set {
			if (!m_started) {
				startsActive = value;
				return;
			}
			if (group != 0 && !value && !optionCanBeNone) return;
			Set(value);
		}
	}

	void Set(bool aValue)
	{
		if (m_value == aValue) return;
		if (group != 0 && aValue) {
			foreach (UIToggle other in FindObjectsOfType<UIToggle>()) {
				if (other != this && other.group == group && other.m_started) other.Set(false);
			}
		}
		m_value = aValue;
		EventDelegate.Execute(onChange);
	}

	void Start()
	{
		m_value = startsActive;
		m_started = true;
	}

	void OnClick()
	{
		if (enabled) value = !value;
	}
}

public class UIProgressBar : UIWidgetContainer
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	private float m_value = 1f;

	public float value
	{
		get { return m_value; }
		set {
			float v = Mathf.Clamp01(value);
			if (m_value == v) return;
			m_value = v;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UISlider : UIProgressBar {}

// A text field. The label shows the value, or the default text while the value is empty.
public class UIInput : MonoBehaviour
{
	public UILabel label;
	public int characterLimit;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	private string m_defaultText = "";
	private string m_value = "";

	public string defaultText
	{
		get { return m_defaultText; }
		set {
			m_defaultText = value ?? "";
			UpdateLabel();
		}
	}

	public string value
	{
		get { return m_value; }
		set {
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			m_value = v;
			UpdateLabel();
		}
	}

	// What pressing return does: the lists of onSubmit are called.
	public void Submit()
	{
		EventDelegate.Execute(onSubmit);
	}

	private void UpdateLabel()
	{
		if (label != null) label.text = m_value.Length > 0 ? m_value : m_defaultText;
	}
}

// Lays its active children out in a column, one cell high each, in child order.
public class UIGrid : UIWidgetContainer
{
	public float cellHeight = 200f;

	public void Reposition()
	{
		int row = 0;
		for (int i = 0; i < transform.childCount; ++i) {
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(0f, -cellHeight * row, child.localPosition.z);
			++row;
		}
	}
}

// A scrolled list: the panel on the same object is moved and its clip area shifted; ResetPosition
// brings both back to where they started.
[RequireComponent(typeof(UIPanel))]
public class UIDraggablePanel : MonoBehaviour
{
	private Vector3 m_startPosition;
	private Vector2 m_startClip;
	private bool m_started;

	public UIPanel panel
	{
		get {
			UIPanel p = NGUITools.Held<UIPanel>(gameObject);
			return p != null ? p : gameObject.AddComponent<UIPanel>();
		}
	}

	void Start()
	{
		if (m_started) return;
		m_startPosition = transform.localPosition;
		m_startClip = new Vector2(panel.clipRange.x, panel.clipRange.y);
		m_started = true;
	}

	public void ResetPosition()
	{
		Start();
		transform.localPosition = m_startPosition;
		Vector4 clip = panel.clipRange;
		clip.x = m_startClip.x;
		clip.y = m_startClip.y;
		panel.clipRange = clip;
	}
}

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;
}
