/*
 * Keeps a dark overlay just below the rows the hero can see, and reports how many rows under the
 * hero stay visible. InitializePosition snaps the overlay at floor start, and AdjustPosition
 * tweens it after the hero moves. Both take the target height from _getPosition, which derives it
 * from the hero's current row.
 */
using UnityEngine;

/// <summary>
/// 盤面の暗幕. ヒーローの行から MaskOffset 行より下は暗幕に隠れ, 敵やギミックは動かない.
/// ヒーローが下がると暗幕も下がる.
/// </summary>
public class AcDgFloorMask : Singleton<AcDgFloorMask>
{
	[SerializeField]	private GameObject	m_goMask;
	[SerializeField]	private int			m_maskOffset	= 4;	// ヒーローの下に見える行数.
	[SerializeField]	private float		m_moveTime		= 0.3f;

	public static int GetMaskOffset()
	{
		// When no mask exists, int.MaxValue is returned, so checks of the form row <= hero row +
		// offset treat every row as visible.
		return IsValid ? Instance.m_maskOffset : int.MaxValue;
	}

	/// <summary>
	/// 階の始めに暗幕をヒーローの位置へ置く.
	/// </summary>
	public static void InitializePosition()
	{
		if( IsValid && Instance.m_goMask != null ) {
			Instance.m_goMask.transform.localPosition = Instance._getPosition();
		}
	}

	/// <summary>
	/// aDelay 秒後から暗幕をヒーローの位置へ動かす.
	/// </summary>
	public static void AdjustPosition( float aDelay )
	{
		if( !IsValid || Instance.m_goMask == null ) {
			return;
		}
		// The target is computed now, at call time, not when the delay ends; the move runs in
		// local space over m_moveTime.
		iTween.MoveTo( Instance.m_goMask, iTween.Hash( "position", Instance._getPosition(), "islocal", true, "time", Instance.m_moveTime, "delay", aDelay ) );
	}

	private Vector3 _getPosition()
	{
		AcDgFloorHero hero = AcDgHero.FloorHero;
		if( hero == null ) {
			// With no hero the current position is returned, which makes the move a no-op.
			return m_goMask.transform.localPosition;
		}
		// Row just past the visible band, capped at the grid maximum; e.g. hero GridY 3, offset 4
		// gives 8.
		int maskGridY = Mathf.Min( hero.GridY + m_maskOffset + 1, AcDgGridManager.GetGridMaxY() );
		Vector3 position = m_goMask.transform.localPosition;
		// Height of the last visible row (8 - 1 = 7 in the example) minus one GRID_SIZE; Max keeps
		// the row index from going below 0.
		position.y = AcDgGridManager.GridToCoord( 0, Mathf.Max( 0, maskGridY - 1 ) ).y - AcDgDefine.GRID_SIZE;
		return position;
	}
}
