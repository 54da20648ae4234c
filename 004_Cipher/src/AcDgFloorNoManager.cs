using UnityEngine;

/// <summary>
/// 今いる階の番号 (ユーザーデータの FloorId: 生成, 保存, 結果が読む) と, ダンジョン開始時の最高到達階.
/// </summary>
public class AcDgFloorNoManager : Singleton<AcDgFloorNoManager>
{
	private int	m_startBestFloorNo;

	public static int GetCurrentFloorNo()					{ return DataHolderNew.Instance.UserData.FloorId; }
	public static void SetCurrentFloorNo( int aFloorNo )	{ DataHolderNew.Instance.UserData.FloorId = aFloorNo; }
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
