/*
 * Lists dungeon treasures next to a tower. Open stores the stage id and best floor, and Recreate
 * builds one group for each master-data floor block that starts at or below the best floor and has
 * items, with one view per item. Recreate can be called again to rebuild from the stored values.
 * LateUpdate places every group from a base transform, and visibility is set through the UIPanel
 * alpha.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ダンジョンの塔の横に, 到達した階までで手に入る宝を並べる
/// </summary>
public class AcMapTreasureView : Singleton<AcMapTreasureView>
{
	#region SerializeField Values
	[SerializeField] private GameObject	m_prefabGroup;
	[SerializeField] private GameObject	m_prefabItem;
	[SerializeField] private Transform	m_transItemRoot;
	[SerializeField] private int		m_itemSize = 40;
	[SerializeField] private int		m_columnCount = 4;
	#endregion

	// 表示
	bool			m_visibilityState;
	public bool		IsVisible { get { return m_visibilityState; } }

	// 位置
	Transform		m_transBasePosition;
	public void		SetBasePositionTransform( Transform aTransBasePos ) { m_transBasePosition = aTransBasePos; }

	UIPanel			m_myPanel;
	List<AcMapTreasureViewGroup>	m_listGroup = new List<AcMapTreasureViewGroup>();
	/// <summary>
	/// Stored by Open so Recreate can rebuild without arguments.
	/// </summary>
	uint			m_stageId;
	int				m_bestFloor;

	/// <summary>
	/// 表示状態の変更
	/// </summary>
	public void SetVisibilityState( bool aState )
	{
		// Returns when nothing changes, so repeated calls leave the alpha alone.
		if ( m_visibilityState == aState )
		{
			return;
		}
		m_visibilityState = aState;
		if ( m_myPanel != null )
		{
			m_myPanel.alpha = aState ? 1.0f : 0.0f;
		}
	}

	/// <summary>
	/// ステージ (ダンジョン ID と同じ) の到達階までの宝を表示する
	/// </summary>
	public void Open( uint aStageId, int aBestFloor )
	{
		m_stageId = aStageId;
		m_bestFloor = aBestFloor;
		// Rebuilds before showing, so the old contents are replaced before the view appears.
		Recreate();
		SetVisibilityState( true );
	}

	/// <summary>
	/// 前回開いた内容で作り直す
	/// </summary>
	public void Recreate()
	{
		// Old groups are destroyed first, so every call starts from an empty view.
		foreach ( AcMapTreasureViewGroup group in m_listGroup )
		{
			Destroy( group.gameObject );
		}
		m_listGroup.Clear();

		// The stage id is used as the dungeon record id.
		AcMasterDataDungeonOriginalRecord record = AcMasterDataDungeonOriginal.GetRecord( m_stageId );
		// With no record or floor list, the view stays empty.
		if ( record == null || record.FloorList == null )
		{
			return;
		}
		foreach ( AcMasterDataDungeonOriginalRecordFloor floor in record.FloorList )
		{
			// Skips a block that starts above the best floor or has no items. With best floor 10,
			// blocks starting at 1, 5 and 10 show and a block at 11 does not.
			if ( floor.StartFloorId > m_bestFloor || floor.AddItemList == null || floor.AddItemList.Count == 0 )
			{
				continue;
			}
			AcMapTreasureViewGroup group = CreateObject( m_prefabGroup, m_transItemRoot ).GetComponent<AcMapTreasureViewGroup>();
			group.Floor = (int)floor.StartFloorId;
			foreach ( AcMasterDataDungeonRecordItem item in floor.AddItemList )
			{
				AcMapTreasureViewItem view = CreateObject( m_prefabItem, group.transform ).GetComponent<AcMapTreasureViewItem>();
				view.SetInfo( item.Id );
				group.AddItem( view );
			}
			// Lays out the group after all items are added, using the item size and column count.
			group.Reposition( m_itemSize, m_columnCount );
			m_listGroup.Add( group );
		}
	}

	protected override void Awake()
	{
		base.Awake();
		m_myPanel = GetComponent<UIPanel>();
	}

	void LateUpdate()
	{
		if ( m_transBasePosition == null )
		{
			return;
		}
		foreach ( AcMapTreasureViewGroup group in m_listGroup )
		{
			// Every group is placed from the same base position each frame.
			group.UpdatePosition( m_transBasePosition.position );
		}
	}

	GameObject CreateObject( GameObject aPrefab, Transform aParent )
	{
		GameObject obj = Instantiate( aPrefab ) as GameObject;
		obj.transform.parent = aParent;
		obj.transform.localScale = Vector3.one;
		return obj;
	}
}
