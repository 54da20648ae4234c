/*
 * Each LateUpdate copies the field of view and clip planes of the camera on the parent object onto
 * this object's camera, so both project alike. Without a parent camera nothing is copied.
 */
using UnityEngine;

public class AcMapFollowCamera : MonoBehaviour {

	private Camera m_Camera;
	private Camera m_ParentCamera;

	// Use this for initialization
	void Start () {
		m_Camera = GetComponent<Camera>();
		if(this.transform.parent != null)
		{
			m_ParentCamera = this.transform.parent.gameObject.GetComponent<Camera>();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LateUpdate()
	{
		if(m_ParentCamera != null)
		{
			m_Camera.fieldOfView = m_ParentCamera.fieldOfView;

			m_Camera.farClipPlane  = m_ParentCamera.farClipPlane;
			m_Camera.nearClipPlane = m_ParentCamera.nearClipPlane;
		}
	}
}
