/*
 * Draws a non-negative integer as digit sprites whose x offsets follow m_align. The last valid
 * number is kept so the border queries can find the leftmost active digit. Other helpers tint
 * every sprite, swap the ones digit for an infinity mark, and report the per-digit spacing.
 */
using UnityEngine;

/// <summary>
/// 連番スプライトの描画.
/// 右詰め左詰め、中央揃えに対応.
/// </summary>
public class AcDgGuiSpriteNumber : MonoBehaviour 
{
	[SerializeField]
	private UISprite[] m_spNumberList;

	[SerializeField]
	private EDgSpriteNumberAlign m_align;

	[SerializeField]
	private float m_sizeNumber = 90f;

	/// <summary>
	/// Set only by _setNumber for non-negative input; SetInfinity leaves it at 1.
	/// </summary>
	private int m_currentNumber;

	#region public
	/// <summary>
	/// 指定された数値をスプライトで描画する.
	/// </summary>
	public void SetNumber(int aNumber)
	{
		_setNumber(aNumber);
	}

	/// <summary>
	/// カラーの変更.
	/// </summary>
	public void SetColor(Color aColor)
	{
		foreach (var sprite in m_spNumberList){
			sprite.color = aColor;
		}
	}

	/// <summary>
	/// The leftmost shown digit is index digitCount - 1, clamped to the sprite count. The result is
	/// that sprite's left edge in the parent's space, found by adding this object's and the
	/// sprite's local x and subtracting half its width.
	/// </summary>
	public float GetLeftBorder()
	{
		var digitnum = m_currentNumber.ToString().Length;
		var cappedNum = LcUtility.ClampValue(digitnum, 0, m_spNumberList.Length);
		var numberSprite = m_spNumberList[cappedNum - 1];
		return transform.localPosition.x + numberSprite.gameObject.transform.localPosition.x - (numberSprite.width / 2f);
	}

	/// <summary>
	/// Uses the same leftmost sprite as GetLeftBorder but returns its world position.
	/// </summary>
	public Vector3 GetLeftNumberPos()
	{
		var digitnum = m_currentNumber.ToString().Length;
		var cappedNum = LcUtility.ClampValue(digitnum, 0, m_spNumberList.Length);
		var numberSprite = m_spNumberList[cappedNum - 1];

		return numberSprite.gameObject.transform.position;
	}

	/// <summary>
	/// Index 0, the ones digit, has the largest x in every alignment, so its right edge is the
	/// right border.
	/// </summary>
	public float GetRightBorder()
	{
		var numberSprite = m_spNumberList[0];
		return transform.localPosition.x + numberSprite.gameObject.transform.localPosition.x + (numberSprite.width / 2f);
	}

	/// <summary>
	/// 表示数値を無限マークに変更する(数値自体は変更しない).
	/// </summary>
	public void SetInfinity()
	{
		// Drawing 1 leaves only sprite 0 active and stores 1; the name is then replaced, while the
		// width/8 nudge applied for a "1" stays.
		_setNumber(1);
		m_spNumberList[0].spriteName = "infinity";
	}

	/// <summary>
	/// 数字1つ分のサイズを返す.
	/// </summary>
	/// <returns>The size.</returns>
	public float GetSize()
	{
		return m_sizeNumber;
	}
	#endregion

	#region private
	private void _setNumber(int aNumber)
	{
		if (aNumber < 0){
			return;
		}

		m_currentNumber = aNumber;

		var digitNum = aNumber.ToString().Length;

		Vector3 pos = Vector3.zero;

		for (int i = 0; i < m_spNumberList.Length; ++i){
			if (digitNum <= i){
				m_spNumberList[i].gameObject.SetActive(false);
				continue;
			}

			var divider = (int)Mathf.Pow(10, i);
			// Example: 47 at i = 0 gives 47 % 10 / 1 = 7, and at i = 1 gives 47 % 100 / 10 = 4.
			var num = (aNumber % (divider * 10)) / divider;

			m_spNumberList[i].spriteName = num.ToString();
			pos.x = _getOffsetX(m_align, digitNum, i);

			if (1 == num){
				pos.x += m_spNumberList[i].width / 8f;
			}

			m_spNumberList[i].transform.localPosition = pos;
			m_spNumberList[i].gameObject.SetActive(true);
		}
	}

	private float _getOffsetX(EDgSpriteNumberAlign aAlign, int aDigitNum, int aCurrentDigit)
	{
		switch (aAlign){
			case EDgSpriteNumberAlign.CENTER:
				return _getOffsetXCenter(aDigitNum, aCurrentDigit);
			case EDgSpriteNumberAlign.LEFT:
				return _getOffsetXLeft(aDigitNum, aCurrentDigit);
			case EDgSpriteNumberAlign.RIGHT:
				return _getOffsetXRight(aDigitNum, aCurrentDigit);
		}

		// An unhandled alignment puts every digit at x = 0.
		return 0f;
	}

	private float _getOffsetXCenter(int aDigitNum, int aCurrentDigit)
	{
		// Example: size 90 with 3 digits gives numHalf 90, so i = 2, 1, 0 land at -90, 0 and 90,
		// centred on the origin.
		float numHalf = (m_sizeNumber / 2f) * (aDigitNum - 1);

		return -numHalf + (m_sizeNumber * (aDigitNum - aCurrentDigit - 1));
	}

	private float _getOffsetXLeft(int aDigitNum, int aCurrentDigit)
	{
		// The highest digit sits at 0 and the number grows to the right.
		return m_sizeNumber * (aDigitNum - aCurrentDigit - 1);
	}

	private float _getOffsetXRight(int aDigitNum, int aCurrentDigit)
	{
		// The ones digit sits at 0 and higher digits go left, for example i = 2 at -180 with size
		// 90.
		return m_sizeNumber * -aCurrentDigit;
	}
	#endregion
}
