/// <summary>
/// Three values numbered 0 to 2, so NONE is the default 0.
/// </summary>
public enum EProtocolType
{
	NONE,
	PING,
	ECHO
}
