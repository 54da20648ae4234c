/*
 * Sets Unity's target frame rate to 30 in low-power mode and 60 otherwise.
 */
using UnityEngine;

/// <summary>
/// 描画の頻度. 省電力の設定では下げる.
/// </summary>
public class AcFpsSetter : MonoBehaviour
{
	private const int FPS_NORMAL		= 60;
	private const int FPS_LOW_POWER		= 30;

	public static void SetLowPowerMode( bool aIsLowPower )
	{
		Application.targetFrameRate = aIsLowPower ? FPS_LOW_POWER : FPS_NORMAL;
	}
}
