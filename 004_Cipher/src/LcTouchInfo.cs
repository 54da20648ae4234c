/*
 * Holds one touch sample: the Time.time it was taken and its screen position, both of which can be
 * set freely.
 */
using UnityEngine;

public class LcTouchInfo
{
	// プロパティ.

	public float ProcessTime
	{
		get{ return m_processTime; }
		set{ m_processTime = value; }
	}
	
	public Vector2 Position
	{
		get{ return m_position; }
		set{ m_position = value; }
	}

	// DataMenber.

	private float m_processTime;
	private Vector2 m_position;

	// Public.

	public LcTouchInfo( float aTime, Vector2 aPosition )
	{
		m_processTime = aTime;
		m_position = aPosition;
	}
}
