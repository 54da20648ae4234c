/*
 * Copies the map controller's billboard rotation to this object's local rotation every frame while
 * that controller exists.
 */
using UnityEngine;

public class mesh_billboard_script : MonoBehaviour 
{
	Transform m_trans; 

	void Awake()
	{
		m_trans = transform;
	}

	void Update()
	{
		if( Singleton<AcMapController>.IsValid ) {
			m_trans.localRotation = Singleton<AcMapController>.Instance.BillboardRot;
		}
	}
}
