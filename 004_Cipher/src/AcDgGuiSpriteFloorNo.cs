/*
 * Draws a non-negative integer as one sprite per digit, where index 0 is the ones digit, and hides
 * sprites beyond the digit count. Digits are laid out left to right from x = 0 at m_sizeNumber
 * spacing. The optional m_goB object is then placed left of the highest digit, and m_goF right of
 * the ones digit.
 */
using UnityEngine;

/// <summary>
/// 番号スプライトの描画.
/// </summary>
public class AcDgGuiSpriteFloorNo : MonoBehaviour 
{
	[SerializeField]
	private UISprite[] m_spNumberList;

	[SerializeField]
	private float m_sizeNumber = 90f;

	[SerializeField]
	private GameObject m_goB;

	[SerializeField]
	private float m_offsetXGoB;

	[SerializeField]
	private GameObject m_goF;

	[SerializeField]
	private float m_offsetXGoF = 4f;

	#region public
	public void SetNumber(int aNumber)
	{
		_setNumber(aNumber);
	}
	#endregion

	#region private
	private void _setNumber(int aNumber)
	{
		if (aNumber < 0){
			return;
		}

		var digitNum = aNumber.ToString().Length;

		Vector3 pos = Vector3.zero;
		Vector3 posLeft = Vector3.zero;
		Vector3 posRight = Vector3.zero;

		for (int i = 0; i < m_spNumberList.Length; ++i){
			if (digitNum <= i){
				m_spNumberList[i].gameObject.SetActive(false);
				continue;
			}

			var divider = (int)Mathf.Pow(10, i);
			// Example: 305 at i = 1 gives divider 10, 305 % 100 = 5, 5 / 10 = 0, so the tens
			// sprite is named "0".
			var num = (aNumber % (divider * 10)) / divider;

			m_spNumberList[i].spriteName = num.ToString();

			// With 3 digits and size 90, the digits sit at x = 180 (i = 0), 90 (i = 1) and 0 (i =
			// 2).
			pos.x = m_sizeNumber * (digitNum - i - 1);
			if (i == digitNum - 1){
				posLeft = pos;
			}

			if (i == 0){
				posRight = pos;
			}

			// A "1" is nudged right by an eighth of its width; posLeft and posRight are captured
			// before this nudge.
			if (1 == num){
				pos.x += m_spNumberList[i].width / 8f;
			}

			m_spNumberList[i].transform.localPosition = pos;
			m_spNumberList[i].gameObject.SetActive(true);
		}

		if (m_goB != null){
			// Example: with 2 digits and size 90, posLeft.x is 0, so m_goB goes to -(90 +
			// m_offsetXGoB); posRight.x is 90, so m_goF goes to 90 + 90 + 4 = 184.
			posLeft.x -= m_sizeNumber + m_offsetXGoB;
			m_goB.transform.localPosition = posLeft;
		}

		if (m_goF != null){
			posRight.x += m_sizeNumber + m_offsetXGoF;
			m_goF.transform.localPosition = posRight;
		}
	}
	#endregion
}
