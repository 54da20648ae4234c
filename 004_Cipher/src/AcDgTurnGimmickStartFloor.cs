/*
 * At the start of a floor, clears the record of shown ability messages, then runs _checkLiftable
 * on each GM_LIFT or GM_NAZO_LIFT gimmick.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ギミックのターン: 階の始めの処理.
/// </summary>
public partial class AcDgTurnGimmick
{
	/// <summary>
	/// 階の始め: 特性メッセージの記録を空にし, リフトは最初のターンから動ける向きにしておく.
	/// </summary>
	private void _startFloor()
	{
		m_abilityMessagedList.Clear();

		List<AcDgFloorGimmick> gimmickList = AcDgGridManager.GetFloorGimmickList();
		// A null or empty gimmick list ends here, after the message record is already cleared.
		if( LcUtility.IsNullOrEmptyList( gimmickList ) ) {
			return;
		}
		foreach( AcDgFloorGimmick flrGimmick in gimmickList ) {
			if( flrGimmick.FloorObjectType == EFloorObjectType.GM_LIFT || flrGimmick.FloorObjectType == EFloorObjectType.GM_NAZO_LIFT ) {
				_checkLiftable( flrGimmick );
			}
		}
	}
}
