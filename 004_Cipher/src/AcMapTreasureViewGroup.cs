/*
 * Holds one floor's treasure icons under its own transform and lays them out as a grid. AddItem
 * reparents each item and routes its click back here. Reposition sorts the items by descending
 * item id, stores each item's slot in Index and places it. UpdatePosition projects a world anchor,
 * lowered by the floor, into UI space.
 */
using UnityEngine;
using System.Collections.Generic;

public class AcMapTreasureViewGroup : MonoBehaviour {

	//--------------------------------------------------
	// セットアップ.

	//--------------------------------------------------
	// 定数＆構造体＆列挙型.
	
	//--------------------------------------------------
	// クラス＆デリゲート.
	
	//--------------------------------------------------
	// メンバ変数.
	private int m_floor;
	/// <summary>
	/// Items in layout order after Reposition; slot i here is the Index that item reports on click.
	/// </summary>
	private List<AcMapTreasureViewItem> m_itemList = new List<AcMapTreasureViewItem>();
	private Transform m_myTrans;

	//--------------------------------------------------
	// publicメソッド.
	public int Floor {
		get { return m_floor; }
		set { m_floor = value; }
	}

	public void AddItem(AcMapTreasureViewItem aItem) {
		m_itemList.Add(aItem);
		aItem.transform.parent = transform;

		aItem.onClick = OnClickItem;
	}

	/// <summary>
	/// Needs Awake to have cached m_myTrans. Each floor lowers the anchor by one floor height, so
	/// floor 2 sits two heights below aBasePos.
	/// </summary>
	public void UpdatePosition(Vector3 aBasePos) {

		float floorHeight = AcMapDataProxy.SpaceHeightFloorUI;
		aBasePos.y -= floorHeight * m_floor;

		// ２Ｄ用にワールド座標を変換する.
		Camera mainCam = Singleton<AcMapController>.Instance.Camera.camera;
		Camera uiCam = Singleton<AcMapController>.Instance.UICamera;
		// カメラの違いによる座標変換.
		Vector3 uiPos = m_myTrans.position;
		uiPos = LcUtility.ConvertOtherCameraPosition(aBasePos, mainCam, uiCam);
		uiPos.z = 0.0f;
		m_myTrans.position = uiPos;
	}

	/// <summary>
	/// aColumCount must be above zero since it divides. Example: size 100, 4 columns, 6 items gives
	/// width 400 and height 200 (two rows), so the grid starts at (-150, 50) and item 5 lands at
	/// (-50, -50).
	/// </summary>
	public void Reposition(int aSize, int aColumCount) {

		// アイテムIDの大きい順に並び変える.
		m_itemList.Sort((AcMapTreasureViewItem x, AcMapTreasureViewItem y) => {
			return (int)(y.ItemId - x.ItemId);
		});
		
		// アイテムの数を元に配置を決める.
		int itemCount = m_itemList.Count;

		float width = aSize * Mathf.Min(itemCount, aColumCount);
		float height = aSize * ((itemCount + aColumCount - 1) / aColumCount);

		float basX = -(width * 0.5f) + (aSize * 0.5f);
		float basY = (height * 0.5f) - (aSize * 0.5f);
		for( int i=0 ; i<itemCount ; ++i ) {
			int index = i;
			AcMapTreasureViewItem checkItem = m_itemList[index];
			if( checkItem == null ) {
				continue;
			}

			checkItem.Index = i;
			checkItem.SetPos(basX + (aSize * (i % aColumCount)), basY - (aSize * (i / aColumCount)));
		}
	}

	public void OnClickItem(int aIndex) {
	}

	//--------------------------------------------------
	// privateメソッド.
	
	//--------------------------------------------------
	// MonoBehaviourイベント.
	private void Awake() {
		m_myTrans = transform;
	}
}
