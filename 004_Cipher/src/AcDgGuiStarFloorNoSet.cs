/*
 * Forwards a floor number to its digit display and switches a star object on or off; the star is
 * hidden in Awake until SetIsEnableStar(true) is called.
 */
using UnityEngine;

/// <summary>
/// 番号スプライトとスターコンポーネントの操作.
/// </summary>
public class AcDgGuiStarFloorNoSet : MonoBehaviour 
{
	[SerializeField]
	private AcDgGuiSpriteFloorNo m_spFloorNo;

	[SerializeField]
	private GameObject m_goStar;

	#region public
	public void SetFloorNo(int aFloorNo)
	{
		m_spFloorNo.SetNumber(aFloorNo);
	}

	public void SetIsEnableStar(bool aIsEnable)
	{
		m_goStar.SetActive(aIsEnable);
	}
	#endregion

	#region private
	private void Awake()
	{
		// スターを無効化
		SetIsEnableStar(false);
	}
	#endregion
}
