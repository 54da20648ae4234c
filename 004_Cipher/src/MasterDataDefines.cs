namespace MasterDataDefine
{
	/// <summary>
	/// ガチャ選択メニューのガチャ以外の項目 (ガチャは 0 からの番号)
	/// </summary>
	public enum EGachaActionType
	{
		Back = -1,		// バックボタン (OnClickBack) は -1 を選ぶ.
		GachaList = -2,
	}
}

namespace MasterDataItem
{
	/// <summary>
	/// 盾の種類 (アイテムマスターの Category)
	/// </summary>
	public enum EShieldCategory
	{
		SHIELD = 1,
		RICH_MASK = 2,
	}
}

namespace MasterDataMap
{
	/// <summary>
	/// マップマスターの Id (1 はホーム)
	/// </summary>
	public enum EMapLocation
	{
		World = 2,
	}
}

namespace MasterDataStage
{
	/// <summary>
	/// ステージの種類 (ステージマスターの Type)
	/// </summary>
	public enum EStageType
	{
		DUNGEON = 1,
		OtherWorld = 2,
	}
}
