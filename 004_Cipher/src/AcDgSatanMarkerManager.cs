/*
 * Static calls that place and remove the satan's attack warning markers. Every EmitMarker call
 * first destroys the previous call's markers, so only one set is ever kept in m_markerList.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔王の攻撃予告の印. aIsCombine の時は範囲全体を 1 つの印で覆い, そうでなければグリッドごとに置く.
/// </summary>
public class AcDgSatanMarkerManager : Singleton<AcDgSatanMarkerManager>
{
	[SerializeField]	private GameObject	m_pfbEnemyAttack;
	[SerializeField]	private GameObject	m_pfbSkillArea;

	private List<GameObject>	m_markerList	= new List<GameObject>();

	public static void EmitMarker( EDgSatanMarkerType aType, List<AcDgGrid> aGridList, bool aIsCombine )
	{
		if( !IsValid ) {
			return;
		}
		DestroyMarker();
		GameObject prefab = ( aType == EDgSatanMarkerType.SKILL_AREA ) ? Instance.m_pfbSkillArea : Instance.m_pfbEnemyAttack;
		// The old markers are already gone at this point, so a missing prefab or an empty list
		// leaves the board with no marker.
		if( prefab == null || LcUtility.IsNullOrEmptyList( aGridList ) ) {
			return;
		}
		if( !aIsCombine ) {
			foreach( AcDgGrid grid in aGridList ) {
				Instance.m_markerList.Add( AcDgGridMarkerManager.EmitOnGrid( prefab, grid, Instance.transform ) );
			}
			return;
		}
		// 範囲の外枠に合わせて 1 つの印を伸ばす.
		Vector3 min = aGridList[0].transform.position;
		Vector3 max = min;
		foreach( AcDgGrid grid in aGridList ) {
			min = Vector3.Min( min, grid.transform.position );
			max = Vector3.Max( max, grid.transform.position );
		}
		// The marker is emitted on the first grid, then moved to the centre of the bounding box
		// and scaled to cover it. For example, grids spanning two GRID_SIZE steps in x and none in
		// y give a scale of (3, 1, 1).
		GameObject go = AcDgGridMarkerManager.EmitOnGrid( prefab, aGridList[0], Instance.transform );
		go.transform.position = ( min + max ) * 0.5f;
		go.transform.localScale = new Vector3( ( max.x - min.x ) / AcDgDefine.GRID_SIZE + 1.0f, ( max.y - min.y ) / AcDgDefine.GRID_SIZE + 1.0f, 1.0f );
		Instance.m_markerList.Add( go );
	}

	public static void DestroyMarker()
	{
		if( !IsValid ) {
			return;
		}
		foreach( GameObject go in Instance.m_markerList ) {
			Destroy( go );
		}
		Instance.m_markerList.Clear();
	}
}
