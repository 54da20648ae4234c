/// <summary>
/// 隠した文字列 (サーバーのアドレス, ローカルテキストのパス, セーブ名) の鍵.
/// 鍵はこのコードに無いので、文字列は変えずにそのまま通す (復号も暗号化もしない).
/// </summary>
public static class AcCipherKey
{
	public static string DecryptText(string aText)
	{
		return aText;
	}

	public static string EncryptText(string aText)
	{
		return aText;
	}

	/// <summary>
	/// セーブデータの暗号化パスワード: 鍵が無いので空
	/// </summary>
	public static string GetKey()
	{
		return string.Empty;
	}
}
