/*
 * Places one marker object per grid cell for the chosen kind of highlight and keeps them in a
 * list. EmitMarker always destroys the previous set before building a new one, so only one set
 * exists at a time. DestroyMarker empties it, and EmitOnGrid is the shared per-cell step that
 * callers may also use with their own parent.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// グリッドの上に出す印 (敵の攻撃範囲, スキルの範囲, チュートリアルの移動先と攻撃先).
/// 種類ごとのプレハブをグリッドごとに置く. 出せる印は一度に 1 組.
/// </summary>
public class AcDgGridMarkerManager : Singleton<AcDgGridMarkerManager>
{
	[SerializeField]	private GameObject	m_pfbEnemyAttack;
	[SerializeField]	private GameObject	m_pfbSkillArea;
	[SerializeField]	private GameObject	m_pfbTutorialMove;
	[SerializeField]	private GameObject	m_pfbTutorialAttack;

	/// <summary>
	/// Markers owned by this manager; filled only by EmitMarker and emptied only by DestroyMarker.
	/// </summary>
	private List<GameObject>	m_markerList	= new List<GameObject>();

	public static void EmitMarker( EDgGridMarkerType aType, List<AcDgGrid> aGridList )
	{
		if( !IsValid ) {
			return;
		}
		// Old markers are removed even when the new prefab or list is missing, so a bad request
		// leaves nothing shown.
		DestroyMarker();
		GameObject prefab = Instance._getPrefab( aType );
		if( prefab == null || aGridList == null ) {
			return;
		}
		foreach( AcDgGrid grid in aGridList ) {
			Instance.m_markerList.Add( EmitOnGrid( prefab, grid, Instance.transform ) );
		}
	}

	public static void DestroyMarker()
	{
		if( !IsValid ) {
			return;
		}
		foreach( GameObject go in Instance.m_markerList ) {
			// Unity's Destroy takes effect at the end of the frame, so the objects may still exist
			// briefly after the list is cleared.
			Destroy( go );
		}
		Instance.m_markerList.Clear();
	}

	/// <summary>
	/// 印を 1 つグリッドの位置に置く.
	/// </summary>
	public static GameObject EmitOnGrid( GameObject aPrefab, AcDgGrid aGrid, Transform aParent )
	{
		// The copy is parented, moved to the cell's world position and activated, whatever the
		// prefab's own active state.
		GameObject go = Instantiate( aPrefab ) as GameObject;
		go.transform.parent = aParent;
		go.transform.position = aGrid.transform.position;
		go.SetActive( true );
		return go;
	}

	private GameObject _getPrefab( EDgGridMarkerType aType )
	{
		switch( aType ) {
		case EDgGridMarkerType.ENEMY_ATTACK:	return m_pfbEnemyAttack;
		case EDgGridMarkerType.SKILL_AREA:		return m_pfbSkillArea;
		case EDgGridMarkerType.TUTORIAL_MOVE:	return m_pfbTutorialMove;
		case EDgGridMarkerType.TUTORIAL_ATTACK:	return m_pfbTutorialAttack;
		}
		// Any type not listed yields null, which EmitMarker treats as showing nothing.
		return null;
	}
}
