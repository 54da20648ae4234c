/*
 * Named Unity layer indices plus a helper that ORs layers into a bitmask.
 */
using UnityEngine;

public class Layer
{
	public const int Default = 0;
	public const int TransparentFX = 1;
	public const int IgnoreRaycast = 2;
	public const int Player = 8;
	public const int Display = 9;
	public const int Ground = 10;
	public const int TouchCollision = 12;
	public const int GUI = 20;

	public static int Mask(params int[] layers)
	{
		int mask = 0;
		foreach(int layer in layers)
		{
			// Indices are masked to 0–31 to keep the shift within an int; Mask(8, 10) gives 0x500.
			mask |= 1 << (layer & 0x1F);
		}
		return mask;
	}
}
