using System;

/// <summary>
/// 端末のゲームサービスの実績. サインインしていなければ何も送らない.
/// この環境にはゲームサービスが無いので, サインインは常に失敗する.
/// </summary>
public class AcAchievementManager
{
	private static bool	s_isAuthenticated = false;

	public static bool IsAuthenticated
	{
		get { return s_isAuthenticated; }
	}

	/// <summary>
	/// サインインする. 結果を aCallback に渡す.
	/// </summary>
	public static void Authenticate(Action<bool> aCallback)
	{
		s_isAuthenticated = false;
		if (aCallback != null)
		{
			aCallback(s_isAuthenticated);
		}
	}

	/// <summary>
	/// 実績の画面を出す (サインインしている時だけ)
	/// </summary>
	public static void ShowAchievement()
	{
		if (!s_isAuthenticated)
		{
			return;
		}
		LcLogger.Debug("Achievement : show");
	}

	/// <summary>
	/// 実績の進み具合を送る (サインインしている時だけ)
	/// </summary>
	public static void ReportProgress(string aId, int aValue)
	{
		if (!s_isAuthenticated)
		{
			return;
		}
		LcLogger.Debug("Achievement : " + aId + " " + aValue);
	}
}
