// Stand-in for NGUI's drawn elements (UIRect, UIWidget, UISprite, UITexture, UILabel, UIPanel) and
// the data they point at (UIAtlas, UISpriteData, UIFont, UIRoot, UIAnchor, UIDrawCall). Each keeps
// its state (text, sprite, colour, alpha, depth, size, clipping); nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

// Base of widgets and panels: anything with an alpha.
public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	// The nearest panel above the given transform (itself included), or null.
	internal static UIPanel FindPanel(Transform aFrom)
	{
		for (Transform t = aFrom; t != null; t = t.parent) {
			UIPanel panel = NGUITools.Held<UIPanel>(t.gameObject);
			if (panel != null) return panel;
		}
		return null;
	}
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;
	private UIPanel m_panel;

	public override float alpha
	{
		get { return color.a; }
		set { color.a = Mathf.Clamp01(value); }
	}

	// Own alpha times that of the panels above.
	public float finalAlpha
	{
		get { return panel != null ? alpha * panel.finalAlpha : alpha; }
	}

	// The panel that holds the widget: the one set, else the nearest one above it.
	public UIPanel panel
	{
		get {
			if (m_panel == null) m_panel = FindPanel(transform);
			return m_panel;
		}
		set { m_panel = value; }
	}

	// After a move to another parent the panel is looked up again.
	public void ParentHasChanged()
	{
		m_panel = null;
	}
}

public class UIBasicSprite : UIWidget
{
	private float m_fillAmount = 1f;

	public float fillAmount
	{
		get { return m_fillAmount; }
		set { m_fillAmount = Mathf.Clamp01(value); }
	}
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}

public class UILabel : UIWidget
{
	public UIFont bitmapFont;
	public Color effectColor = Color.black;
	private string m_text = "";

	public string text
	{
		get { return m_text; }
		set { m_text = value ?? ""; }
	}
}

public class UIPanel : UIRect
{
	public int depth;
	public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
	public Vector4 clipRange;		// centre x, y and size width, height
	public Vector2 clipSoftness;
	private float m_alpha = 1f;

	public override float alpha
	{
		get { return m_alpha; }
		set { m_alpha = Mathf.Clamp01(value); }
	}

	// Own alpha times that of the panels above.
	public float finalAlpha
	{
		get {
			UIPanel parent = transform.parent != null ? FindPanel(transform.parent) : null;
			return parent != null ? m_alpha * parent.finalAlpha : m_alpha;
		}
	}
}

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None, SoftClip }
}

// Root of an interface: the stand-in's root is pixel-perfect, one unit a pixel.
public class UIRoot : MonoBehaviour
{
	public static float GetPixelSizeAdjustment(GameObject aObject)
	{
		return 1f;
	}
}

// Holds an object to a side of the screen; there is no screen, the side and camera are kept.
public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	[System.NonSerialized] public Camera uiCamera;	// set by code only: no scene fills it
	public Side side = Side.Center;
}

public class UISpriteData
{
	public string name;
	public int x;
	public int y;
	public int width;
	public int height;

	public void SetRect(int aX, int aY, int aWidth, int aHeight)
	{
		x = aX;
		y = aY;
		width = aWidth;
		height = aHeight;
	}
}

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();
	public Material spriteMaterial;

	public UISpriteData GetSprite(string aName)
	{
		return spriteList.Find(s => s.name == aName);
	}
}

// A bitmap font. The stand-in's font has a glyph for every printable character, each one a
// line high and a line wide.
public class UIFont : MonoBehaviour
{
	public enum SymbolStyle { None }

	public BMFont bmFont = new BMFont();

	// Size of the text printed at the given line height: the longest line's glyphs by the lines.
	// With encoding, colour and style symbols take no room.
	public Vector2 CalculatePrintedSize(string aText, int aSize, bool aEncoding, SymbolStyle aSymbolStyle)
	{
		int lines = 1, longest = 0, count = 0;
		string text = aText ?? "";
		for (int i = 0; i < text.Length; ++i) {
			if (text[i] == '\n') {
				++lines;
				count = 0;
				continue;
			}
			if (aEncoding && text[i] == '[') {
				int symbol = NGUIText.ParseSymbol(text, i);
				if (symbol > 0) {
					i += symbol - 1;
					continue;
				}
			}
			if (bmFont.GetGlyph(text[i]) != null && ++count > longest) longest = count;
		}
		return new Vector2(longest * aSize, lines * aSize);
	}
}

public class BMFont
{
	// A glyph for each printable character; none for control characters and halves of a pair.
	public BMGlyph GetGlyph(int aIndex)
	{
		if (aIndex < 0x20 || (aIndex >= 0x7f && aIndex < 0xa0) || (aIndex >= 0xd800 && aIndex <= 0xdfff)) return null;
		return new BMGlyph { index = aIndex };
	}
}

public class BMGlyph
{
	public int index;
}
