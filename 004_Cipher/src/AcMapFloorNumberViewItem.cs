/*
 * Shows one floor number. When the parent view calls UpdatePosition, the label moves below the
 * base point by its floor's depth, converted from map camera to UI camera space.
 */
using UnityEngine;

public class AcMapFloorNumberViewItem : MonoBehaviour
{
#region SerializeField Values

	[SerializeField]
	UILabel		m_labelFloor;

#endregion // SerializeField Values
	
	/// <summary>表示テキスト</summary>
	const string	m_FloorTextFormat = "TX_MAP_FLOOR_FORMAT";
	
	/// <summary>フロア数</summary>
	int				m_floor;

	/// <summary>トランスフォーム</summary>
	Transform		m_myTrans;

	/// <summary>
	/// 情報の反映
	/// </summary>
	public void SetInfo( int aFloorNumber )
	{
		m_floor	= aFloorNumber;

		m_labelFloor.text = AcGameUtility.ConvertText( m_FloorTextFormat, "floor", aFloorNumber.ToString() );
	}


	/// <summary>
	/// 位置の更新
	/// </summary>
	public void UpdatePosition( Vector3 aBasePos )
	{
		float	spaceHeight = AcMapDataProxy.SpaceHeightFloorUI;
		// Each floor lies SpaceHeightFloorUI lower, so floor 10 sits 6.67 units below the base.
		aBasePos.y -= spaceHeight * m_floor;

		Camera	mapCamera	= Singleton< AcMapController >.Instance.Camera.camera;
		Camera	uiCamera	= Singleton< AcMapController >.Instance.UICamera;

		Vector3	itemPos		= m_myTrans.position;
		itemPos				= LcUtility.ConvertOtherCameraPosition( aBasePos, mapCamera, uiCamera );
		itemPos.z			= 0.0f;

		m_myTrans.position	= itemPos;
	}

	void Awake()
	{
		// Cached here, so UpdatePosition needs Awake to have run first.
		m_myTrans	= transform;
	}
}
