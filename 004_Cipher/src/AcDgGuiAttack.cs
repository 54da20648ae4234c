/*
 * Holds the three attack figures (base power, bonus from linked blocks, hit count) and redraws
 * every label whenever any one changes. Each setter stores its value and calls _refresh, so the
 * labels always reflect the latest full state. Reset only clears the block bonus.
 */
using UnityEngine;

/// <summary>
/// 攻撃力の表示: 基本の攻撃力, ドラッグ中の線で繋いだブロックの分, コンボ (連続攻撃) 数.
/// </summary>
public class AcDgGuiAttack : Singleton<AcDgGuiAttack>
{
	[SerializeField]	private GameObject	m_goRoot;
	[SerializeField]	private UILabel		m_lbAttack;
	[SerializeField]	private UILabel		m_lbAttackAdd;
	[SerializeField]	private UILabel		m_lbMultiHit;

	/// <summary>
	/// Last values received; _refresh reads all three together.
	/// </summary>
	private uint	m_baseAttackPow;
	private int		m_attackDamageByBlock;
	private int		m_multiHitCount;

	public static void SetIsVisible( bool aIsVisible )
	{
		if( IsValid && Instance.m_goRoot != null ) {
			Instance.m_goRoot.SetActive( aIsVisible );
		}
	}

	public static void SetBaseAttackPow( uint aAttackPow )
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_baseAttackPow = aAttackPow;
		Instance._refresh();
	}

	/// <summary>
	/// 線で繋いだブロックで上がる攻撃力.
	/// </summary>
	public static void SetAttackDamageByBlock( int aDamage )
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_attackDamageByBlock = aDamage;
		Instance._refresh();
	}

	public static void SetMultiHitCount( int aCount )
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_multiHitCount = aCount;
		Instance._refresh();
	}

	public static int GetMultiHitCount()
	{
		// Returns 0 when the panel does not exist.
		return IsValid ? Instance.m_multiHitCount : 0;
	}

	/// <summary>
	/// 線を引き直した: ブロックの分を消す.
	/// </summary>
	public static void Reset()
	{
		// Base power and hit count are kept; only the block bonus returns to 0, which also hides
		// its label.
		SetAttackDamageByBlock( 0 );
	}

	private void _refresh()
	{
		if( m_lbAttack != null )	{ m_lbAttack.text = m_baseAttackPow.ToString(); }
		if( m_lbAttackAdd != null ) {
			// A bonus of 5 shows "+5"; 0 or less hides the label rather than showing "+0".
			m_lbAttackAdd.text = "+" + m_attackDamageByBlock;
			m_lbAttackAdd.gameObject.SetActive( 0 < m_attackDamageByBlock );
		}
		if( m_lbMultiHit != null ) {
			m_lbMultiHit.text = m_multiHitCount.ToString();
			// The hit count label appears only for counts of 1 or more.
			m_lbMultiHit.gameObject.SetActive( 0 < m_multiHitCount );
		}
	}
}
