/*
 * Maps a colour id to a UI block colour, reading the colour-correction option on each call; an id
 * outside the chosen list, such as 6 in a six-entry list, gives white.
 */
using UnityEngine;

/// <summary>
/// UI で使うブロック色 (色番号 → 色). 色補正オプションが有効なら補正用の色を返す.
/// </summary>
public class AcBlockColorDefineGui : Singleton<AcBlockColorDefineGui>
{
	[SerializeField]
	private Color[] m_blockColorList = null;
	[SerializeField]
	private Color[] m_blockColorListCorrect = null;

	/// <summary>
	/// 定義に無い色番号は白
	/// </summary>
	public Color GetBlockColor(int aColorId)
	{
		Color[] colorList = DataHolderNew.Instance.OptionData.isColorCorrect ? m_blockColorListCorrect : m_blockColorList;
		if (colorList == null || aColorId < 0 || colorList.Length <= aColorId)
		{
			return Color.white;
		}
		return colorList[aColorId];
	}
}
