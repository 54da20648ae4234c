/// <summary>
/// iOS のネイティブログへの橋渡し.
/// iOS 以外では送り先が無いので何もしない (ログは LcLogger が Debug.Log で出している).
/// </summary>
public static class AcIosCommonPlugin
{
	public static void Log(string aMessage)
	{
	}
}
