namespace TownDefine
{
	// 施設メニューの行動. 0 からの値はアクション選択メニューの並び順 (AddItem の値),
	// Exit はバックボタン (-1, 鍛冶屋は 1) で選ばれる.

	//-------------------------------------------------------------------------
	/// <summary>
	/// ショップ
	/// </summary>
	public enum EShopAction
	{
		NONE = -2,
		Exit = -1,
		Buy = 0,		// 購入.
		Sell,			// 売却.
		Cloak,			// クローク.
		ItemBag,		// バッグ拡張.
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// 鍛冶屋
	/// </summary>
	public enum EBlacksmithAction
	{
		NONE = -2,
		Combine = 0,	// 合成する.
		Exit = 1,		// 鍛冶屋のバックボタンは 1 を選ぶ.
		Create,
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// 鍛冶屋の鍛錬
	/// </summary>
	public enum EBlacksmithForge
	{
		NONE = -2,
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// 酒場
	/// </summary>
	public enum EPubAction
	{
		NONE = -2,
		Exit = -1,
		FriendList = 0,
		FriendDelete,
		FriendInvite,
		FriendSearch,
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// 友達招待
	/// </summary>
	public enum EFriendInviteAction
	{
		NONE = -2,
		Exit = -1,
		Share = 0,
		Review,
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// 転生所
	/// </summary>
	public enum ERebirthAction
	{
		NONE = -2,
		Exit = -1,
		Rebirth = 0,
		Satori,
		ChangeSex,
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// メニュー
	/// </summary>
	public enum EMenuAction
	{
		NONE = -2,
		Exit = -1,
		Information = 0,
		Message,
		Profile,
		QuestList,
		Achievement,
		HelpList,
		Tutorial,
		Community,
		Serial,
		Option,
		ReturnTitle,
		Everyplay,
	}
}
