/*
 * Drives login, resume, logout and account mapping against the HSP SDK through one instance that
 * the static methods wrap. Work is split into tasks, each an array of step methods in m_taskList,
 * and each Update call runs the current step of the current task. A step either returns to be
 * polled again, advances m_currentTaskStep, or switches task through RequestTask. The callback
 * classes pass SDK results on through AcHspManager; ExitLogin and ExitLogout only store them for
 * the wait steps to poll. m_hspState tracks the session and gates the public queries, and Awake
 * must create Instance before most entry points do anything.
 */
using NE.Hsp;
using System;
using System.Collections.Generic;
using UnityEngine;

public class AcHspManagerImpl
{
	/// <summary>
	/// Holds the outcome of the last login or resume request; IsExitLogin is the flag
	/// WaitLoginResponse polls, and Result stays readable afterwards for the error dialog and
	/// logging.
	/// </summary>
	private class LoginResult
	{
		public bool IsExitLogin;

		public HSPResult Result;

		public bool IsPlayable;

		public LoginResult()
		{
		}

		public void Clear()
		{
			this.IsExitLogin = false;
			this.IsPlayable = false;
			this.Result = null;
		}
	}

	/// <summary>
	/// Holds the outcome of the last logout request; WaitLogoutResponse polls IsExitLogout and then
	/// reads Result.
	/// </summary>
	private class LogoutResult
	{
		public bool IsExitLogout;

		public HSPResult Result;

		public LogoutResult()
		{
		}

		public void Clear()
		{
			this.IsExitLogout = false;
			this.Result = null;
		}
	}

	/// <summary>
	/// Only LOGINED makes IsLogined true. SUSPEND is set on pause and starts a RESUME task on
	/// return to foreground. CHANGE_MAPPING is held while a mapping or withdraw request is pending,
	/// which rejects further mapping requests because they require IsLogined.
	/// </summary>
	private enum EHspState
	{
		NONE,
		LOGINED,
		LOGIN_ERROR_TRY_RELOGIN,
		SUSPEND,
		CHANGE_MAPPING
	}

	/// <summary>
	/// Keys into m_taskList; _awake registers a step array for every value, so the lookups in
	/// _update cannot miss.
	/// </summary>
	private enum ETaskId
	{
		NONE,
		INITIALIZE,
		RESUME,
		RUNNING,
		LOGOUT,
		ERROR_RELOGIN
	}

	private const float INTERVAL_ERROR_RELOGIN = 3f;

	public static AcHspManagerImpl Instance
	{
		get;
		private set;
	}

	/// <summary>
	/// Step arrays per task, run one step per Update call by _update.
	/// </summary>
	private Dictionary<AcHspManagerImpl.ETaskId, Action[]> m_taskList;

	private AcHspManagerImpl.ETaskId m_currentTaskId;

	/// <summary>
	/// Index into the current task's step array; RequestTask resets it to 0 and _update clamps it
	/// to the last index.
	/// </summary>
	private int m_currentTaskStep;

	private AcHspManagerImpl.LoginResult m_loginResult;

	private AcHspManagerImpl.LogoutResult m_logoutResult;

	/// <summary>
	/// Null until the first successful login, the member number as text after one, and empty after
	/// a successful logout.
	/// </summary>
	private string m_memberNo;

	private string m_newTicket;

	private Action<bool> m_alertViewCallback;

	private AcHspManagerImpl.EHspState m_hspState;

	/// <summary>
	/// Provider used by RequestLogin on the next INITIALIZE; set by _startInitialize and rewritten
	/// after a successful mapping or withdraw.
	/// </summary>
	private HSPCore.HSPOAuthProviderType m_loginType = HSPCore.HSPOAuthProviderType.HSP_OAUTH_PROVIDER_NONE;

	private bool m_isInitialized;

	private float m_elapsedTimeErrorRelogin;

	/// <summary>
	/// Written only by TaskRequestErrorDialog and ClearErrorCode, and read by IsIdpLoginCanceled.
	/// </summary>
	private int m_lastHspResultCode;

	private bool m_isMappingAccountCanceled;

	/// <summary>
	/// Starts a login with no OAuth provider through the INITIALIZE task; ignored unless the
	/// current task is NONE or RUNNING.
	/// </summary>
	public static void StartInitializeGuest()
	{
		AcHspManagerImpl.Instance._startInitialize(HSPCore.HSPOAuthProviderType.HSP_OAUTH_PROVIDER_NONE);
	}

	public static void StartInitializeGoogle()
	{
		AcHspManagerImpl.Instance._startInitialize(HSPCore.HSPOAuthProviderType.HSP_OAUTH_PROVIDER_GOOGLE);
	}

	public static void StartLogout()
	{
		AcHspManagerImpl.Instance._startLogout();
	}

	/// <summary>
	/// True only when both this wrapper and the SDK core instance exist; most public methods check
	/// this first.
	/// </summary>
	public static bool IsHspInstanced()
	{
		return !(AcHspManagerImpl.Instance == null) && !(HSPCore.GetInstance() == null);
	}

	/// <summary>
	/// Only records the result; the INITIALIZE or RESUME task picks it up on a later Update in
	/// WaitLoginResponse.
	/// </summary>
	public static void ExitLogin(HSPResult result, bool isPlayable)
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return;
		}
		AcHspManagerImpl.Instance._exitLogin(result, isPlayable);
	}

	public static void ExitLogout(HSPResult result)
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return;
		}
		AcHspManagerImpl.Instance._exitLogout(result);
	}

	/// <summary>
	/// False during CHANGE_MAPPING, SUSPEND and error states, whatever session the SDK itself still
	/// holds.
	/// </summary>
	public static bool IsLogined()
	{
		return AcHspManagerImpl.IsHspInstanced() && AcHspManagerImpl.Instance.m_hspState == AcHspManagerImpl.EHspState.LOGINED;
	}

	public static bool IsSuspend()
	{
		return AcHspManagerImpl.IsHspInstanced() && AcHspManagerImpl.Instance.m_hspState == AcHspManagerImpl.EHspState.SUSPEND;
	}

	/// <summary>
	/// Returns false without calling aCallback when the SDK is not instanced. Otherwise it asks
	/// through the yes/no window and returns true; when that window is not valid it calls
	/// aCallback(true) at once, so the caller proceeds as if confirmed.
	/// </summary>
	public static bool AlertViewWithAgeRequirement(Action<bool> aCallback)
	{
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			return false;
		}
		AcHspManagerImpl.Instance.m_alertViewCallback = aCallback;
		LcLogger.Debug("##### AcHspManagerImpl.AlertViewWithAgeRequirement() call AlertViewWithAgeRequirement()");
		if (Singleton<AcYesNoWindow>.IsValid)
		{
			Singleton<AcYesNoWindow>.Instance.OpenYesNo(AcGameUtility.ConvertText("TX_HSP_AGE_VERIFICATION_TITLE"), AcGameUtility.ConvertText("TX_HSP_AGE_VERIFICATION_TEXT"), aCallback, null, true);
		}
		else
		{
			aCallback.Invoke(true);
		}
		return true;
	}

	/// <summary>
	/// Creates the instance once; repeated calls keep the existing instance and its task state.
	/// </summary>
	public static void Awake()
	{
		if (AcHspManagerImpl.Instance != null)
		{
			return;
		}
		AcHspManagerImpl.Instance = new AcHspManagerImpl();
	}

	public static void Start()
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return;
		}
		AcHspManagerImpl.Instance._start();
	}

	/// <summary>
	/// Nothing advances unless this is called repeatedly, since each call runs only one step.
	/// </summary>
	public static void Update()
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return;
		}
		AcHspManagerImpl.Instance._update();
	}

	public static void OnDestroy()
	{
		AcHspManagerImpl.Instance._onDestroy();
	}

	/// <summary>
	/// Pause marks a logged-in session SUSPEND; unpause then starts RESUME to log in again.
	/// </summary>
	public static void OnApplicationPause(bool aIsPause)
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return;
		}
		if (aIsPause)
		{
			AcHspManagerImpl.Instance._onBackground();
		}
		else
		{
			AcHspManagerImpl.Instance._onForeground();
		}
	}

	public static string GetMemberNo()
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return string.Empty;
		}
		return AcHspManagerImpl.Instance.m_memberNo;
	}

	public static string GetTicket()
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return string.Empty;
		}
		return AcHspManagerImpl.Instance.m_newTicket;
	}

	public static string GetCountryCode()
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return string.Empty;
		}
		return HSPUtil.GetCountryCode();
	}

	public static string GetLanguageCode()
	{
		if (AcHspManagerImpl.Instance == null)
		{
			return string.Empty;
		}
		return HSPUtil.GetSystemLanguageCode();
	}

	/// <summary>
	/// Exact comparison with JP; without an instance the code is empty, so this is false.
	/// </summary>
	public static bool IsCountryCodeJp()
	{
		return AcHspManagerImpl.GetCountryCode() == "JP";
	}

	/// <summary>
	/// Opens aUrl in the SDK web view with an empty title; null or empty URLs are ignored. Unlike
	/// the moving-code pages it checks neither instance nor login state.
	/// </summary>
	public static void OpenURL(string aUrl)
	{
		if (string.IsNullOrEmpty(aUrl))
		{
			return;
		}
		HSPUiUri uiUri = HSPUiFactory.GetUiUri("webview");
		uiUri.SetParameter("_title", string.Empty);
		uiUri.SetParameter("weburl", aUrl);
		HSPUiLauncher.GetInstance().Launch(uiUri);
	}

	/// <summary>
	/// Silently does nothing unless there is an instance, the SDK state is ONLINE and the session
	/// is LOGINED. The page URL is the configured server address plus a fixed path with the game id
	/// as the gid parameter, shown with _gnbShow set to false.
	/// </summary>
	public static void OpenDisplayMovingCode()
	{
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			return;
		}
		if (HSPCore.GetInstance().GetState() != HSPCore.HSPState.HSP_STATE_ONLINE)
		{
			return;
		}
		if (!AcHspManagerImpl.IsLogined())
		{
			return;
		}
		string gameId = HSPUnityPlugin.GameId;
		string text = HSPCore.GetInstance().GetServiceProperties().GetServerAddress(HSPServiceProperties.HSPServerName.HSP_CONFIG_URL) + "/hsp/disp.nhn?gid=" + gameId;
		HSPUiUri uiUri = HSPUiFactory.GetUiUri("webview");
		uiUri.SetParameter("weburl", text);
		uiUri.SetParameter("_gnbShow", "false");
		HSPUiLauncher.GetInstance().Launch(uiUri);
	}

	/// <summary>
	/// Same guards as OpenDisplayMovingCode; hands the change of guest member number to the SDK
	/// with an AcHspInputMovingCodeCb callback.
	/// </summary>
	public static void OpenInputMovingCode()
	{
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			return;
		}
		if (HSPCore.GetInstance().GetState() != HSPCore.HSPState.HSP_STATE_ONLINE)
		{
			return;
		}
		if (!AcHspManagerImpl.IsLogined())
		{
			return;
		}
		HSPCore.GetInstance().ChangeGuestMemberNo(new AcHspInputMovingCodeCb());
	}

	/// <summary>
	/// Both overloads forward a terms result to the instance, which advances the current task step
	/// on agreement.
	/// </summary>
	public static void OnResultFirstTermsHsp(HSPUtil.HSPJogaResult resultStatus)
	{
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			return;
		}
		AcHspManagerImpl.Instance._resultFirstTermsHsp(resultStatus);
	}

	public static void OnResultFirstTermsHsp(bool resultStatus)
	{
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			return;
		}
		AcHspManagerImpl.Instance._resultFirstTermsHsp(resultStatus);
	}

	public static bool IsMappingAccountCanceled()
	{
		return AcHspManagerImpl.IsHspInstanced() && AcHspManagerImpl.Instance.m_isMappingAccountCanceled;
	}

	/// <summary>
	/// Rejected with ERROR unless logged in, which also rejects a second request while one is
	/// pending in CHANGE_MAPPING.
	/// </summary>
	public static void RequestMappingToGoogleAccount(bool isOverride, Action<EHspMappingResult> aCallback)
	{
		if (!AcHspManagerImpl.IsHspInstanced() || !AcHspManagerImpl.IsLogined())
		{
			if (aCallback != null)
			{
				aCallback(EHspMappingResult.ERROR);
			}
			return;
		}
		AcHspManagerImpl.Instance._requestMappingToAccountHsp(HSPCore.HSPMappingType.HSP_MAPPING_GOOGLE, isOverride, aCallback);
	}

	public static void RequestMappingToGameCenterAccount(bool isOverride, Action<EHspMappingResult> aCallback)
	{
		if (!AcHspManagerImpl.IsHspInstanced() || !AcHspManagerImpl.IsLogined())
		{
			if (aCallback != null)
			{
				aCallback(EHspMappingResult.ERROR);
			}
			return;
		}
		if (aCallback != null)
		{
			aCallback(EHspMappingResult.CANCELED);
		}
	}

	/// <summary>
	/// Returns to a guest account by logging out of the SDK; on success the instance re-runs
	/// INITIALIZE with no provider.
	/// </summary>
	public static void RequestMappingToGuestAccount(Action<EHspMappingResult> aCallback)
	{
		if (!AcHspManagerImpl.IsHspInstanced() || !AcHspManagerImpl.IsLogined())
		{
			if (aCallback != null)
			{
				aCallback(EHspMappingResult.ERROR);
			}
			return;
		}
		AcHspManagerImpl.Instance._requestWithdrawAccount(aCallback);
	}

	/// <summary>
	/// Reports ERROR to the caller when the SDK is gone, so aCallback is still called on that path.
	/// </summary>
	public static void OnResultMappingToAccountHsp(HSPResult result, long preMemberNo, HSPCore.HSPMappingType aType, Action<EHspMappingResult> aCallback)
	{
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			if (aCallback != null)
			{
				aCallback(EHspMappingResult.ERROR);
			}
			return;
		}
		AcHspManagerImpl.Instance._resultMappingToAccountHsp(result, preMemberNo, aType, aCallback);
	}

	public static void OnResultWithdrawAccount(HSPResult result, Action<EHspMappingResult> aCallback)
	{
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			if (aCallback != null)
			{
				aCallback(EHspMappingResult.ERROR);
			}
			return;
		}
		AcHspManagerImpl.Instance._resultWithdrawAccount(result, aCallback);
	}

	/// <summary>
	/// True after a login failed with code 16389, which TaskRequestErrorDialog records instead of
	/// showing a dialog; stays true until ClearErrorCode.
	/// </summary>
	public static bool IsIdpLoginCanceled()
	{
		return AcHspManagerImpl.IsHspInstanced() && AcHspManagerImpl.Instance.m_lastHspResultCode == 16389;
	}

	/// <summary>
	/// Reflects the requested provider rather than a finished login, because m_loginType is set
	/// when initialization starts, before the SDK answers.
	/// </summary>
	public static bool IsIdpLogined()
	{
		return AcHspManagerImpl.IsHspInstanced() && AcHspManagerImpl.Instance.m_loginType != HSPCore.HSPOAuthProviderType.HSP_OAUTH_PROVIDER_NONE;
	}

	public static void ClearErrorCode()
	{
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			return;
		}
		AcHspManagerImpl.Instance.m_lastHspResultCode = 0;
	}

	/// <summary>
	/// Private so that only Awake creates the instance.
	/// </summary>
	private AcHspManagerImpl()
	{
		this._awake();
	}

	/// <summary>
	/// Registers the steps of every task, then sets the launching zone on both the plugin
	/// controller and the plugin before creating the SDK core. A failed creation is only logged;
	/// _startInitialize and _startLogout try again.
	/// </summary>
	private void _awake()
	{
		this.m_currentTaskId = AcHspManagerImpl.ETaskId.NONE;
		this.m_taskList = new Dictionary<AcHspManagerImpl.ETaskId, Action[]>();
		this.m_taskList.Add(AcHspManagerImpl.ETaskId.NONE, new Action[]
		{
			new Action(this.UpdateEmpty)
		});
		// Sends the login, polls for its result, then marks LOGINED and switches to RUNNING.
		this.m_taskList.Add(AcHspManagerImpl.ETaskId.INITIALIZE, new Action[]
		{
			new Action(this.RequestLogin),
			new Action(this.WaitLoginResponse),
			new Action(this.TaskEndInitialize)
		});
		// Waits for the web socket network before logging in again.
		this.m_taskList.Add(AcHspManagerImpl.ETaskId.RESUME, new Action[]
		{
			new Action(this.WaitNetworkReady),
			new Action(this.RequestResume),
			new Action(this.WaitLoginResponse),
			new Action(this.TaskEndResume)
		});
		this.m_taskList.Add(AcHspManagerImpl.ETaskId.RUNNING, new Action[]
		{
			new Action(this.UpdateEmpty)
		});
		// The dialog step advances to UpdateEmpty, which idles until the dialog callback picks the
		// next task.
		this.m_taskList.Add(AcHspManagerImpl.ETaskId.ERROR_RELOGIN, new Action[]
		{
			new Action(this.TaskRequestErrorDialog),
			new Action(this.UpdateEmpty)
		});
		// Sends the logout, polls for its result, then resets to NONE.
		this.m_taskList.Add(AcHspManagerImpl.ETaskId.LOGOUT, new Action[]
		{
			new Action(this.RequestLogout),
			new Action(this.WaitLogoutResponse),
			new Action(this.TaskEndLogout)
		});
		this.m_loginResult = new AcHspManagerImpl.LoginResult();
		this.m_logoutResult = new AcHspManagerImpl.LogoutResult();
		this.m_isInitialized = false;
		this.m_hspState = AcHspManagerImpl.EHspState.NONE;
		HSPUnityPluginController.Instance.launchingZone = HSPLaunchingZoneType.HSP_TARGET_ZONE;
		HSPUnityPlugin.LaunchingZone = HSPLaunchingZoneType.HSP_TARGET_ZONE;
		if (!AcHspManagerImpl.IsHspInstanced() && !HSPCore.CreateInstance())
		{
			LcLogger.Debug("HspSetting:" + HSPUnityPlugin.GameNo + ", " + HSPUnityPlugin.GameId + ", " + HSPUnityPlugin.GameVersion);
			LcLogger.Error("HSPCore.CreateInstance() is failed.", 1);
		}
	}

	private void _start()
	{
	}

	private void _startInitialize(HSPCore.HSPOAuthProviderType aLoginType)
	{
		// Ignored while INITIALIZE, RESUME, LOGOUT or ERROR_RELOGIN is in progress, so a second
		// start cannot restart a running login.
		if (this.m_currentTaskId != AcHspManagerImpl.ETaskId.RUNNING && this.m_currentTaskId != AcHspManagerImpl.ETaskId.NONE)
		{
			return;
		}
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			LcLogger.Debug("##### AcHspManagerImpl._startInitialize() CreateInstance");
			if (!HSPCore.CreateInstance())
			{
				LcLogger.Debug("HspSetting:" + HSPUnityPlugin.GameNo + ", " + HSPUnityPlugin.GameId + ", " + HSPUnityPlugin.GameVersion);
				LcLogger.Error("HSPCore.CreateInstance() is failed.", 1);
				return;
			}
		}
		// RequestTask only selects the task; RequestLogin reads m_loginType on the next Update, so
		// setting it after this line is still in time.
		this.RequestTask(AcHspManagerImpl.ETaskId.INITIALIZE);
		this.m_isInitialized = true;
		this.m_loginType = aLoginType;
		this.m_hspState = AcHspManagerImpl.EHspState.NONE;
	}

	private void _startLogout()
	{
		// Only a RUNNING session can log out; every other task, NONE included, ignores the
		// request.
		if (this.m_currentTaskId != AcHspManagerImpl.ETaskId.RUNNING)
		{
			return;
		}
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			LcLogger.Debug("##### AcHspManagerImpl._startLogout() CreateInstance");
			if (!HSPCore.CreateInstance())
			{
				LcLogger.Debug("HspSetting:" + HSPUnityPlugin.GameNo + ", " + HSPUnityPlugin.GameId + ", " + HSPUnityPlugin.GameVersion);
				LcLogger.Error("HSPCore.CreateInstance() is failed.", 1);
				return;
			}
		}
		this.RequestTask(AcHspManagerImpl.ETaskId.LOGOUT);
	}

	private void _onDestroy()
	{
	}

	private void _onBackground()
	{
		LcLogger.Debug("##### AcHspManagerImpl._onBackground() start");
		if (AcHspManagerImpl.Instance == null)
		{
			return;
		}
		// Only a LOGINED session becomes SUSPEND, so pausing during mapping or an error leaves the
		// state as it is.
		if (AcHspManagerImpl.IsLogined())
		{
			LcLogger.Debug("##### AcHspManagerImpl._onBackground() m_hspState = EHspState.SUSPEND");
			AcHspManagerImpl.Instance.m_hspState = AcHspManagerImpl.EHspState.SUSPEND;
		}
		LcLogger.Debug("##### AcHspManagerImpl._onBackground() end");
	}

	private void _onForeground()
	{
		LcLogger.Debug("##### AcHspManagerImpl._onForeground() start");
		if (AcHspManagerImpl.Instance == null)
		{
			return;
		}
		// A RESUME already in progress is not restarted.
		if (AcHspManagerImpl.Instance.m_currentTaskId == AcHspManagerImpl.ETaskId.RESUME)
		{
			return;
		}
		if (AcHspManagerImpl.Instance.m_hspState == AcHspManagerImpl.EHspState.SUSPEND)
		{
			LcLogger.Debug("##### AcHspManagerImpl._onForeground() RequestTask(ETaskId.RESUME)");
			this.RequestTask(AcHspManagerImpl.ETaskId.RESUME);
		}
		LcLogger.Debug("##### AcHspManagerImpl._onForeground() end");
	}

	private void _update()
	{
		// A step index past the end is clamped to the last step, which then repeats. For example,
		// a terms result incrementing the step of the one-step RUNNING task from 0 to 1 is pulled
		// back to 0.
		if (this.m_taskList[this.m_currentTaskId].Length <= this.m_currentTaskStep)
		{
			this.m_currentTaskStep = this.m_taskList[this.m_currentTaskId].Length - 1;
		}
		this.m_taskList[this.m_currentTaskId][this.m_currentTaskStep]();
	}

	/// <summary>
	/// Sets IsExitLogin last, after Result and IsPlayable are stored, since the flag is what
	/// WaitLoginResponse checks.
	/// </summary>
	private void _exitLogin(HSPResult result, bool isPlayable)
	{
		this.m_loginResult.Result = result;
		this.m_loginResult.IsPlayable = isPlayable;
		this.m_loginResult.IsExitLogin = true;
	}

	private void _exitLogout(HSPResult result)
	{
		this.m_logoutResult.Result = result;
		this.m_logoutResult.IsExitLogout = true;
	}

	private void _openFirstTermsHsp()
	{
		HSPUtil.AlertViewWithToastTerms(new AcHspTermsCb());
	}

	/// <summary>
	/// Agree and already-agreed both advance the current task step; cancel and any other result
	/// leave it, so the current step keeps running.
	/// </summary>
	private void _resultFirstTermsHsp(HSPUtil.HSPJogaResult resultStatus)
	{
		if (resultStatus.Equals(HSPUtil.HSPJogaResult.HSP_JOGA_AGREE))
		{
			LcLogger.Debug("##### AcHspManagerImpl._resultFirstTermsHsp() HSP_JOGA_AGREE");
			this.m_currentTaskStep++;
			return;
		}
		if (resultStatus.Equals(HSPUtil.HSPJogaResult.HSP_JOGA_ALREADY_AGREED))
		{
			LcLogger.Debug("##### AcHspManagerImpl._resultFirstTermsHsp() HSP_JOGA_ALREADY_AGREED");
			this.m_currentTaskStep++;
			return;
		}
		if (resultStatus.Equals(HSPUtil.HSPJogaResult.HSP_JOGA_CANCELED))
		{
			LcLogger.Debug("##### AcHspManagerImpl._resultFirstTermsHsp() HSP_JOGA_CANCELED");
			return;
		}
		LcLogger.Debug("##### AcHspManagerImpl._resultFirstTermsHsp() HSP_JOGA_ERROR");
	}

	/// <summary>
	/// A false result reopens the terms alert with a new callback, so the user is asked again until
	/// they agree.
	/// </summary>
	private void _resultFirstTermsHsp(bool resultStatus)
	{
		if (resultStatus)
		{
			LcLogger.Debug("##### AcHspManagerImpl._resultFirstTermsHsp() HSP_JOGA_AGREE");
			this.m_currentTaskStep++;
			return;
		}
		LcLogger.Debug("##### AcHspManagerImpl._resultFirstTermsHsp() HSP_JOGA_CANCELED");
		HSPUtil.AlertViewWithToastTerms(new AcHspTermsCb());
	}

	/// <summary>
	/// CHANGE_MAPPING makes IsLogined false until the result arrives, which holds off background
	/// suspend and new mapping requests. The callback object carries the type and caller callback
	/// back with the result.
	/// </summary>
	private void _requestMappingToAccountHsp(HSPCore.HSPMappingType aType, bool aIsOverride, Action<EHspMappingResult> aCallback)
	{
		LcLogger.Debug("##### AcHspManagerImpl._requestMappingToAccountHsp() start[ " + aType.ToString() + " ]");
		LcLogger.Debug("##### AcHspManagerImpl._requestMappingToAccountHsp() override[ " + aIsOverride.ToString() + " ]");
		this.m_hspState = AcHspManagerImpl.EHspState.CHANGE_MAPPING;
		HSPCore.GetInstance().RequestMappingToAccount(aType, aIsOverride, new AcHspMappingToAccountCb
		{
			callback = aCallback,
			type = aType
		});
	}

	/// <summary>
	/// Uses an SDK logout whose result comes back through AcHspIDPLogoutCb and
	/// OnResultWithdrawAccount.
	/// </summary>
	private void _requestWithdrawAccount(Action<EHspMappingResult> aCallback)
	{
		LcLogger.Debug("##### AcHspManagerImpl._requestWithdrawAccount() start");
		this.m_hspState = AcHspManagerImpl.EHspState.CHANGE_MAPPING;
		HSPCore.GetInstance().Logout(new AcHspIDPLogoutCb
		{
			callback = aCallback
		});
	}

	/// <summary>
	/// Success on a Google mapping switches m_loginType to HSP_OAUTH_PROVIDER_GOOGLE and re-runs
	/// INITIALIZE to log in with the mapped account. Failure marks SUSPEND and starts RESUME to
	/// restore the session, then sorts the code: 4105 or 16389 give CANCELED and set the canceled
	/// flag, 1310829 gives ALREADY_MAPPED, and any other code gives ERROR.
	/// </summary>
	private void _resultMappingToAccountHsp(HSPResult result, long preMemberNo, HSPCore.HSPMappingType aType, Action<EHspMappingResult> aCallback)
	{
		if (result.IsSuccess())
		{
			LcLogger.Debug("##### AcHspManagerImpl._resultMappingToAccountHsp() SUCCESS");
			if (aType == HSPCore.HSPMappingType.HSP_MAPPING_GOOGLE)
			{
				this.m_loginType = HSPCore.HSPOAuthProviderType.HSP_OAUTH_PROVIDER_GOOGLE;
			}
			this.RequestTask(AcHspManagerImpl.ETaskId.INITIALIZE);
			if (aCallback != null)
			{
				aCallback(EHspMappingResult.SUCCESS);
			}
		}
		else
		{
			this.m_hspState = AcHspManagerImpl.EHspState.SUSPEND;
			this.RequestTask(AcHspManagerImpl.ETaskId.RESUME);
			int code = result.GetCode();
			if (code != 4105 && code != 16389)
			{
				if (code != 1310829)
				{
					LcLogger.Debug("##### AcHspManagerImpl._resultMappingToAccountHsp() error code:" + result.GetCode());
					LcLogger.Debug("##### AcHspManagerImpl._resultMappingToAccountHsp() error detail:" + this.m_loginResult.Result.GetMessage());
					LcLogger.Debug("##### AcHspManagerImpl._resultMappingToAccountHsp() error state:" + HSPCore.GetInstance().GetState().ToString());
					if (aCallback != null)
					{
						aCallback(EHspMappingResult.ERROR);
					}
				}
				else
				{
					LcLogger.Debug("##### AcHspManagerImpl._resultMappingToAccountHsp() Already Mapped");
					if (aCallback != null)
					{
						aCallback(EHspMappingResult.ALREADY_MAPPED);
					}
				}
			}
			else
			{
				LcLogger.Debug("##### AcHspManagerImpl._resultMappingToAccountHsp() Canceled");
				this.m_isMappingAccountCanceled = true;
				if (aCallback != null)
				{
					aCallback(EHspMappingResult.CANCELED);
				}
			}
		}
	}

	/// <summary>
	/// Success clears the provider and re-runs INITIALIZE, which logs in with no provider; failure
	/// restores the session through RESUME, as a failed mapping does.
	/// </summary>
	private void _resultWithdrawAccount(HSPResult result, Action<EHspMappingResult> aCallback)
	{
		if (result.IsSuccess())
		{
			LcLogger.Debug("##### AcHspManagerImpl._resultWithdrawAccount() SUCCESS");
			this.m_loginType = HSPCore.HSPOAuthProviderType.HSP_OAUTH_PROVIDER_NONE;
			this.RequestTask(AcHspManagerImpl.ETaskId.INITIALIZE);
			if (aCallback != null)
			{
				aCallback(EHspMappingResult.SUCCESS);
			}
		}
		else
		{
			LcLogger.Debug("##### AcHspManagerImpl._resultWithdrawAccount() error code:" + result.GetCode());
			LcLogger.Debug("##### AcHspManagerImpl._resultWithdrawAccount() error detail:" + this.m_loginResult.Result.GetMessage());
			LcLogger.Debug("##### AcHspManagerImpl._resultWithdrawAccount() error state:" + HSPCore.GetInstance().GetState().ToString());
			this.m_hspState = AcHspManagerImpl.EHspState.SUSPEND;
			this.RequestTask(AcHspManagerImpl.ETaskId.RESUME);
			if (aCallback != null)
			{
				aCallback(EHspMappingResult.ERROR);
			}
		}
	}

	private string _getHspUrl(string aKey)
	{
		string text;
		if (AcHspManager.IsReleaseHsp())
		{
			text = aKey + "_RELEASE";
		}
		else
		{
			text = aKey + "_ALPHA";
		}
		return AcGameUtility.ConvertText(text);
	}

	/// <summary>
	/// Switches task and restarts it at step 0; the new step runs on the next Update, not now.
	/// Unknown ids are ignored.
	/// </summary>
	private void RequestTask(AcHspManagerImpl.ETaskId aTaskId)
	{
		if (!this.m_taskList.ContainsKey(aTaskId))
		{
			return;
		}
		this.m_currentTaskId = aTaskId;
		this.m_currentTaskStep = 0;
	}

	private void UpdateEmpty()
	{
	}

	/// <summary>
	/// Advances to WaitLoginResponse without waiting for the SDK, after clearing IsExitLogin so an
	/// earlier result is not taken as this one. Without an SDK instance it goes to ERROR_RELOGIN.
	/// </summary>
	private void RequestLogin()
	{
		LcLogger.Debug("##### AcHspManagerImpl.RequestLogin() start");
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			LcLogger.Debug("##### AcHspManagerImpl.RequestLogin() Error");
			this.RequestTask(AcHspManagerImpl.ETaskId.ERROR_RELOGIN);
			return;
		}
		this.m_loginResult.IsExitLogin = false;
		LcLogger.Debug("##### AcHspManagerImpl.RequestLogin() " + this.m_loginType.ToString());
		HSPCore.GetInstance().Login(this.m_loginType, new AcHspLoginCb(), null);
		this.m_currentTaskStep++;
	}

	private void RequestLogout()
	{
		LcLogger.Debug("##### AcHspManagerImpl.RequestLogout() start");
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			LcLogger.Debug("##### AcHspManagerImpl.RequestLogout() Error");
			this.RequestTask(AcHspManagerImpl.ETaskId.NONE);
			return;
		}
		// Clears the login and logout flags before the call so an earlier result is not read as this one.
		this.m_loginResult.IsExitLogin = false;
		this.m_logoutResult.IsExitLogout = false;
		HSPCore.GetInstance().Logout(new AcHspLogoutCb());
		this.m_currentTaskStep++;
	}

	/// <summary>
	/// Stays on this step, polled each Update, until AcNetworkWebSocketManager.IsReady is true.
	/// </summary>
	private void WaitNetworkReady()
	{
		if (!AcNetworkWebSocketManager.IsReady())
		{
			return;
		}
		this.m_currentTaskStep++;
	}

	/// <summary>
	/// Unlike RequestLogin it calls Login(false, ...) with no provider type; m_loginType is only
	/// logged here.
	/// </summary>
	private void RequestResume()
	{
		LcLogger.Debug("##### AcHspManagerImpl.RequestResume() start");
		if (!AcHspManagerImpl.IsHspInstanced())
		{
			LcLogger.Debug("##### AcHspManagerImpl.RequestResume() Error");
			this.RequestTask(AcHspManagerImpl.ETaskId.ERROR_RELOGIN);
			return;
		}
		this.m_loginResult.IsExitLogin = false;
		LcLogger.Debug("##### AcHspManagerImpl.RequestResume() Login:" + this.m_loginType.ToString());
		HSPCore.GetInstance().Login(false, new AcHspLoginCb(), null);
		this.m_currentTaskStep++;
	}

	/// <summary>
	/// On success it keeps the member number as text and the GetTicket value, logging only whether
	/// the latter is empty. On failure it goes to ERROR_RELOGIN and leaves the result in
	/// m_loginResult, where TaskRequestErrorDialog reads its code.
	/// </summary>
	private void WaitLoginResponse()
	{
		if (!this.m_loginResult.IsExitLogin)
		{
			return;
		}
		if (this.m_loginResult.Result.IsSuccess())
		{
			this.m_memberNo = HSPCore.GetInstance().GetMemberNo().ToString();
			this.m_newTicket = HSPCore.GetInstance().GetTicket();
			LcLogger.Debug("##### AcHspManagerImpl.WaitLoginResponse() Success MemberNo:" + this.m_memberNo);
			LcLogger.Debug("##### AcHspManagerImpl.WaitLoginResponse() Success NewTicket:" + (string.IsNullOrEmpty(this.m_newTicket) ? "(empty)" : "(received)"));
			this.m_currentTaskStep++;
		}
		else
		{
			LcLogger.Debug("##### AcHspManagerImpl.WaitLoginResponse() error code:" + this.m_loginResult.Result.GetCode());
			LcLogger.Debug("##### AcHspManagerImpl.WaitLoginResponse() error detail:" + this.m_loginResult.Result.GetDetail());
			LcLogger.Debug("##### AcHspManagerImpl.WaitLoginResponse() error state:" + HSPCore.GetInstance().GetState().ToString());
			this.RequestTask(AcHspManagerImpl.ETaskId.ERROR_RELOGIN);
		}
	}

	/// <summary>
	/// Success clears the member number and stored GetTicket value and moves on to TaskEndLogout;
	/// failure returns to RUNNING without changing m_hspState.
	/// </summary>
	private void WaitLogoutResponse()
	{
		LcLogger.Debug("##### AcHspManagerImpl.WaitLogoutResponse() start");
		if (!this.m_logoutResult.IsExitLogout)
		{
			return;
		}
		if (this.m_logoutResult.Result.IsSuccess())
		{
			this.m_memberNo = string.Empty;
			this.m_newTicket = string.Empty;
			LcLogger.Debug("##### AcHspManagerImpl.WaitLogoutResponse() Success");
			this.m_currentTaskStep++;
		}
		else
		{
			LcLogger.Debug("##### AcHspManagerImpl.WaitLogoutResponse() error code:" + this.m_logoutResult.Result.GetCode());
			LcLogger.Debug("##### AcHspManagerImpl.WaitLogoutResponse() error detail:" + this.m_logoutResult.Result.GetDetail());
			LcLogger.Debug("##### AcHspManagerImpl.WaitLogoutResponse() error state:" + HSPCore.GetInstance().GetState().ToString());
			this.RequestTask(AcHspManagerImpl.ETaskId.RUNNING);
		}
	}

	private void RequestTermAgree()
	{
		LcLogger.Debug("##### AcHspManagerImpl.RequestTermAgree() start");
		this._openFirstTermsHsp();
		this.m_currentTaskStep++;
	}

	private void WaitTermAgreeResponse()
	{
	}

	/// <summary>
	/// Together with TaskEndResume, the only place that sets LOGINED; RUNNING then idles.
	/// </summary>
	private void TaskEndInitialize()
	{
		LcLogger.Debug("##### AcHspManagerImpl.TaskEndInitialize() start");
		this.m_hspState = AcHspManagerImpl.EHspState.LOGINED;
		this.RequestTask(AcHspManagerImpl.ETaskId.RUNNING);
	}

	private void TaskEndResume()
	{
		LcLogger.Debug("##### AcHspManagerImpl.TaskEndResume() start");
		this.m_hspState = AcHspManagerImpl.EHspState.LOGINED;
		this.RequestTask(AcHspManagerImpl.ETaskId.RUNNING);
	}

	/// <summary>
	/// Resets both the state and the task to NONE, so StartInitializeGuest or StartInitializeGoogle
	/// can begin again.
	/// </summary>
	private void TaskEndLogout()
	{
		LcLogger.Debug("##### AcHspManagerImpl.TaskEndLogout() start");
		this.m_hspState = AcHspManagerImpl.EHspState.NONE;
		this.RequestTask(AcHspManagerImpl.ETaskId.NONE);
	}

	/// <summary>
	/// Chooses dialog texts from the failed login code. 8194 selects update texts, and 8196 to 8198
	/// select maintenance texts plus an info page; both send the player back to the Login scene
	/// unless already there. 16389 shows no dialog, drops to NONE and records the code for
	/// IsIdpLoginCanceled, and any other code shows a connection error with a retry button.
	/// </summary>
	private void TaskRequestErrorDialog()
	{
		LcLogger.Debug("##### AcHspManagerImpl.TaskRequestErrorDialog() start");
		this.m_hspState = AcHspManagerImpl.EHspState.LOGIN_ERROR_TRY_RELOGIN;
		bool isReturnLogin = false;
		string webPageUrl = string.Empty;
		bool isDispWebPage = false;
		string aTextId;
		string aTextId2;
		string aTextId3;
		switch (this.m_loginResult.Result.GetCode())
		{
		case 8194:
			LcLogger.Debug("##### AcHspManagerImpl.TaskRequestErrorDialog() update");
			aTextId = "TX_ERROR_UPDATE_TITLE";
			aTextId2 = "TX_ERROR_UPDATE_TEXT";
			aTextId3 = "TX_ERROR_UI_OK";
			if (Application.loadedLevelName == "Login")
			{
				isReturnLogin = false;
			}
			else
			{
				isReturnLogin = true;
			}
			break;
		case 8196:
		case 8197:
		case 8198:
			LcLogger.Debug("##### AcHspManagerImpl.TaskRequestErrorDialog() maintenance");
			aTextId = "TX_ERROR_MAINTENANCE_TITLE";
			aTextId2 = "TX_ERROR_MAINTENANCE_TEXT";
			aTextId3 = "TX_ERROR_UI_OK";
			if (Application.loadedLevelName == "Login")
			{
				isReturnLogin = false;
			}
			else
			{
				isReturnLogin = true;
			}
			isDispWebPage = true;
			webPageUrl = "TX_URL_MAINTENANCE_INFO";
			break;
		default:
			if (this.m_loginResult.Result.GetCode() == 16389)
			{
				this.RequestTask(AcHspManagerImpl.ETaskId.NONE);
				this.m_lastHspResultCode = 16389;
				return;
			}
			LcLogger.Debug("##### AcHspManagerImpl.TaskRequestErrorDialog() other error");
			aTextId = "TX_ERROR_CONNECTION_TITLE";
			aTextId2 = "TX_ERROR_CONNECTION_TEXT";
			aTextId3 = "TX_ERROR_UI_RETRY";
			isReturnLogin = false;
			break;
		}
		// The callback ignores which button was pressed. Returning to login drops to NONE before
		// the scene change; otherwise INITIALIZE retries with the same m_loginType. The
		// maintenance page opens after either choice.
		AcErrorDialogStack.Request(AcMasterDataText.GetText(aTextId), AcMasterDataText.GetText(aTextId2), delegate(bool aIsYes)
		{
			if (isReturnLogin)
			{
				this.RequestTask(AcHspManagerImpl.ETaskId.NONE);
				Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Login");
			}
			else
			{
				this.RequestTask(AcHspManagerImpl.ETaskId.INITIALIZE);
			}
			if (isDispWebPage)
			{
				string url = AcMasterDataText.GetText(webPageUrl);
				Application.OpenURL(url);
			}
		}, AcMasterDataText.GetText(aTextId3), string.Empty);
		// Moves to UpdateEmpty, which idles until the callback picks the next task.
		this.m_currentTaskStep++;
	}
}
