/*
 * Persistent singleton that owns the camera rendering indicators and a list of registered
 * indicators. When none is assigned in the inspector, the camera is created disabled on demand,
 * and SetCameraEnable turns it on or off.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// インジケーター (LWF) を映すカメラと、作られたインジケーターをまとめて持つ
/// </summary>
public class AcIndicatorManager : SingletonDontDestroyGameObject<AcIndicatorManager>
{
	[SerializeField]
	private Camera m_camera = null;

	private List<AcLwfIndicator> m_indicatorList = new List<AcLwfIndicator>();

	public Camera GetCamera()
	{
		if (m_camera == null)
		{
			GameObject cameraObj = new GameObject("IndicatorCamera");
			cameraObj.transform.parent = transform;
			m_camera = cameraObj.AddComponent<Camera>();
			m_camera.enabled = false;
		}
		return m_camera;
	}

	/// <summary>
	/// 再生中のインジケーターがある間だけカメラを点ける
	/// </summary>
	public void SetCameraEnable(bool aEnable)
	{
		GetCamera().enabled = aEnable;
	}

	public void AddIndicator(AcLwfIndicator aIndicator)
	{
		// Null and already-listed indicators are ignored, so registering twice keeps a single
		// entry.
		if (aIndicator != null && !m_indicatorList.Contains(aIndicator))
		{
			m_indicatorList.Add(aIndicator);
		}
	}
}
