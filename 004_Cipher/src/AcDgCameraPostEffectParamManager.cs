/*
 * Switches the dungeon camera's background colour between the normal and Satan presets. The static
 * setters do nothing when no instance exists, and the colour goes to AcDgCamera's main camera or,
 * failing that, Camera.main.
 */
using UnityEngine;

/// <summary>
/// カメラの画面効果の設定: 通常の階と魔王戦で背景色を切り替える.
/// </summary>
public class AcDgCameraPostEffectParamManager : Singleton<AcDgCameraPostEffectParamManager>
{
	[SerializeField]	private Color	m_backgroundNormal	= Color.black;
	[SerializeField]	private Color	m_backgroundSatan	= new Color( 0.15f, 0.0f, 0.0f, 1.0f );

	public static void SetParamNormal()
	{
		if( IsValid ) {
			Instance._apply( Instance.m_backgroundNormal );
		}
	}

	public static void SetParamSatan()
	{
		if( IsValid ) {
			Instance._apply( Instance.m_backgroundSatan );
		}
	}

	private void _apply( Color aBackground )
	{
		Camera camera = Singleton<AcDgCamera>.IsValid ? Singleton<AcDgCamera>.Instance.MainCamera : Camera.main;
		if( camera != null ) {
			camera.backgroundColor = aBackground;
		}
	}
}
