/*
 * Counts dungeon and floor play time every frame once StartTimeCount has been called.
 * ResetUncontrolTimer marks player input and restarts the idle timer that feeds the total idle
 * time.
 */
using UnityEngine;

/// <summary>
/// ダンジョンと階のプレイ時間, 操作しなかった時間を数える.
/// 操作の無い時間は UNCONTROL_GRACE_SEC を超えた分だけを足していく.
/// </summary>
public class AcDgTimeCounter : Singleton<AcDgTimeCounter>
{
	private const float UNCONTROL_GRACE_SEC = 10.0f;

	public float	DungeonPlayTimeSec	{ get; set; }
	public float	FloorPlayTimeSec	{ get; set; }

	private bool	m_isCounting;
	private float	m_uncontrolTimer;
	private float	m_totalUncontrolTime;

	public static void StartTimeCount()
	{
		Instance.m_isCounting = true;
	}

	public static void InitializeDungeon()
	{
		Instance.DungeonPlayTimeSec		= 0.0f;
		// Only the total is reset here; the idle timer itself is not.
		Instance.m_totalUncontrolTime	= 0.0f;
	}

	public static void InitializeFloor()
	{
		Instance.FloorPlayTimeSec = 0.0f;
	}

	/// <summary>
	/// 操作があった.
	/// </summary>
	public static void ResetUncontrolTimer()
	{
		Instance.m_uncontrolTimer = 0.0f;
	}

	public static float GetTotalUncontrolTime()
	{
		return Instance.m_totalUncontrolTime;
	}

	private void Update()
	{
		if( !m_isCounting ) {
			return;
		}
		float deltaTime = Time.deltaTime;
		DungeonPlayTimeSec	+= deltaTime;
		FloorPlayTimeSec	+= deltaTime;

		m_uncontrolTimer += deltaTime;
		if( UNCONTROL_GRACE_SEC < m_uncontrolTimer ) {
			// Only the part past the grace period is added. A timer of 9.9 plus a 0.2 frame gives
			// 10.1, so 0.1 is added, not 0.2.
			m_totalUncontrolTime += Mathf.Min( deltaTime, m_uncontrolTimer - UNCONTROL_GRACE_SEC );
		}
	}
}
