/*
 * One dot of an attack line, drawn with an NGUI sprite. The caller sets its panel and colour, and
 * SetDotType records the type and swaps in the sprite name configured for arrow, dot or kill.
 */
using UnityEngine;

/// <summary>
/// 攻撃ラインの点 (矢印, 点, 撃破印).
/// </summary>
public class AcDgAttackDot : LcMonoBehaviour
{
	[SerializeField]	private UISprite	m_spDot;
	[SerializeField]	private string		m_spriteNameArrow	= "dg_attack_arrow";
	[SerializeField]	private string		m_spriteNameDot		= "dg_attack_dot";
	[SerializeField]	private string		m_spriteNameKill	= "dg_attack_kill";

	private EDgAttackDotType	m_dotType	= EDgAttackDotType.Dot;

	public void SetUiPanel( UIPanel aPanel )
	{
		m_spDot.panel = aPanel;
	}

	public void SetColor( Color aColor )
	{
		m_spDot.color = aColor;
	}

	public EDgAttackDotType GetDotType()
	{
		return m_dotType;
	}

	public void SetDotType( EDgAttackDotType aDotType )
	{
		m_dotType = aDotType;
		// A type other than these three still updates m_dotType but leaves the sprite unchanged.
		switch( aDotType ) {
		case EDgAttackDotType.Arrow:	m_spDot.spriteName = m_spriteNameArrow;	break;
		case EDgAttackDotType.Dot:		m_spDot.spriteName = m_spriteNameDot;	break;
		case EDgAttackDotType.Kill:		m_spDot.spriteName = m_spriteNameKill;	break;
		}
	}
}
