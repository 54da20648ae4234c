/// <summary>
/// ゲームの結果コードを記録して返す
/// </summary>
public static class AcResultCodeGame
{
	/// <summary>
	/// Logs "[code] message" as an error and hands back the same code, so a caller can log and
	/// return it in one statement; ReturnWarn does the same as a warning.
	/// </summary>
	public static EResultCodeGame ReturnError(EResultCodeGame aResultCode, string aMessage = "")
	{
		LcLogger.Error("[" + aResultCode.ToString() + "] " + aMessage, 2);
		return aResultCode;
	}

	public static EResultCodeGame ReturnWarn(EResultCodeGame aResultCode, string aMessage = "")
	{
		LcLogger.Warning("[" + aResultCode.ToString() + "] " + aMessage, 2);
		return aResultCode;
	}
}
