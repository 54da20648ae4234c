using UnityEngine;

/// <summary>
/// 今いる階の番号と, ダンジョン開始時の最高到達階.
/// </summary>
public class AcDgFloorNoManager : Singleton<AcDgFloorNoManager>
{
	private int	m_currentFloorNo	= 1;
	private int	m_startBestFloorNo;

	public static int GetCurrentFloorNo()					{ return Instance.m_currentFloorNo; }
	public static void SetCurrentFloorNo( int aFloorNo )	{ Instance.m_currentFloorNo = aFloorNo; }
	public static int GetStartBestFloorNo()					{ return Instance.m_startBestFloorNo; }
	public static void SetStartBestFloorNo( int aFloorNo )	{ Instance.m_startBestFloorNo = aFloorNo; }

	/// <summary>
	/// チェックポイント (中ボスを倒すと開く出口) のある階か: 中ボスの階.
	/// </summary>
	public static bool IsCheckPointFloor()
	{
		return AcDgInfoManager.IsMidBossFloor();
	}
}
