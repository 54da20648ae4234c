/*
 * Base durations are divided by a shared scale, so every value shortens as the scale rises. At
 * TimeScale 2, MonsterMoveTime is 0.3 / 2 = 0.15 seconds.
 */
using UnityEngine;

/// <summary>
/// ダンジョンの演出時間. 早送り (TimeScale) の時はその分短くなる.
/// </summary>
public static class AcDgTimeDefine
{
	private static float s_timeScale = 1.0f;

	public static float TimeScale
	{
		get { return s_timeScale; }
		// The 0.01 floor rules out dividing by zero or by a negative scale. At that floor, each
		// time is 100 times its base.
		set { s_timeScale = Mathf.Max( 0.01f, value ); }
	}

	public static float MonsterMoveTime			{ get { return 0.3f   / s_timeScale; } }	// 敵が 1 マス動く時間.
	public static float FallTimeBlock			{ get { return 0.05f  / s_timeScale; } }	// ブロックが 1 マス落ちる時間.
	public static float FallTimeOther			{ get { return 0.2f   / s_timeScale; } }	// ブロック以外が 1 マス落ちる時間.
	public static float FallTimeDelayPerRow		{ get { return 0.02f  / s_timeScale; } }	// 落下開始の行ごとの遅れ.
	public static float FallTimeDelayPerCol		{ get { return 0.01f  / s_timeScale; } }	// 落下開始の列ごとの遅れ.
	public static float FireSpeed				{ get { return 0.05f  / s_timeScale; } }	// 飛び道具が 1 マス進む時間.
	public static float FireEffectDestroyDelay	{ get { return 0.5f   / s_timeScale; } }	// 飛び道具が消えるまでの余韻.
	public static float GimmickLiftMoveTime		{ get { return 0.3f   / s_timeScale; } }	// リフトが 1 マス動く時間.
}
