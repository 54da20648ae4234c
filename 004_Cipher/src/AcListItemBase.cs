/*
 * Tints a list row's background sprite. Non-selected rows alternate by index parity between the
 * normal and separate colors, and selected rows use the highlight color. Subclasses can override
 * all three colors. Whether a row is selected is tracked only by comparing the sprite's current
 * color with the selected color.
 */
using UnityEngine;

public class AcListItemBase : MonoBehaviour
{
    private readonly static Color COLOR_SELECTED = new Color(1.0f, 0.2901961f, 0.4627451f, 0.5f);
    private readonly static Color COLOR_SEPARATE = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    private readonly static Color COLOR_NORMAL   = new Color(0.0f, 0.0f, 0.0f, 0.0f);

    [SerializeField] private UISprite m_spriteBg = null;
    private int m_itemIndex = 0;
    public int ItemIndex
    {
        get { return this.m_itemIndex; }
        set { this.m_itemIndex = value; }
    }

    public void SetNonSelectedColor()
    {
        if (m_spriteBg == null) return;
        // Even indices such as 0 and 2 get the normal color; odd indices such as 1 and 3 get the
        // separate color.
        if (this.ItemIndex % 2 == 0)
        {
            m_spriteBg.color = GetNormalColor();
        }
        else
        {
            m_spriteBg.color = GetSeparateColor();
        }
    }

    public void SetSelectedColor()
    {
        if (m_spriteBg == null) return;
        m_spriteBg.color = GetSelectedColor();
    }

    public bool IsSelectedColor()
    {
        if (m_spriteBg == null) return false;
        // Reports selected whenever the sprite currently shows the selected color exactly.
        return m_spriteBg.color == GetSelectedColor();
    }

    protected virtual Color GetNormalColor()
    {
        return COLOR_NORMAL;
    }
    
    protected virtual Color GetSeparateColor()
    {
        return COLOR_SEPARATE;
    }
    
    protected virtual Color GetSelectedColor()
    {
        return COLOR_SELECTED;
    }
}
