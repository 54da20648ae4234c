/// <summary>
/// 共通の定数
/// </summary>
public static class PrpgConstant
{
	// 無効な ID (イベント・ヘルプ・アイテム)
	public const uint INVALID_ID = 0;
}
