/// <summary>
/// 支払いの種類
/// </summary>
public class AcCostInfo
{
	// ジョブガチャの PriceType (1 : 無料券, 2 : ゴールド, 3 : ジェム)
	public enum ECostType
	{
		ITEM = 1,
		GOLD = 2,
		GEM = 3,
	}
}
