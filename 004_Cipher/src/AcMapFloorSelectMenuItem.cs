/*
 * Fills one floor-list entry with its floor, cost and color, keeps it positioned over the map each
 * frame, and reports its floor through a stored callback when its button is clicked while enabled.
 */
using System;
using UnityEngine;

public class AcMapFloorSelectMenuItem : MonoBehaviour
{
	const string m_FloorTextFormat = "TX_MAP_FLOOR_FORMAT";
	const string m_FloorTextIdFirst = "TX_MAP_FLOOR_FIRST";


	// ========================================
	//
	// publicメンバー
	//
	// ========================================

	#region Accessor
	public bool IsEnabled{ get{ return m_isEnabled; } set{ SetEnable(value); } }
	public int Floor{ get{ return m_floor; } }
	public int Cost{ get{ return m_cost; } }
	#endregion


	#region public functions
	public void SetInfo( int aFloor, int aCost, Color aColor, float aSlideSize, System.Action<int> aCallback)
	{
		m_floor = aFloor;
		m_cost = aCost;
		m_dgClickCallback = aCallback;

		// Floor 1 uses its own text; other floors fill the format's "floor" parameter with the
		// number.
		if( aFloor == 1 )
		{
			m_labelFloor.text = AcGameUtility.ConvertText( m_FloorTextIdFirst );
		}
		else
		{
			m_labelFloor.text = AcGameUtility.ConvertText( m_FloorTextFormat, "floor", aFloor.ToString() );
		}

		m_labelCost.text = aCost.ToString();

		m_button.transform.localPosition = new Vector3( aSlideSize, 0.0f, 0.0f );
		
		m_spriteBg.color = aColor;

		m_button.defaultColor = aColor;
		m_button.hover = aColor;
		// Pressed and disabled colors halve red, green and blue but keep alpha: (1, 0.8, 0.4, 1)
		// becomes (0.5, 0.4, 0.2, 1).
		Color c = (aColor*new Color(0.5f,0.5f,0.5f,1.0f));
		m_button.pressed = c;
		m_button.disabledColor = c;
	}

	public void SetEnable( bool aEnabled )
	{
		m_isEnabled = aEnabled;
	}

	public void UpdatePosition( Vector3 aBasePos )
	{
		float spaceY = AcMapDataProxy.SpaceHeightFloorUI;

		// Each floor sits lower by the UI spacing times its floor number. The map-camera position
		// is then carried into UI-camera space and z is flattened to 0.
		aBasePos.y -= spaceY * m_floor;

		Camera cameraMap = Singleton<AcMapController>.Instance.Camera.camera;
		Camera cameraUI  = Singleton<AcMapController>.Instance.UICamera;

		Vector3 pos = m_myTrans.position;

		pos = LcUtility.ConvertOtherCameraPosition( aBasePos, cameraMap, cameraUI );
		pos.z = 0.0f;

		m_myTrans.position = pos;
	}
	#endregion

	#region SerializeField
	[SerializeField]
	UILabel				m_labelFloor;
	[SerializeField]
	UILabel				m_labelCost;
	[SerializeField]
	UIButton			m_button;
	[SerializeField]
	UISprite			m_spriteBg;
	#endregion


	// ========================================
	//
	// privateメンバー関数
	//
	// ========================================

	#region private functions
	void Awake()
	{
		// Cached here for UpdatePosition, so positions can only be updated after Awake has run.
		m_myTrans = transform;
	}
	#endregion


	// ========================================
	//
	// publicメンバー関数
	//
	// ========================================

	#region public functions
	public void OnClickButton()
	{
		// The enabled flag only gates this handler.
		if( !IsEnabled )
		{
			return;
		}

		if( m_dgClickCallback != null )
		{
			m_dgClickCallback( m_floor );
		}
	}
	#endregion


	// ========================================
	//
	// privateメンバー変数
	//
	// ========================================

	#region private member variables
	bool		m_isEnabled	= true;

	int m_floor;
	int m_cost;
	Action<int>	m_dgClickCallback;

	Transform	m_myTrans;
	#endregion
}
