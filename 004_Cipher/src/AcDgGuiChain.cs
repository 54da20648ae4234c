/*
 * Accumulates the number of pieces broken in one attack and shows it, hiding the label while the
 * count is 0.
 */
using UnityEngine;

/// <summary>
/// 1 回の攻撃で壊した数 (連鎖数) の表示.
/// </summary>
public class AcDgGuiChain : Singleton<AcDgGuiChain>
{
	[SerializeField]	private UILabel	m_lbChain;

	private int	m_chainCount;

	public static void AddChain( int aAdd )
	{
		if( !IsValid ) {
			return;
		}
		// Adds to the running total; only Reset sets it back to 0.
		Instance.m_chainCount += aAdd;
		Instance._refresh();
	}

	public static void Reset()
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_chainCount = 0;
		Instance._refresh();
	}

	private void _refresh()
	{
		if( m_lbChain == null ) {
			return;
		}
		m_lbChain.text = m_chainCount.ToString();
		// Hidden at 0 or below.
		m_lbChain.gameObject.SetActive( 0 < m_chainCount );
	}
}
