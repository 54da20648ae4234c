/*
 * Shows a bottom-of-board marker only once the hero has gone low enough that the last row falls
 * inside the visible band. SetDungeonInfo stores the floor size and hides the marker, then
 * UpdateVisible repositions and toggles it from the hero's row and the mask offset read from
 * AcDgFloorMask.
 */
using UnityEngine;

/// <summary>
/// 盤の底の印. ヒーローから底が見える所まで下りた時だけ出す.
/// </summary>
public class AcDgFloorLimit : Singleton<AcDgFloorLimit>
{
	[SerializeField]	private GameObject	m_goLimit;

	private int	m_floorWidth;
	private int	m_floorHeight;

	/// <summary>
	/// Call once per floor before UpdateVisible, which reads the stored width and height to place
	/// the marker.
	/// </summary>
	public static void SetDungeonInfo( int aFloorWidth, int aFloorHeight )
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_floorWidth	= aFloorWidth;
		Instance.m_floorHeight	= aFloorHeight;
		if( Instance.m_goLimit != null ) {
			Instance.m_goLimit.SetActive( false );
		}
	}

	public static void UpdateVisible( AcDgFloorHero aFlrHero )
	{
		if( !IsValid || Instance.m_goLimit == null || aFlrHero == null ) {
			return;
		}
		// Visible when the last row is within the visible band; e.g. height 20, hero GridY 15,
		// offset 4: 19 <= 19, so shown.
		bool isVisible = Instance.m_floorHeight - 1 <= aFlrHero.GridY + AcDgFloorMask.GetMaskOffset();
		if( isVisible ) {
			// Middle column of the last row, then lowered by one GRID_SIZE on y so it sits past
			// the final row.
			Vector3 position = AcDgGridManager.GridToCoord( Instance.m_floorWidth / 2, Instance.m_floorHeight - 1 );
			position.y -= AcDgDefine.GRID_SIZE;
			Instance.m_goLimit.transform.localPosition = position;
		}
		Instance.m_goLimit.SetActive( isVisible );
	}
}
