/// <summary>
/// 文字列の小さな判定
/// </summary>
public static class Util
{
	public static bool IsNullOrWhiteSpace(string aText)
	{
		// True for null, empty, or whitespace-only text.
		return string.IsNullOrWhiteSpace(aText);
	}
}
