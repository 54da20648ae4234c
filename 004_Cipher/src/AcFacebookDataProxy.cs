/// <summary>
/// Facebook 連携がゲーム側のデータを読むための窓口.
/// </summary>
public class AcFacebookDataProxy
{
	// ゲームにログイン済みか (ログインでユーザIDが決まる)
	public static bool IsGameLogin
	{
		// IsValid is checked first so the && stops before UserId reads Instance; a user id of 0
		// means not logged in.
		get { return SingletonDontDestroyGameObject<DataHolderNew>.IsValid && UserId != 0; }
	}

	// ゲームのユーザID
	public static long UserId
	{
		get { return SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId; }
	}
}
