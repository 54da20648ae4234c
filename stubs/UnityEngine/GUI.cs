// Stand-in for the Unity engine: the immediate-mode GUI (GUI, GUILayout). Nothing is drawn: each OnGUI pass records
// its labels, buttons and fields (Engine.GuiShown); a button returns true on the frame after Engine.Click names its text,
// a text field returns the text given by Engine.Type for its control name or for the label drawn just before it (clicks
// and texts given before a frame wait their turn, one of each a frame).
using System.Collections.Generic;

namespace UnityEngine {
	static class Gui {
		internal static Queue<string> s_nextClick = new Queue<string>();
		internal static string s_click;
		internal static Queue<(string name, string text)?> s_nextTyped = new Queue<(string name, string text)?>();
		internal static (string name, string text)? s_typed;
		internal static List<string> s_shown = new List<string>();
		static List<string> s_drawing = new List<string>();
		internal static string s_lastLabel, s_nextControlName;

		internal static void BeginFrame() {
			s_nextClick.TryDequeue(out s_click);
			s_nextTyped.TryDequeue(out s_typed);
			s_drawing = new List<string>();
			s_lastLabel = null;
		}
		internal static void EndFrame() { s_shown = s_drawing; s_click = null; s_typed = null; }

		internal static void Label(string kind, string text) { s_drawing.Add(kind + ": " + text); s_lastLabel = text; }
		internal static bool Button(string text) {
			s_drawing.Add("button: " + text);
			return text != null && text == s_click;
		}
		internal static string Field(string text) {
			string name = s_nextControlName ?? s_lastLabel;
			s_nextControlName = null;
			if (s_typed.HasValue && s_typed.Value.name == name) text = s_typed.Value.text;
			s_drawing.Add("field " + name + ": " + text);
			return text;
		}
	}

	public sealed class GUILayoutOption {
		internal GUILayoutOption() { }
	}

	public class RectOffset {
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyleState {
		public Color textColor { get; set; } = Color.black;
		public Texture2D background { get; set; }
	}

	public class GUIStyle {
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) {
			fontSize = other.fontSize; alignment = other.alignment; wordWrap = other.wordWrap; padding = other.padding;
			// Copies only these settings and shares the source's padding object, so margin,
			// fontStyle and the background keep their defaults; Unity's copy constructor takes
			// every setting.
			stretchHeight = other.stretchHeight; stretchWidth = other.stretchWidth; normal.textColor = other.normal.textColor;
		}
		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public RectOffset padding { get; set; } = new RectOffset();
		public RectOffset margin { get; set; } = new RectOffset();
		public bool stretchHeight { get; set; }
		public bool stretchWidth { get; set; }
		public GUIStyleState normal { get; } = new GUIStyleState();
		public FontStyle fontStyle { get; set; }
		// A style named by a string is the skin's style of that name ("Box", "Button", ...).
		public static implicit operator GUIStyle(string name) {
			switch (name.ToLowerInvariant()) {
			case "box": return GUI.skin.box;
			case "button": return GUI.skin.button;
			case "textarea": return GUI.skin.textArea;
			// Any name not matched above gives the label style here; Unity warns and gives an
			// empty style when the skin has no style of that name.
			default: return GUI.skin.label;
			}
		}
	}

	public sealed class GUISkin : Object {
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle box { get; set; } = new GUIStyle();
		public GUIStyle button { get; set; } = new GUIStyle();
		public GUIStyle textArea { get; set; } = new GUIStyle();
		public GUIStyle textField { get; set; } = new GUIStyle();
	}

	public class GUI {
		public static GUISkin skin { get; set; } = new GUISkin();
		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		/// <summary>
		/// Only stored: buttons and fields still respond while it is false, whereas Unity's
		/// disabled controls ignore input.
		/// </summary>
		public static bool enabled { get; set; } = true;
		public static int depth { get; set; }
		public static void SetNextControlName(string name) => Gui.s_nextControlName = name;
		public static void Label(Rect r, string text) => Gui.Label("label", text);
		public static void Label(Rect r, string text, GUIStyle style) => Gui.Label("label", text);
		public static void Box(Rect r, string text) => Gui.Label("box", text);
		public static bool Button(Rect r, string text) => Gui.Button(text);
		public static bool Button(Rect r, string text, GUIStyle style) => Gui.Button(text);
		public static string TextArea(Rect r, string text) => Gui.Field(text);
		public static string TextArea(Rect r, string text, GUIStyle style) => Gui.Field(text);
		public static string TextField(Rect r, string text) => Gui.Field(text);
		public static void DrawTexture(Rect r, Texture t) { }
	}

	public class GUILayout {
		static readonly GUILayoutOption s_option = new GUILayoutOption();
		/// <summary>
		/// These option methods all return one shared object and drop their argument; Unity's
		/// options carry their sizes into the layout.
		/// </summary>
		public static GUILayoutOption Width(float w) => s_option;
		public static GUILayoutOption Height(float h) => s_option;
		public static GUILayoutOption MinWidth(float w) => s_option;
		public static GUILayoutOption MinHeight(float h) => s_option;
		public static GUILayoutOption MaxWidth(float w) => s_option;
		public static GUILayoutOption MaxHeight(float h) => s_option;
		public static GUILayoutOption ExpandWidth(bool e) => s_option;
		public static GUILayoutOption ExpandHeight(bool e) => s_option;
		public static void Label(string text, params GUILayoutOption[] options) => Gui.Label("label", text);
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => Gui.Label("label", text);
		public static void Box(string text, params GUILayoutOption[] options) => Gui.Label("box", text);
		public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) => Gui.Label("box", text);
		public static bool Button(string text, params GUILayoutOption[] options) => Gui.Button(text);
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => Gui.Button(text);
		public static string TextField(string text, params GUILayoutOption[] options) => Gui.Field(text);
		public static string TextArea(string text, params GUILayoutOption[] options) => Gui.Field(text);
		// One button a text: the one clicked is selected.
		public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) {
			for (int i = 0; i < texts.Length; i++) if (Gui.Button(texts[i])) selected = i;
			return selected;
		}
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
		public static void BeginVertical(string style, params GUILayoutOption[] options) { }
		public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options) => Gui.Label("box", text);
		public static void EndVertical() { }
		/// <summary>
		/// Returns the position it was given, so nothing ever scrolls; Unity returns the position
		/// as updated by the user's scrolling.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
		public static void EndScrollView() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
	}

	public sealed class GUILayoutUtility {
		/// <summary>
		/// Always a rect at the origin with the asked size; Unity reserves space in the current
		/// layout and returns a rect placed there.
		/// </summary>
		public static Rect GetRect(float width, float height) => new Rect(0, 0, width, height);
		public static Rect GetRect(float width, float height, params GUILayoutOption[] options) => new Rect(0, 0, width, height);
	}
}
