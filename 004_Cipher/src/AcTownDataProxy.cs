//----------------------------------------
// 街関連データプロキシ
//----------------------------------------

using Protocol;
using System.Collections;
using System.Collections.Generic;
using MasterDataTown;

/// <summary>街関連データプロキシ</summary>
public class AcTownDataProxy
{
	//-----------------------------------
	// 施設
	//-----------------------------------

	// 施設のレベル (サーバーから受け取っていなければ 0)
	public static int GetFacilityLevel(EFacilityType aType)
	{
		int level;
		DataHolderNew.Instance.TownData.FacilityLevel.TryGetValue((int)aType, out level);
		return level;
	}

	//-----------------------------------
	// フレンド
	//-----------------------------------

	// フレンドの上限 (フォロワー数で決まり, サーバーが返す)
	public static int FriendMaxCount
	{
		get { return Singleton<AcMapFriendManager>.Instance.MaxFriendCount; }
	}

	//-----------------------------------
	// 鍛冶屋のお気に入り
	//-----------------------------------

	public static bool ContainFavoriteItem(int aItemId)
	{
		// Every favourite call loads the saved list afresh, so there is no in-memory copy to keep
		// in sync.
		return AcSaveData.LoadTownBlacksmithFavoriteItems().Contains(aItemId);
	}

	public static void AddFavoriteItem(int aItemId)
	{
		List<int> list = AcSaveData.LoadTownBlacksmithFavoriteItems();
		// Adding an ID that is already a favourite is ignored and writes nothing.
		if (!list.Contains(aItemId))
		{
			list.Add(aItemId);
			AcSaveData.SaveTownBlacksmithFavoriteItems(list);
		}
	}

	public static void RemoveFavoriteItem(int aItemId)
	{
		List<int> list = AcSaveData.LoadTownBlacksmithFavoriteItems();
		// Remove returns false for an absent ID, in which case the save is skipped.
		if (list.Remove(aItemId))
		{
			AcSaveData.SaveTownBlacksmithFavoriteItems(list);
		}
	}

	//-----------------------------------
	// ログイン経路
	//-----------------------------------

	public static void SetLoginType(ELOGIN_TYPE aType)
	{
		DataHolderNew.Instance.LoginData.LoginType = aType;
		// The whole login data is saved, not only the login type, so any other pending changes to
		// it are written too.
		AcSaveData.SaveLogin(DataHolderNew.Instance.LoginData);
	}

	public static ELOGIN_TYPE GetLoginType()
	{
		// Reads through AcLoginDataProxy, while the setter above writes the holder's login data
		// directly.
		return AcLoginDataProxy.GetLoginType();
	}

	//-----------------------------------
	// メッセージ (アイテムボックス)
	//-----------------------------------

	// メッセージ一覧を取り直す (コルーチン)
	public static IEnumerator RequestMessageList()
	{
		AcMapInfoMessageManager manager = Singleton<AcMapInfoMessageManager>.Instance;
		// Starts the item box request, then yields one frame at a time until the manager reports
		// it finished; run it with StartCoroutine or yield it from another coroutine.
		manager.RequestGetUserItemBox();
		while (!manager.IsEndRequestItemBox())
		{
			yield return null;
		}
	}

	public static int GetMessageCount()
	{
		return Singleton<AcMapInfoMessageManager>.Instance.GetItemBoxCount();
	}

	public static ItemBoxInfo GetMessage(int aIndex)
	{
		return Singleton<AcMapInfoMessageManager>.Instance.GetItemBox(aIndex);
	}

	// 一度に受け取れるメッセージの数
	public static int GetMaxOnceMessageCount()
	{
		return Singleton<AcMapInfoMessageManager>.Instance.MaxOnceReceiveCount;
	}

	public static void RequestOpenMessageList(List<ItemBoxInfo> aList)
	{
		// Only starts the open request; poll IsEndOpenMessageList to learn when it has finished.
		Singleton<AcMapInfoMessageManager>.Instance.RequestOpenItemBox(aList);
	}

	public static bool IsEndOpenMessageList()
	{
		return Singleton<AcMapInfoMessageManager>.Instance.IsEndOpenItemBox();
	}

	//-----------------------------------
	// 生まれ変わり
	//-----------------------------------

	public static AcTownRebirthMenu.SORT_TYPE GetJobSortType()
	{
		// The sort type is read from and written to save data on each call, with no cached copy.
		return AcSaveData.LoadTownRebirthSortType();
	}

	public static void SetJobSortType(AcTownRebirthMenu.SORT_TYPE aType)
	{
		AcSaveData.SaveTownRebirthSortType(aType);
	}

	// 新しく得た職業 (NEW アイコン)
	public static bool IsNewJobId(int aJobId)
	{
		return AcSaveData.LoadTownNewJobId().Contains(aJobId);
	}

	public static void RemoveNewJobId(int aJobId)
	{
		List<int> list = AcSaveData.LoadTownNewJobId();
		// Saves only when the ID was present, the counterpart of AddNewJob in AcTownData, which
		// saves only when it was absent.
		if (list.Remove(aJobId))
		{
			AcSaveData.SaveTownNewJobId(list);
		}
	}
}
