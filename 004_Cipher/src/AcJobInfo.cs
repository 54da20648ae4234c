/*
 * One owned job; Clone makes a shallow copy, which copies every field here because all of them are
 * value types.
 */
using System;

/// <summary>
/// 所持している職業一つ分
/// </summary>
public class AcJobInfo : ICloneable
{
	public uint JobId;
	public int Level = 1;
	public int Exp;
	public int ColorId;

	public object Clone()
	{
		return MemberwiseClone();
	}
}
