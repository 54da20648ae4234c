/*
 * Lets the attack-line code choose the panel that draws this line sprite and set its tint.
 */
using UnityEngine;

public class AcDgAttackLineSprite : LcMonoBehaviour
{
    [SerializeField]
    private UISprite m_spLine;

    public void SetUiPanel(UIPanel aPanel)
    {
        m_spLine.panel = aPanel;
    }

    public void SetColor(Color aColor)
    {
        m_spLine.color = aColor;
    }
}
