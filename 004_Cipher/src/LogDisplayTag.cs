/// <summary>
/// ログの分類 (どの処理のログか)
/// </summary>
public enum LogDisplayTag
{
	SoundManagement,
}
