/*
 * Evaluates a fixed cubic Bezier curve from four points given at construction.
 */
using UnityEngine;

/// <summary>
/// 3次ベジェ曲線 (始点, 制御点2つ, 終点)
/// </summary>
public class LcBezier
{
	private Vector3 m_p0;
	private Vector3 m_p1;
	private Vector3 m_p2;
	private Vector3 m_p3;

	public LcBezier(Vector3 aP0, Vector3 aP1, Vector3 aP2, Vector3 aP3)
	{
		m_p0 = aP0;
		m_p1 = aP1;
		m_p2 = aP2;
		m_p3 = aP3;
	}

	/// <summary>
	/// aTime (0..1) の位置
	/// </summary>
	public Vector3 GetPointAtTime(float aTime)
	{
		float t = Mathf.Clamp01(aTime);
		float u = 1.0f - t;
		// The Bernstein weights sum to 1; at t = 0.5 they are 1/8, 3/8, 3/8, 1/8, and a time
		// clamped from outside 0..1 gives an end point.
		return m_p0 * (u * u * u) + m_p1 * (3.0f * u * u * t) + m_p2 * (3.0f * u * t * t) + m_p3 * (t * t * t);
	}
}
