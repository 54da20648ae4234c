/// <summary>
/// Two values numbered implicitly: MV_SIDE is 0 and MV_CROSS is 1.
/// </summary>
public enum EMoveType
{
	MV_SIDE,
	MV_CROSS
}
