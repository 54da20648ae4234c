/// <summary>
/// Seven result codes numbered 0 to 6 in declaration order, SUCCESS being 0.
/// </summary>
public enum ENetworkReceiveCallbackResult
{
	SUCCESS,
	RETRY,
	TO_LOGIN,
	ERROR_IGNORE,
	CRITICAL_ERROR,
	RE_AUTH,
	WAIT_RE_AUTH
}
