/*
 * Stores player settings and progress through the EasySave library, with one file per ESaveData
 * value. Every typed Save and Load helper gets its file name from _getEncryptFileName, so a value
 * can only be read back through the same enum member and a helper of the same type. Encryption is
 * a shared static switch on EasySave. Accessors that call EnableEncryption first turn it on with
 * the AcCipherKey key. The dungeon progress pair turns it off around its own call and back on
 * afterwards. The remaining accessors run with whatever state the previous EasySave caller left.
 * Most loaders call IsExists first and return a default when the file is absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

public class AcSaveData
{
	/// <summary>
	/// Each Save helper passes the value and the derived file name to the EasySave call for its
	/// type; the Load helper of the same type below must be used to read it back.
	/// </summary>
	private static void SaveInt(ESaveData aSaveId, int aValue)
	{
		EasySave.saveInt(aValue, _getEncryptFileName(aSaveId));
	}
	private static void SaveLong(ESaveData aSaveId, long aValue)
	{
		EasySave.saveLong(aValue, _getEncryptFileName(aSaveId));
	}
	private static void SaveULong(ESaveData aSaveId, ulong aValue)
	{
		EasySave.saveULong(aValue, _getEncryptFileName(aSaveId));
	}
	private static void SaveString(ESaveData aSaveId, string aValue)
	{
		EasySave.saveString(aValue, _getEncryptFileName(aSaveId));
	}
	private static void SaveByte(ESaveData aSaveId, byte[] aValue)
	{
		EasySave.save(aValue, _getEncryptFileName(aSaveId));
	}
	private static void SaveIntArray(ESaveData aSaveId, int[] aValue)
	{
		EasySave.save(aValue, _getEncryptFileName(aSaveId));
	}
	private static void SaveStringArray(ESaveData aSaveId, string[] aValue)
	{
		EasySave.save(aValue, _getEncryptFileName(aSaveId));
	}
	private static void SaveBool(ESaveData aSaveId, bool aValue)
	{
		EasySave.saveBool(aValue, _getEncryptFileName(aSaveId));
	}
	private static void SaveFloat(ESaveData aSaveId, float aValue)
	{
		EasySave.saveFloat(aValue, _getEncryptFileName(aSaveId));
	}

	/// <summary>
	/// Runs aFunc with EasySave encryption off and then sets it on, whatever it was before; an
	/// exception thrown by aFunc leaves encryption off.
	/// </summary>
	private static void _saveWrapper(Action aFunc)
	{
		EasySave.encryptionOn = false;
		aFunc();
		EasySave.encryptionOn = true;
	}

	/// <summary>
	/// Builds the text as the enum's integer value followed by its member name, then encrypts it;
	/// for example, a member named USER_ID with value 5 gives 5USER_ID before encryption. Renaming
	/// or renumbering a member changes this input, and so changes the name that is looked up.
	/// </summary>
	private static string _getEncryptFileName(ESaveData aSaveId)
	{
		return AcCipherKey.EncryptText(((int)aSaveId).ToString() + aSaveId.ToString());
	}

	/// <summary>
	/// Each Load helper reads the file for aSaveId with the EasySave loader for its type; most
	/// public accessors call IsExists first so that a missing file yields a default.
	/// </summary>
	private static int LoadInt(ESaveData aSaveId)
	{
		return EasySave.loadInt(_getEncryptFileName(aSaveId));
	}
	private static long LoadLong(ESaveData aSaveId)
	{
		return EasySave.loadLong(_getEncryptFileName(aSaveId));
	}
	private static ulong LoadULong(ESaveData aSaveId)
	{
		return EasySave.loadULong(_getEncryptFileName(aSaveId));
	}
	private static string LoadString(ESaveData aSaveId)
	{
		return EasySave.loadString(_getEncryptFileName(aSaveId));
	}
	private static byte[] LoadByte(ESaveData aSaveId)
	{
		return EasySave.loadByteArray(_getEncryptFileName(aSaveId));
	}
	private static int[] LoadIntArray(ESaveData aSaveId)
	{
		return EasySave.loadIntArray(_getEncryptFileName(aSaveId));
	}
	private static string[] LoadStringArray(ESaveData aSaveId)
	{
		return EasySave.loadStringArray(_getEncryptFileName(aSaveId));
	}
	private static bool LoadBool(ESaveData aSaveId)
	{
		return EasySave.loadBool(_getEncryptFileName(aSaveId));
	}
	private static float LoadFloat(ESaveData aSaveId)
	{
		return EasySave.loadFloat(_getEncryptFileName(aSaveId));
	}

	/// <summary>暗号化セーブデータ作成処理</summary>
	/// <param name="aFunc">呼び出したい暗号化セーブデータ作成処理</param>
	/// <param name="aSaveId">暗号化作成チェックに回すセーブデータID</param>
	private static void _generateEncryptSaveData(Action aFunc, ESaveData aSaveId)
	{
		// 作りたいセーブデータはもう作られている。
		// 暗号化セーブデータファイルが存在する状況というのはセーブデータは暗号化されたデータのみの為、このファイルが有ればOK
		if (EasySave.fileExists(_getEncryptFileName(aSaveId))) {
			return;
		}

		// This check uses the string overload, so it looks for a file named by the bare member
		// name, for example USER_ID, with no encryption of the name; if that file is missing there
		// is nothing to convert.
		if (!IsExists(aSaveId.ToString())) {
			return;
		}

		// 暗号化前のセーブデータが存在している状況なら、暗号化セーブデータファイルへ変換を行う
		aFunc();
	}

	/// <summary>
	/// 指定セーブID情報の削除
	/// </summary>
	/// <param name="aSaveId"></param>
	public static void DeleteSaveData(ESaveData aSaveId)
	{
		// A missing file returns early, so EasySave.deleteFile is only called on an existing
		// derived name.
		if (!IsExists(aSaveId)) {
			return;
		}
		EasySave.deleteFile(_getEncryptFileName(aSaveId));
	}

	/// <summary>
	/// Checks the derived name, so it answers only for data written through the typed Save helpers.
	/// </summary>
	public static bool IsExists(ESaveData aSaveId)
	{
		return EasySave.fileExists(_getEncryptFileName(aSaveId));
	}
	/// <summary>
	/// Checks the file name exactly as given, with no derivation; it is used for the bare legacy
	/// names and for the dungeon progress name that its caller has already derived.
	/// </summary>
	public static bool IsExists(string aFileName)
	{
		return EasySave.fileExists(aFileName);
	}

	/// <summary>
	/// Sets the shared EasySave switch and password, which then apply to every later EasySave call
	/// until something turns encryption off.
	/// </summary>
	public static void EnableEncryption()
	{
		EasySave.encryptionOn = true;
		EasySave.encryptionPassword = AcCipherKey.GetKey();
	}

	// Login Account
	public static void SaveUserAccount(string aValue)
	{
		EnableEncryption();
		SaveString(ESaveData.USER_ACCOUNT, aValue);
	}
	public static string LoadUserAccount()
	{
		EnableEncryption();
		if(!IsExists(ESaveData.USER_ACCOUNT))
		{
			// A missing file gives an empty string, not null.
			return string.Empty;
		}
		return LoadString(ESaveData.USER_ACCOUNT);
	}
	public static void DeleteUserAccount()
	{
		EnableEncryption();
		DeleteSaveData(ESaveData.USER_ACCOUNT);
	}

	// User ID
	public static void SaveUserId(ulong aValue)
	{
		EnableEncryption();
		SaveULong(ESaveData.USER_ID, aValue);
	}

	public static ulong LoadUserId()
	{
		EnableEncryption();
		if(!IsExists(ESaveData.USER_ID))
		{
			// Zero is returned for a missing file, so callers cannot tell a stored zero from
			// absent data.
			return 0;
		}
		return LoadULong(ESaveData.USER_ID);
	}
	// Character Index
	public static void SaveUserCharaIndex(int aValue)
	{
		EnableEncryption();
		// Written as a long and read back with LoadLong. Any change here must keep the save type
		// and the load type in agreement.
		SaveLong(ESaveData.USER_CHARAINDEX, aValue);
	}

	public static int LoadUserCharaIndex()
	{
		EnableEncryption();
		if(!IsExists(ESaveData.USER_CHARAINDEX))
		{
			return 0;
		}
		// The cast back to int is lossless for values written by SaveUserCharaIndex, which widened
		// an int.
		return (int)LoadLong(ESaveData.USER_CHARAINDEX);
	}

	// Facebook ID
	public static void SaveUserFacebookId(long aId)
	{
		EnableEncryption();
		SaveLong(ESaveData.USER_FB_ID, aId);
	}

	public static long LoadUserFacebookId()
	{
		EnableEncryption();
		if(!IsExists(ESaveData.USER_FB_ID))
		{
			return 0;
		}
		return LoadLong(ESaveData.USER_FB_ID);
	}


	// スタートシーンセーブ情報
	public static void SaveStartScene(int aNextSceneId)
	{
		EnableEncryption();
		// The scene ID is stored as an int; AcStartData casts it back to EStartSceneID.
		SaveInt(ESaveData.START_SCENE, aNextSceneId);
	}
	public static int LoadStartScene()
	{
		EnableEncryption();
		// かつてのセーブデータは暗号化する前程で作成されているので暗号化セーブファイルだけ引く
		if (!IsExists(ESaveData.START_SCENE)) {
			return 0;
		}
		return LoadInt(ESaveData.START_SCENE);
	}

	// スタートマップセーブ情報
	public static void SaveStartMapData(int[] aMapData)
	{
		EnableEncryption();
		SaveIntArray(ESaveData.START_MAPDATA, aMapData);
	}
	public static int[] LoadStartMapData()
	{
		EnableEncryption();
		// かつてのセーブデータは暗号化する前程で作成されているので暗号化セーブファイルだけ引く
		if (!IsExists(ESaveData.START_MAPDATA)) {
			// Returns an empty array rather than null; AcStartData.Load treats a zero length as no
			// map data.
			return new int[0];
		}
		return LoadIntArray(ESaveData.START_MAPDATA);
	}
	
	// 街[鍛冶屋]お気に入りリセト
	
	public static void SaveTownBlacksmithFavoriteItems(List<int> aList)
	{
		// An empty list deletes the file instead of writing an empty array, so the loader then
		// returns an empty list through its IsExists branch.
		if (aList.Count > 0) {
			SaveIntArray(ESaveData.TOWN_FAVOITEMS, aList.ToArray());
		}
		else if (IsExists(ESaveData.TOWN_FAVOITEMS)) {
			DeleteSaveData(ESaveData.TOWN_FAVOITEMS);
		}
	}
	public static List<int> LoadTownBlacksmithFavoriteItems()
	{
		// Always returns a new list, which is empty when no file exists.
		List<int> _list = new List<int>();

		if (!IsExists(ESaveData.TOWN_FAVOITEMS)) {
			return _list;
		}

		// AddRange copies the loaded elements, so changing the returned list does not touch the
		// loaded array.
		_list.AddRange(LoadIntArray(ESaveData.TOWN_FAVOITEMS));
		return _list;
	}

	//------------------------------------------
	// おすすめフレンド
	public static void SaveTownRecommendFriend(string aId, DateTime aDate)
	{
		// The ID and the date go to two separate files, and the loader checks only the ID file, so
		// both must always be written together.
		SaveString(ESaveData.TOWN_RECOMMEND_FRIEND_ID, aId);
		// ToBinary keeps the DateTime's Kind, which FromBinary restores on load.
		SaveLong(ESaveData.TOWN_RECOMMEND_FRIEND_DATE, aDate.ToBinary());
	}
	public static void LoadTownRecommendFriend(out string aId, out DateTime aDate)
	{
		if (!IsExists(ESaveData.TOWN_RECOMMEND_FRIEND_ID)) {
			aId = string.Empty;
			// A missing ID gives an empty string and the default DateTime.
			aDate = new DateTime();
		}
		else {
			aId = LoadString(ESaveData.TOWN_RECOMMEND_FRIEND_ID);
			aDate = DateTime.FromBinary(LoadLong(ESaveData.TOWN_RECOMMEND_FRIEND_DATE));
		}
	}

	//------------------------------------------
	// 街[NEWアイコン]

	public static void SaveTownNewJobId(List<int> aList)
	{
		// Same rule as the blacksmith favorites: an empty list removes the file rather than
		// storing an empty array.
		if(aList.Count > 0)
		{
			SaveIntArray(ESaveData.TOWN_NEW_JOB, aList.ToArray());
		}
		else if(IsExists(ESaveData.TOWN_NEW_JOB))
		{
			DeleteSaveData(ESaveData.TOWN_NEW_JOB);
		}
	}
	public static List<int> LoadTownNewJobId()
	{
		List<int> _list = new List<int>();

		if(!IsExists(ESaveData.TOWN_NEW_JOB))
		{
			return _list;
		}

		_list.AddRange(LoadIntArray(ESaveData.TOWN_NEW_JOB));
		return _list;
	}

	// 生まれ変わり(ソート種別)
	public static void SaveTownRebirthSortType(AcTownRebirthMenu.SORT_TYPE aType)
	{
		EnableEncryption();
		// Stored as the enum member name, which the loader parses back with Enum.Parse.
		SaveString(ESaveData.TOWN_REBIRTH_SORT, aType.ToString());
	}
	public static AcTownRebirthMenu.SORT_TYPE LoadTownRebirthSortType()
	{
		EnableEncryption();
		// かつてのセーブデータは暗号化する前程で作成されているので暗号化セーブファイルだけ引く
		if (!IsExists(ESaveData.TOWN_REBIRTH_SORT)) {
			return AcTownRebirthMenu.SORT_TYPE.NONE;
		}

		AcTownRebirthMenu.SORT_TYPE _sortType = AcTownRebirthMenu.SORT_TYPE.NONE;
		try {
			// A stored name that matches no member makes Enum.Parse throw ArgumentException, which
			// is caught so that the result stays NONE.
			_sortType = (AcTownRebirthMenu.SORT_TYPE)System.Enum.Parse(typeof(AcTownRebirthMenu.SORT_TYPE), LoadString(ESaveData.TOWN_REBIRTH_SORT));
		}
		catch(System.ArgumentException) {
		}
		return _sortType;
	}

	// dg job
	public static void SaveDungeonProgress(string aSaveData)
	{
		// Writes with encryption off and then turns it on regardless of its earlier state, so the
		// next EasySave call runs encrypted with the last password set.
		EasySave.encryptionOn = false;
		EasySave.saveString(aSaveData, _getEncryptFileName(ESaveData.DG_PROGRESS));
		EasySave.encryptionOn = true;
	}

	public static string LoadDungeonProgress()
	{
		// The name is derived once and checked with the string overload, which gives the same
		// result as IsExists(ESaveData.DG_PROGRESS).
		string _fileName = _getEncryptFileName(ESaveData.DG_PROGRESS);
		if (!IsExists(_fileName)) {
			return string.Empty;
		}

		// Reads with encryption off to match SaveDungeonProgress.
		EasySave.encryptionOn = false;
		string saveStr = EasySave.loadString(_fileName);
		EasySave.encryptionOn = true;
		return saveStr;
	}

	//--- オプション ---
	public static void SaveOption(AcOptionData aData)
	{
		// Neither option accessor calls EnableEncryption; each option field is kept in its own
		// file.
		SaveBool(ESaveData.OPTION_QUICKMODE, aData.isQuickMode);
		SaveBool(ESaveData.OPTION_COLORCORRECT, aData.isColorCorrect);
		SaveFloat(ESaveData.OPTION_BGMVOLUME, aData.BGMVolume);
		SaveFloat(ESaveData.OPTION_SEVOLUME, aData.SEVolume);
		SaveBool(ESaveData.OPTION_POWERSAVE, aData.isPowerSave);
		// Language is saved as the enum name so that LoadOption can parse it back.
		SaveString(ESaveData.OPTION_LANGUAGE, aData.LanguageId.ToString());
		SaveBool(ESaveData.OPTION_RECDEFAULT, aData.isRecDefault);
	}
	public static void LoadOption(AcOptionData aData)
	{
		// Each field is assigned only when its file exists, so fields with no file keep the values
		// aData already holds.
		if(IsExists(ESaveData.OPTION_QUICKMODE))
		{
			aData.isQuickMode = LoadBool(ESaveData.OPTION_QUICKMODE);
		}
		if(IsExists(ESaveData.OPTION_COLORCORRECT))
		{
			aData.isColorCorrect = LoadBool(ESaveData.OPTION_COLORCORRECT);
		}
		if(IsExists(ESaveData.OPTION_BGMVOLUME))
		{
			// Volumes are clamped to the range 0 to 1; for example, a stored 1.4 loads as 1.
			aData.BGMVolume = Mathf.Clamp(LoadFloat(ESaveData.OPTION_BGMVOLUME), 0, 1);
		}
		if(IsExists(ESaveData.OPTION_SEVOLUME))
		{
			aData.SEVolume = Mathf.Clamp(LoadFloat(ESaveData.OPTION_SEVOLUME), 0, 1);
		}
		if(IsExists(ESaveData.OPTION_POWERSAVE))
		{
			aData.isPowerSave = LoadBool(ESaveData.OPTION_POWERSAVE);
		}
        if (IsExists(ESaveData.OPTION_RECDEFAULT))
        {
            aData.isRecDefault = LoadBool(ESaveData.OPTION_RECDEFAULT);
        }
        if (IsExists(ESaveData.OPTION_LANGUAGE))
		{
			// A name that cannot be parsed leaves LanguageId unchanged.
			try
			{
				var str = LoadString(ESaveData.OPTION_LANGUAGE);
				aData.LanguageId = (LanguageType)System.Enum.Parse(typeof(LanguageType),str);
			}
			catch(System.ArgumentException)
			{
				// NOP
			}
		}
		else
		{
			// 目的：初めて起動した状態では、COUNTRY_CODEと一致させる。
			var countryCode = AcHspManager.GetLanguageCode();
			// With no saved language, the ID comes from the code returned by
			// AcHspManager.GetLanguageCode, mapped through AcMasterDataLanguage.
			aData.LanguageId = (LanguageType)AcMasterDataLanguage.GetLanguageIdFromCountry(countryCode);
		}
	}
	
	
	//--- ログイン経路 ---
	public static void SaveLogin(AcLoginData aData)
	{
		// The login type is stored as its integer value and cast back to ELOGIN_TYPE on load.
		SaveInt(ESaveData.LOGIN_TYPE, (int)aData.LoginType);
	}
	public static void LoadLogin(AcLoginData aData)
	{
		if(IsExists(ESaveData.LOGIN_TYPE))
		{
			aData.LoginType = (ELOGIN_TYPE)LoadInt(ESaveData.LOGIN_TYPE);
		}
	}
	
	
	//--- 利用規約同意 ---
	public static void SaveLoginFirstTerm()
	{
		// Only true is ever written here; a missing file is what means false.
		SaveBool(ESaveData.LOGIN_AGREE_TERM, true);
	}
	public static bool LoadLoginFirstTerm()
	{
		if(!IsExists(ESaveData.LOGIN_AGREE_TERM))
		{
			return false;
		}
		
		return LoadBool(ESaveData.LOGIN_AGREE_TERM);
	}

	// シーケンス
	public static void SaveSequenceConfirmedQuest(int[] aQuestIdList)
	{
		SaveIntArray(ESaveData.SEQUENCE, aQuestIdList);
	}

	public static int[] LoadSequenceConfirmedQuest()
	{
		// セーブファイルがなければ空の配列を返す
		if (!IsExists(ESaveData.SEQUENCE)) {
			return new int[0];
		}

		return LoadIntArray(ESaveData.SEQUENCE);
	}

	//年齢確認だけ行ったかどうか
	public static void SaveHspIsAgeCheck(bool aIsEndAgeCheck)
	{
		SaveBool(ESaveData.HSP_IS_END_AGE_CHECK, aIsEndAgeCheck);
	}
	public static bool LoadHspIsAgeCheck()
	{
		// セーブファイルがなければfalseを返す
		if (!IsExists(ESaveData.HSP_IS_END_AGE_CHECK)) {
			return false;
		}
		return LoadBool(ESaveData.HSP_IS_END_AGE_CHECK);
	}

    #region Staff Information
    // Flowing body SAVE
    public static void SaveMapFlowingBody(List<FlowingInfo> aList, int aTime)
    {
        // Serializes each entry as id,rest_second,text followed by a newline. Newlines inside the
        // text are escaped as the two characters backslash and n so that they cannot split a
        // record; for example, id 7, 30 seconds and text a-newline-b become 7,30,a\nb.
        System.Text.StringBuilder _str = new System.Text.StringBuilder();

        int _cnt = aList.Count;
        for (int i = 0; i < _cnt; i++)
        {
            FlowingInfo info = aList[i];
            // Null entries are skipped rather than written.
            if (info == null) continue;

            _str.Append(info.id.ToString());
            _str.Append(",");
            _str.Append(info.rest_second);
            _str.Append(",");
            _str.Append(info.info_text.Replace("\n", "\\n"));
            _str.Append("\n");//区切り（reststringは変換されるので、\nは入ることはない)
        }

        SaveString(ESaveData.MAP_FLOWING_BODY, _str.ToString());
        // aTime is saved beside the body and read back by LoadMapFlowingGetTime.
        SaveInt(ESaveData.MAP_FLOWING_GET_DATE, aTime);
    }

    // Flowing body取得日時 LOAD
    public static bool LoadMapFlowingGetTime(out int aTime)
    {
        // Returns false with aTime set to 0 when no time was saved.
        if (!IsExists(ESaveData.MAP_FLOWING_GET_DATE))
        {
            aTime = 0;
            return false;
        }

        aTime = LoadInt(ESaveData.MAP_FLOWING_GET_DATE);
        return true;
    }

    // Flowing body情報 LOAD
    public static void LoadMapFlowingBody(List<FlowingInfo> aList)
    {
        // Loaded entries are appended to aList, which is not cleared first.
        if (aList == null)
            return;
        string _str = LoadString(ESaveData.MAP_FLOWING_BODY);
        // The trailing newline written by the saver leaves an empty last element, which has fewer
        // than three fields and is skipped.
        string[] lines = _str.Split('\n');

        int _cnt = lines.Length;
        for (int i = 0; i < _cnt; i++)
        {
            FlowingInfo info = new FlowingInfo();
            if (info == null) continue;

            string[] value = lines[i].Split(',');
            if (value.Length < 3) continue;


            int num = 0;
            // A field that fails to parse leaves the value 0.
            Int32.TryParse(value[0], out num);
            info.id = num;

            num = 0;
            Int32.TryParse(value[1], out num);
            info.rest_second = num;

            info.info_text = value[2].Replace("\\n", "\n");
            // Text may contain commas, so every field from the third onward is joined back with
            // commas; for example, 7,30,a,b gives the text a,b.
            for (int t = 3; t < value.Length; t++)
            {
                info.info_text += "," + value[t].Replace("\\n", "\n");
            }

            aList.Add(info);
        }
    }
    #endregion
}
