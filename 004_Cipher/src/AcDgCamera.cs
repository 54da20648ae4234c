/*
 * Orbits the dungeon camera around the AcDgCameraTarget position. SetMode only records the mode
 * and whether to ease; LateUpdate then moves the current angle, distance, offset and field of view
 * toward that mode's CameraSetting and applies them. SetPositionForce snaps at once. The current
 * values start at zero, so calling it before the first frames avoids easing in from zero.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ダンジョンのカメラ. AcDgCameraTarget の位置を注視点にして, モード (通常, 行動, 全体, 魔王...) ごとの
/// 角度, 距離, ずれ, 画角で追う. モードを変えると設定へ滑らかに移る (aIsTween が false なら次のフレームで移る).
/// </summary>
public class AcDgCamera : Singleton<AcDgCamera>
{
	[System.Serializable]
	public class CameraSetting
	{
		public EDgCameraMode	Mode		= EDgCameraMode.NORMAL;
		public float			RotX		= 30.0f;	// 見下ろす角度 (度).
		public float			Distance	= 12.0f;	// 注視点からの距離.
		public Vector3			Offset		= Vector3.zero;
		public float			Fov			= 30.0f;
	}

	[SerializeField]	private Camera				m_baseCamera;
	[SerializeField]	private List<CameraSetting>	m_settingList	= new List<CameraSetting>();
	[SerializeField]	private float				m_followSpeed	= 8.0f;

	private EDgCameraMode	m_mode			= EDgCameraMode.NORMAL;
	private bool			m_isTween;
	private bool			m_isGuiMode;
	private bool			m_isKeepFinger;
	private float			m_rotX;
	private float			m_distance;
	private Vector3			m_offset;
	private float			m_fov;

	public Camera MainCamera { get { return m_baseCamera; } }

	public Camera GetBaseCamera()
	{
		return m_baseCamera;
	}

	public EDgCameraMode GetMode()
	{
		return m_mode;
	}

	/// <summary>
	/// モードの設定. 無いモードは通常の設定を使う.
	/// </summary>
	public CameraSetting GetCameraSetting( EDgCameraMode aMode )
	{
		CameraSetting setting = m_settingList.Find( elm => elm.Mode == aMode );
		// Modes without a setting fall back to NORMAL. The mode check stops the recursion, so a
		// missing NORMAL setting yields null and the camera keeps its current values.
		if( setting == null && aMode != EDgCameraMode.NORMAL ) {
			setting = GetCameraSetting( EDgCameraMode.NORMAL );
		}
		return setting;
	}

	public void SetMode( EDgCameraMode aMode, bool aIsTween = true )
	{
		m_mode		= aMode;
		m_isTween	= aIsTween;
	}

	/// <summary>
	/// GUI を操作している間はカメラを動かさない.
	/// </summary>
	public void SetIsGuiMode( bool aIsGuiMode )
	{
		m_isGuiMode = aIsGuiMode;
	}

	/// <summary>
	/// 指を追っている間は注視点へ寄せ続ける.
	/// </summary>
	public void SetIsKeepFinger( bool aIsKeepFinger )
	{
		m_isKeepFinger = aIsKeepFinger;
	}

	public bool IsGuiMode()
	{
		return m_isGuiMode;
	}

	/// <summary>
	/// 今のモードの設定と注視点へすぐに合わせる.
	/// </summary>
	public void SetPositionForce()
	{
		CameraSetting setting = GetCameraSetting( m_mode );
		if( setting != null ) {
			_set( setting.RotX, setting.Distance, setting.Offset, setting.Fov );
		}
		_apply();
	}

	/// <summary>
	/// ピント (画角) を今のモードの既定に戻す.
	/// </summary>
	public void ResetDofAdaptureDefault()
	{
		CameraSetting setting = GetCameraSetting( m_mode );
		if( setting != null && m_baseCamera != null ) {
			m_fov = setting.Fov;
			m_baseCamera.fieldOfView = m_fov;
		}
	}

	private void LateUpdate()
	{
		// While the GUI is in use the camera stays still, unless it is following a finger.
		if( m_isGuiMode && !m_isKeepFinger ) {
			return;
		}
		CameraSetting setting = GetCameraSetting( m_mode );
		if( setting != null ) {
			// Fraction of the remaining gap closed this frame. At 60 fps (deltaTime ≈ 0.0167) and
			// speed 8 it is about 0.13; long frames clamp to 1 and reach the setting at once.
			float rate = m_isTween ? Mathf.Clamp01( Time.deltaTime * m_followSpeed ) : 1.0f;
			_set(
				Mathf.Lerp( m_rotX, setting.RotX, rate ),
				Mathf.Lerp( m_distance, setting.Distance, rate ),
				Vector3.Lerp( m_offset, setting.Offset, rate ),
				Mathf.Lerp( m_fov, setting.Fov, rate ) );
		}
		_apply();
	}

	private void _set( float aRotX, float aDistance, Vector3 aOffset, float aFov )
	{
		m_rotX		= aRotX;
		m_distance	= aDistance;
		m_offset	= aOffset;
		m_fov		= aFov;
	}

	private void _apply()
	{
		// Without a valid target the camera orbits the origin.
		Vector3 target = Singleton<AcDgCameraTarget>.IsValid ? Singleton<AcDgCameraTarget>.Instance.transform.localPosition : Vector3.zero;
		Quaternion rotation = Quaternion.Euler( m_rotX, 0.0f, 0.0f );
		transform.localRotation = rotation;
		// Places the camera behind the target along its view direction. RotX 30 and Distance 12
		// give rotation*forward = (0, -0.5, 0.866), so the camera sits 6 units up and about 10.4
		// back, looking down at the target plus the offset.
		transform.localPosition = target + m_offset - rotation * Vector3.forward * m_distance;
		if( m_baseCamera != null ) {
			m_baseCamera.fieldOfView = m_fov;
		}
	}
}
