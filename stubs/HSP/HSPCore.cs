// Stand-in for the sign-in SDK (HSP) core, which can't be had: a local sign-in service for the run.
// The first login makes member 1 (a withdrawal makes the next login a new member); each login hands
// out a ticket of its own. Callbacks are answered at once. The settings come from
// NE.Hsp.HSPUnityPlugin, where the SDK reads them.
using System;
using NE.Hsp;

public class HSPCore {
	public interface HSPLoginCB { void OnLogin(HSPResult result, bool isPlayable); }
	public interface HSPLogoutCB { void OnLogout(HSPResult result); }
	public interface HSPReMappingAndMemberNoCB { void OnIdpIDMap(HSPResult result, long preMemberNo); }
	public interface HSPRequestChangeGuestMemberNoCB { void OnChangeGuestMemberNo(HSPResult result); }
	public interface HSPWithdrawAccountCB { void OnAccountWithdraw(HSPResult result); }

	public enum HSPOAuthProviderType {
		HSP_OAUTH_PROVIDER_NONE, HSP_OAUTH_PROVIDER_GOOGLE, KAKAO, NAVER, GOOGLE_PLAY, GAME_CENTER, ONEBUILD, LINE_APP,
	}
	public enum HSPMappingType { HSP_MAPPING_GOOGLE, GOOGLE_PLAY, GAME_CENTER, ONE, KAKAO_FRIEND }
	public enum HSPState { HSP_STATE_INIT, HSP_STATE_ONLINE }

	private static HSPCore s_instance;
	private static long s_lastMemberNo;

	private readonly HSPServiceProperties m_serviceProperties = new HSPServiceProperties();
	private HSPOAuthProviderType m_loginType = HSPOAuthProviderType.HSP_OAUTH_PROVIDER_NONE;
	private long m_memberNo;
	private string m_ticket;

	public static bool IsLoggedIn { get; private set; }

	public static bool CreateInstance() {
		if (s_instance == null) {
			s_instance = new HSPCore();
		}
		return true;
	}

	public static HSPCore GetInstance() {
		return s_instance;
	}

	public int GetGameNo() { return HSPUnityPlugin.GameNo; }
	public string GetGameID() { return HSPUnityPlugin.GameId; }
	public string GetGameVersion() { return HSPUnityPlugin.GameVersion; }

	public HSPState GetState() {
		return IsLoggedIn ? HSPState.HSP_STATE_ONLINE : HSPState.HSP_STATE_INIT;
	}

	public long GetMemberNo() { return IsLoggedIn ? m_memberNo : 0; }
	public string GetTicket() { return IsLoggedIn ? m_ticket : null; }
	public HSPOAuthProviderType GetLoginType() { return m_loginType; }
	public HSPServiceProperties GetServiceProperties() { return m_serviceProperties; }

	/// <summary>Logs in with the given provider; every provider signs in the device's one member.</summary>
	public void Login(HSPOAuthProviderType type, HSPLoginCB callback, object uiCallback) {
		m_loginType = type;
		DoLogin(callback);
	}

	/// <summary>Logs in again with the provider used last (a guest before any).</summary>
	public void Login(bool manualLogin, HSPLoginCB callback, object uiCallback) {
		DoLogin(callback);
	}

	private void DoLogin(HSPLoginCB callback) {
		if (m_memberNo == 0) {
			m_memberNo = ++s_lastMemberNo;
		}
		m_ticket = Guid.NewGuid().ToString("N");
		IsLoggedIn = true;
		if (callback != null) {
			callback.OnLogin(HSPResult.Success(), true);
		}
	}

	public void Logout(HSPLogoutCB callback) {
		IsLoggedIn = false;
		m_ticket = null;
		if (callback != null) {
			callback.OnLogout(HSPResult.Success());
		}
	}

	/// <summary>Links the member to another provider's account; the member number stays.</summary>
	public void RequestMappingToAccount(HSPMappingType type, bool isOverwrite, HSPReMappingAndMemberNoCB callback) {
		HSPResult result = IsLoggedIn ? HSPResult.Success() : HSPResult.NotLoggedIn();
		if (IsLoggedIn && type == HSPMappingType.HSP_MAPPING_GOOGLE) {
			m_loginType = HSPOAuthProviderType.HSP_OAUTH_PROVIDER_GOOGLE;
		}
		callback.OnIdpIDMap(result, m_memberNo);
	}

	/// <summary>Withdraws the member: the next login makes a new member.</summary>
	public void WithdrawAccount(HSPWithdrawAccountCB callback) {
		if (!IsLoggedIn) {
			callback.OnAccountWithdraw(HSPResult.NotLoggedIn());
			return;
		}
		IsLoggedIn = false;
		m_ticket = null;
		m_memberNo = 0;
		m_loginType = HSPOAuthProviderType.HSP_OAUTH_PROVIDER_NONE;
		callback.OnAccountWithdraw(HSPResult.Success());
	}

	/// <summary>The SDK asks for a transfer code on a screen of its own; the stand-in has none, so the user cancels.</summary>
	public void ChangeGuestMemberNo(HSPRequestChangeGuestMemberNoCB callback) {
		callback.OnChangeGuestMemberNo(HSPResult.UserCanceled());
	}

	public void LoadShortTermTicket(Action<HSPResult, string> callback) {
		if (!IsLoggedIn) {
			callback(HSPResult.NotLoggedIn(), null);
			return;
		}
		callback(HSPResult.Success(), Guid.NewGuid().ToString("N"));
	}
}

/// <summary>Code 0 is success.</summary>
public class HSPResult : IDisposable {
	internal const int CODE_NOT_LOGGED_IN = 4097;
	internal const int CODE_USER_CANCELED = 16389;

	private readonly int m_code;
	private readonly int m_detailCode;
	private readonly string m_message;

	internal HSPResult(int code, int detailCode, string message) {
		m_code = code;
		m_detailCode = detailCode;
		m_message = message;
	}

	internal static HSPResult Success() { return new HSPResult(0, 0, "success"); }
	internal static HSPResult NotLoggedIn() { return new HSPResult(CODE_NOT_LOGGED_IN, 0, "not logged in"); }
	internal static HSPResult UserCanceled() { return new HSPResult(CODE_USER_CANCELED, 0, "canceled by user"); }

	public bool IsSuccess() { return m_code == 0; }
	public int GetCode() { return m_code; }
	public int GetDetailCode() { return m_detailCode; }
	public string GetMessage() { return m_message; }
	public string GetDetail() { return m_message; }
	public void Dispose() { }

	public override string ToString() {
		return string.Format("HSPResult(code:{0}, detail:{1}, {2})", m_code, m_detailCode, m_message);
	}
}

/// <summary>The SDK's configuration as the game sees it: zone and log level from HSPUnityPlugin.</summary>
public static class HSPConfiguration {
	public static LogLevelType LogLevel { get { return HSPUnityPlugin.LogLevel; } }
	public static HSPLaunchingZoneType LaunchingZone { get { return HSPUnityPlugin.LaunchingZone; } }
	/// <summary>No launching server stands behind the stand-in: empty.</summary>
	public static string LaunchingAddress { get { return string.Empty; } }
	public static string MarketCode { get { return string.Empty; } }
}

/// <summary>The object the SDK's native side talks to; here it only keeps the zone.</summary>
public class HSPUnityPluginController {
	private static readonly HSPUnityPluginController s_instance = new HSPUnityPluginController();
	public static HSPUnityPluginController Instance { get { return s_instance; } }
	public HSPLaunchingZoneType launchingZone;
}

public class HSPServiceProperties {
	public interface HSPLoadServicePropertiesCB { void OnServicePropertiesLoad(HSPResult result); }
	public enum HSPServerName { HSP_CONFIG_URL }
	public enum HSPWebName { SMART_TERMS, PERSONAL_INFORMATION }

	public void LoadServiceProperties(HSPLoadServicePropertiesCB callback) {
		callback.OnServicePropertiesLoad(HSPResult.Success());
	}

	/// <summary>Server addresses come from the launching server; the stand-in has the configured one only.</summary>
	public string GetServerAddress(HSPServerName name) {
		return HSPConfiguration.LaunchingAddress;
	}

	public string GetWebURL(HSPWebName name) {
		return string.Empty;
	}
}
