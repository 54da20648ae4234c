/*
 * A mutable integer grid coordinate. zero builds a new instance on each call, so changing one
 * never alters another.
 */
using UnityEngine;

/// <summary>
/// グリッド上の整数座標.
/// </summary>
public class Point
{
	public int x;
	public int y;

	public static Point zero { get { return new Point( 0, 0 ); } }

	public Point()
	{
	}

	public Point( int aX, int aY )
	{
		x = aX;
		y = aY;
	}

	public void Set( int aX, int aY )
	{
		x = aX;
		y = aY;
	}
}
