/*
 * Keeps the last value given and writes it as text into a label, skipping the text when no label
 * is assigned.
 */
using UnityEngine;

/// <summary>
/// 数字を見せる LWF (ヒット数など). 数字はラベルに出す.
/// </summary>
public class AcLwfPlayerNumber : AcLwfPlayer
{
	[SerializeField]	private UILabel	m_lbNumber;

	private int	m_value;

	public void SetValue( int aValue )
	{
		m_value = aValue;
		if( m_lbNumber != null ) {
			m_lbNumber.text = m_value.ToString();
		}
	}
}
