/*
 * Puts character-creation data into the persistent DataHolderNew singleton through static members,
 * so callers never need an instance. Setters write single user-data fields, and SetJob also adds
 * the job to the job list the first time it is chosen. SetUserInfo applies the server's
 * create-character response. It fills in user, comment and town data, sets the network session,
 * saves the chara index and starts the server timer. The getters read login type and language from
 * the same holder.
 */
using Protocol;

public class AcCharaMakeDataProxy :  Singleton<AcCharaMakeDataProxy>
{

	//=========================================================================
	// AccIdを取得
	public static string	AccId
	{
		get{ return SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AccId; }
	}
	//=========================================================================
	// ネームを格納
	public static void		SetHeroName( string aName )
	{
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Name = aName;
	}
	//=========================================================================
	// 性別設定
	public static void		SetGender( GenderType aGender )
	{
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Sex = aGender;
	}
	//=========================================================================
	// 職業設定
	public static void		SetJob(uint aJobId, GenderType aSex, int aColorId)
	{
		// Sex is written here as well, so it replaces any value set earlier through SetGender.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId		= aJobId;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Sex			= aSex;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.ColorId		= aColorId;

		// A null result means the job is not in the list yet, so it is added only then and never
		// duplicated. For a job already in the list, the stored ColorId stays as it was.
		AcJobInfo _jobInfo = SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.FindJobInfo(aJobId);
		if( _jobInfo == null )
		{
			// まだ持っていなかったので格納
			_jobInfo = new AcJobInfo();
			_jobInfo.JobId	= aJobId;
			_jobInfo.ColorId= aColorId;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.JobList.Add(_jobInfo);
		}
	}

	//=========================================================================
	// ユーザー情報セット
	public static void		SetUserInfo( S2C_CreateChara aInfo )
	{
		// A null response returns at once and leaves all data unchanged.
		if( aInfo == null ){ return; }
		AcUserData _userData	= SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData;
		// This user_id is also cast to ulong for the network session, which is paired with the
		// AuthTicket already held in the user data.
		_userData.UserId		= aInfo.user_id;
		_userData.HelpId		= aInfo.help_id;

		// ユーザーデータ格納
		_userData.ApplyServerData(aInfo.user_info);
		// コメント格納
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.HeroMessageData.ApplyServerData(aInfo.user_info.user_comment);
		// ソケット通信に使用するセッション情報セット
		LcSingleton<AcNetworkManager>.Instance.SetSessionInfo( (ulong)aInfo.user_id, SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AuthTicket);
		// キャラインデックスをセーブデータとして格納する
		AcSaveData.SaveUserCharaIndex(aInfo.chara_index);
		// 施設情報の格納
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.TownData.ApplyServerData(aInfo.user_facilities);
		// サーバータイマースタート
		Singleton<AcServerTimer>.Instance.StartTimer(aInfo.server_unix_time);

		// 通信の動作確認に使うサーバのバージョン情報
		if (Singleton<AcDispFps>.IsValid)
		{
			// The server version is stored only while the AcDispFps singleton is valid, so the
			// rest of the response is applied without it.
			Singleton<AcDispFps>.Instance.ServerVersion = aInfo.server_version;
		}
	}

	//=========================================================================
	// ログインタイプを取得
	public static ELOGIN_TYPE GetLoginType()
	{
		return SingletonDontDestroyGameObject<DataHolderNew>.Instance.LoginData.LoginType;
	}
	//=========================================================================
	// 言語
	public static LanguageType GetLanguageType()
	{
		return SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.LanguageId;
	}
}
