/// <summary>
/// ライブラリの結果コードを記録して返す
/// </summary>
public static class LcResultCode
{
	/// <summary>
	/// Logs the code and message as an error and returns the same code, so a caller can return the
	/// call directly.
	/// </summary>
	public static EResultCodeLibrary ReturnError(EResultCodeLibrary aResultCode, string aMessage = "")
	{
		LcLogger.Error("[" + aResultCode.ToString() + "] " + aMessage, 2);
		return aResultCode;
	}

	/// <summary>
	/// Same as ReturnError, but at warning level.
	/// </summary>
	public static EResultCodeLibrary ReturnWarn(EResultCodeLibrary aResultCode, string aMessage = "")
	{
		LcLogger.Warning("[" + aResultCode.ToString() + "] " + aMessage, 2);
		return aResultCode;
	}
}
