/*
 * Runs the login scene as a chain of Unity coroutines, each started by name from the one before
 * it. The chain goes from optional HSP login to server login, then user info, the login reward
 * check, simple data, job list, ability, daily missions, Facebook and sequence init. It ends by
 * switching to the next start scene, character creation or a dungeon resume. Network responses
 * come back through callbacks registered in Start; they store the response and header and write
 * m_state (or just the header), which the waiting coroutine polls each frame. m_progressStep is
 * set by the coroutines and read by Update to draw the progress bar, and m_retryCount is shared by
 * every step's timeout retries.
 */
using Protocol;
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Unity runs Start as a coroutine because it returns IEnumerator. Every later step is launched
/// with StartCoroutine by string name, so renaming a step method breaks the chain at runtime rather
/// than at compile time.
/// </summary>
public class AcLoginManager : MonoBehaviour
{
	/// <summary>
	/// Phase of the login flow. A coroutine sets a *_WAIT value before sending its request, and the
	/// matching network callback replaces it with *_SUCCESS or *_FAILED, which ends the coroutine's
	/// poll loop. TO_TITLE and SEQUENCE_FAILED are written by callbackSequenceInitialize.
	/// </summary>
	private enum STATE
	{
		INIT,
		HSPLOGIN,
		HSPLOGIN_WAIT,
		HSPLOGIN_TIMEOUT,
		HSPLOGIN_SUCCESS,
		HSPLOGIN_FAILED,
		LOGIN,
		LOGIN_WAIT,
		LOGIN_TIMEOUT,
		LOGIN_SUCCESS,
		LOGIN_FAILED,
		HSPRESUME,
		HSPRESUME_WAIT,
		HSPRESUME_TIMEOUT,
		HSPRESUME_SUCCESS,
		HSPRESUME_FAILED,
		USERINFO,
		USERINFO_WAIT,
		USERINFO_TIMEOUT,
		USERINFO_SUCCESS,
		USERINFO_FAILED,
		SIMPLEINFO,
		SIMPLEINFO_WAIT,
		SIMPLEINFO_TIMEOUT,
		SIMPLEINFO_SUCCESS,
		SIMPLEINFO_FAILED,
		JOBLIST,
		JOBLIST_WAIT,
		JOBLIST_TIMEOUT,
		JOBLIST_SUCCESS,
		JOBLIST_FAILED,
		ABILITY,
		ABILITY_WAIT,
		ABILITY_TIMEOUT,
		ABILITY_SUCCESS,
		ABILITY_FAILED,
		DAILYMISSION,
		SEQUENCE_FAILED,
		TO_CHARAMAKE,
		TO_TITLE,
		MAX
	}

	/// <summary>
	/// Declaration order matters. Update subtracts INITIAL_PROC_START from the current step, so
	/// INITIAL_PROC_START through SEQUENCE must stay contiguous and number exactly nine values to
	/// match the constant 9 in its divisor.
	/// </summary>
	private enum PROGRESS_STEP
	{
		INIT,
		ASSET_LOAD_START,
		INITIAL_PROC_START,
		HSPRESUME,
		USERINFO,
		SIMPLEINFO,
		JOBLIST,
		ABILITY,
		DAILYMISSION,
		FACEBOOK,
		SEQUENCE,
		FINISH,
		END_PROG
	}

	/// <summary>
	/// Answer state for the dungeon resume dialogs: dialog callbacks write it and
	/// StateDungeonResumeConfirm polls it. DATA_TOO_OLD_DELETE_CONFIRM is also used while the
	/// invalid-user notice is open.
	/// </summary>
	private enum EDungeonResumeConfirmState
	{
		NONE,
		RESUME_CONRIM,
		DATA_DELETE_CONFIRM,
		DATA_DELETE,
		DATA_TOO_OLD_DELETE_CONFIRM
	}

	[SerializeField]
	private UILabel m_labelAccount;

	[SerializeField]
	private UILabel m_labelNotes;

	[SerializeField]
	private UIButton m_btnLogin;

	[SerializeField]
	private float m_noticeDispTime = 3f;

	[SerializeField]
	private GameObject m_uiRoot;

	[SerializeField]
	private GameObject m_uiSkip;

	[SerializeField]
	private AcTownInformationMenu m_information;

	[SerializeField]
	private AcLoginFirstTermWindow m_firstTermWindow;

	[SerializeField]
	private AcInitialLoadProgress m_progressBar;

	/// <summary>
	/// Timeout retry counter shared by every request step. Each step allows five retries before the
	/// counter is reset to zero.
	/// </summary>
	private int m_retryCount;

	/// <summary>
	/// Written both by the step coroutines and by the network callbacks. A coroutine sets a *_WAIT
	/// value, and a callback ends that wait by overwriting it.
	/// </summary>
	private AcLoginManager.STATE m_state = AcLoginManager.STATE.INIT;

	/// <summary>
	/// Set by the coroutines and read every frame by Update to drive the progress bar; Update
	/// itself advances FINISH to END_PROG.
	/// </summary>
	private AcLoginManager.PROGRESS_STEP m_progressStep = AcLoginManager.PROGRESS_STEP.INIT;

	/// <summary>
	/// Empty means no account yet, and StateLogin blocks until this becomes non-empty. The value
	/// can come from saved data, the user data holder, the HSP member number or callbackClickLogin.
	/// </summary>
	private string m_AccountId = string.Empty;

	private S2C_Login m_loginResponse;

	private AcReceiveHeader m_loginResHeader;

	private S2C_GetUserInfo m_userInfoResponse;

	private AcReceiveHeader m_userInfoResHeader;

	private S2C_GetUserSimpleData m_userSimpleData;

	private AcReceiveHeader m_userSimpleDataHeader;

	private S2C_GetUserJobList m_userJobList;

	private AcReceiveHeader m_userJobListHeader;

	private S2C_GetUserAbility m_userAbility;

	private AcReceiveHeader m_userAbilityHeader;

	/// <summary>
	/// Cleared before the login reward request; its becoming non-null is the completion signal,
	/// since this response callback does not touch m_state.
	/// </summary>
	private AcReceiveHeader m_checkUserLoginRewardHeader;

	private S2C_CheckUserLoginReward m_checkUserLoginRewardData;

	/// <summary>
	/// Same completion signal as the reward header, used by StateGetDailyMission.
	/// </summary>
	private AcReceiveHeader m_getDailyMissionListHeader;

	private S2C_GetDailyMissionList m_getDailyMissionListData;

	/// <summary>
	/// Label text captured in Start before any account is shown, so callbackClickLogin can tell
	/// whether the player replaced it.
	/// </summary>
	private string m_firstLabelText;

	private float m_noticeDispTimer;

	/// <summary>
	/// Set only by OnClickStart once progress reaches END_PROG; it releases the final tap-to-start
	/// waits.
	/// </summary>
	private bool m_isTapToSkip;

	private AcLoginManager.EDungeonResumeConfirmState m_dgResumeConfirmState;

	/// <summary>
	/// Resets shared singletons, waits for language master data and the text reload, and registers
	/// all network callbacks. With HSP it hides the input UI and starts StateHspLogin. Otherwise it
	/// resolves a stored account and starts StateLogin, leaving the input UI visible only when no
	/// account was found.
	/// </summary>
	private IEnumerator Start()
	{
		this.m_state = AcLoginManager.STATE.INIT;
		LcAssetBundleLoader.Instance.Init();
		SingletonDontDestroyGameObject<AcMasterDataIsReadyCommon>.Instance.RestartReloadAsync();
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.Init();
		if (SingletonDontDestroyGameObject<DataHolderNew>.IsValid && SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse != null)
		{
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.Init();
		}
		// Polled once per frame until Load reports true; the text reload below runs only after
		// this.
		while (!AcMasterDataLanguage.Load())
		{
			yield return null;
		}
		AcLoginDataProxy.LoadLocalOption();
		// Local flag captured by the reload callback; the loop below yields until the callback
		// flips it.
		bool isLoading = true;
		Singleton<AcMasterTextManager>.Instance.ReloadText(delegate
		{
			isLoading = false;
		}, true);
		while (isLoading)
		{
			yield return null;
		}
		AcIndicatorBase<AcActivityIndicator>.Begin();
		this.m_labelNotes.text = AcMasterDataText.GetText("TX_ASSET_LOADING_ATTENTION");
		// Callbacks are registered before any step coroutine starts, because each step's poll loop
		// only ends when its callback writes state or a header.
		AcNetworkManager.RegistNetworkCallbackLogin(new AcNetworkManager.DgNetworkCallbackLogin(this.callbackLoginResponse));
		AcNetworkManager.RegistNetworkCallbackGetUserInfo(new AcNetworkManager.DgNetworkCallbackGetUserInfo(this.callbackGetUserInfoResponse));
		AcNetworkManager.RegistNetworkCallbackGetUserSimpleData(new AcNetworkManager.DgNetworkCallbackGetUserSimpleData(this.callbackGetUserSimpleDataResponse));
		AcNetworkManager.RegistNetworkCallbackGetUserJobList(new AcNetworkManager.DgNetworkCallbackGetUserJobList(this.callbackGetUserJobListResponse));
		AcNetworkManager.RegistNetworkCallbackGetUserAbility(new AcNetworkManager.DgNetworkCallbackGetUserAbility(this.callbackGetUserAbilityResponse));
		AcNetworkManager.RegistNetworkCallbackCheckUserLoginReward(new AcNetworkManager.DgNetworkCallbackCheckUserLoginReward(this.callbackCheckUserLoginRewardResponse));
		AcNetworkManager.RegistNetworkCallbackGetDailyMissionList(new AcNetworkManager.DgNetworkCallbackGetDailyMissionList(this.callbackGetDailyMissionListResponse));
		if (this.m_uiSkip != null)
		{
			this.m_uiSkip.SetActive(false);
		}
		Singleton<SceneManager>.Instance.PlayOpenTransition();
		this.m_retryCount = 0;
		if (AcHspManager.IsUseHsp())
		{
			if (this.m_uiRoot != null)
			{
				this.m_uiRoot.SetActive(false);
			}
			this.StartCoroutine("StateHspLogin");
		}
		else
		{
			// Account lookup order: the saved local account first, then the account id in the
			// shared user data. If both are empty, the login UI is shown and StateLogin waits for
			// callbackClickLogin.
			this.m_AccountId = AcLoginDataProxy.GetAccount();
			this.m_firstLabelText = this.m_labelAccount.text;
			if (this.m_AccountId == string.Empty)
			{
				this.m_AccountId = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AccId;
			}
			if (this.m_AccountId != string.Empty)
			{
				this.m_labelAccount.text = this.m_AccountId;
				// A known account needs no input, so the login button is disabled and the UI
				// hidden.
				this.m_btnLogin.enabled = false;
				if (this.m_uiRoot != null)
				{
					this.m_uiRoot.SetActive(false);
				}
			}
			else if (this.m_uiRoot != null)
			{
				this.m_uiRoot.SetActive(true);
			}
			this.StartCoroutine("StateLogin");
		}
		yield break;
	}

	/// <summary>
	/// Unregisters each callback that Start registered. A new delegate built over the same instance
	/// and method compares equal to the registered one under .NET delegate equality, so these fresh
	/// instances identify the same handlers.
	/// </summary>
	private void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackLogin(new AcNetworkManager.DgNetworkCallbackLogin(this.callbackLoginResponse));
		AcNetworkManager.UnregistNetworkCallbackGetUserInfo(new AcNetworkManager.DgNetworkCallbackGetUserInfo(this.callbackGetUserInfoResponse));
		AcNetworkManager.UnregistNetworkCallbackGetUserSimpleData(new AcNetworkManager.DgNetworkCallbackGetUserSimpleData(this.callbackGetUserSimpleDataResponse));
		AcNetworkManager.UnregistNetworkCallbackGetUserJobList(new AcNetworkManager.DgNetworkCallbackGetUserJobList(this.callbackGetUserJobListResponse));
		AcNetworkManager.UnregistNetworkCallbackGetUserAbility(new AcNetworkManager.DgNetworkCallbackGetUserAbility(this.callbackGetUserAbilityResponse));
		AcNetworkManager.UnregistNetworkCallbackCheckUserLoginReward(new AcNetworkManager.DgNetworkCallbackCheckUserLoginReward(this.callbackCheckUserLoginRewardResponse));
		AcNetworkManager.UnregistNetworkCallbackGetDailyMissionList(new AcNetworkManager.DgNetworkCallbackGetDailyMissionList(this.callbackGetDailyMissionListResponse));
	}

	/// <summary>
	/// Accepts the typed account only when the label is non-empty, differs from the text captured
	/// in Start, and no account is set yet; a label still showing its initial text is ignored.
	/// Setting m_AccountId releases StateLogin's wait loop, and the account is persisted through
	/// AcSaveData.
	/// </summary>
	public void callbackClickLogin()
	{
		if (this.m_labelAccount.text != string.Empty && this.m_labelAccount.text != this.m_firstLabelText && this.m_AccountId == string.Empty)
		{
			this.m_AccountId = this.m_labelAccount.text;
			AcSaveData.SaveUserAccount(this.m_AccountId);
			this.m_btnLogin.enabled = false;
		}
	}

	/// <summary>
	/// Platform login step. When not logged in and not suspended, it starts a guest or Google login
	/// and waits for success or cancellation, restarting itself after a cancellation notice. It
	/// then authenticates achievements for GOOGLE and GAMECENTER types, records the member number
	/// as the account, shows the first-terms window if not yet agreed, and hands off to StateLogin.
	/// </summary>
	private IEnumerator StateHspLogin()
	{
		this.m_state = AcLoginManager.STATE.HSPLOGIN;
		if (!AcHspManager.IsLogined() && !AcHspManager.IsSuspend())
		{
			// Login types other than GUEST and GOOGLE start no login call here; the wait below
			// still runs until IsLogined or IsIdpLoginCanceled reports true.
			switch (AcLoginDataProxy.GetLoginType())
			{
			case ELOGIN_TYPE.GUEST:
				AcHspManager.LoginGuest();
				break;
			case ELOGIN_TYPE.GOOGLE:
				AcHspManager.LoginGoogle();
				break;
			}
			this.m_state = AcLoginManager.STATE.HSPLOGIN_WAIT;
			while (!AcHspManager.IsLogined() && !AcHspManager.IsIdpLoginCanceled())
			{
				yield return null;
			}
			// On cancellation the failed window is shown and awaited, and the error code is
			// cleared before a fresh copy of this coroutine starts and this one exits.
			if (AcHspManager.IsIdpLoginCanceled())
			{
				bool isEnd = false;
				Singleton<AcLoginFailedWindow>.Instance.Open(string.Empty, delegate
				{
					isEnd = true;
				});
				while (!isEnd)
				{
					yield return null;
				}
				AcHspManager.ClearErrorCode();
				this.StartCoroutine("StateHspLogin");
				yield break;
			}
		}
		bool isEndAchivementInit = false;
		switch (AcLoginDataProxy.GetLoginType())
		{
		case ELOGIN_TYPE.GOOGLE:
		case ELOGIN_TYPE.GAMECENTER:
			// The result passed to the callback is ignored; only completion matters before
			// continuing.
			AcAchievementManager.Authenticate(delegate(bool result)
			{
				isEndAchivementInit = true;
			});
			break;
		default:
			isEndAchivementInit = true;
			break;
		}
		while (!isEndAchivementInit)
		{
			yield return null;
		}
		this.m_AccountId = AcHspManager.GetMemberNo();
		// The activity indicator is stopped while the terms window is open and restarted after the
		// agreement is recorded.
		if (!AcLoginDataProxy.IsAgreeFirstTerm())
		{
			AcIndicatorBase<AcActivityIndicator>.End();
			bool isEnd2 = false;
			this.m_firstTermWindow.Open(delegate
			{
				isEnd2 = true;
			});
			while (!isEnd2)
			{
				yield return null;
			}
			AcLoginDataProxy.AgreeFirstTerm();
			AcIndicatorBase<AcActivityIndicator>.Begin();
		}
		this.m_state = AcLoginManager.STATE.HSPLOGIN_SUCCESS;
		this.StartCoroutine("StateLogin");
		yield break;
	}

	/// <summary>
	/// Server login step. Without a usable server, it goes straight to character creation once
	/// master file ids are ready. Otherwise it waits for an account, connects, loads asset bundle
	/// info, assets and common master data, then sends the login request with any interrupted
	/// dungeon data. Success stores session data and continues; failures retry, show a blocking
	/// notice or change scene.
	/// </summary>
	private IEnumerator StateLogin()
	{
		this.m_state = AcLoginManager.STATE.LOGIN;
		// One-frame yield before any check; restarted copies after a timeout or relogin also begin
		// here.
		yield return null;
		if (!LcSingleton<AcNetworkManager>.Instance.IsEnableUseServer())
		{
			Singleton<AcAssetBundleInfoLoader>.Instance.RequestInfo();
			while (!Singleton<AcMasterDataFileId>.Instance.IsReady())
			{
				yield return null;
			}
			AcIndicatorBase<AcActivityIndicator>.End();
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("CharaMake");
			this.m_state = AcLoginManager.STATE.TO_CHARAMAKE;
			yield break;
		}
		// Stopping the indicator leaves the account input usable while the loop below waits for
		// callbackClickLogin.
		if (this.m_AccountId == string.Empty)
		{
			AcIndicatorBase<AcActivityIndicator>.End();
		}
		while (this.m_AccountId == string.Empty)
		{
			yield return null;
		}
		if (this.m_uiRoot != null)
		{
			this.m_uiRoot.SetActive(false);
		}
		// The four handlers given to Connect cover the login phase. Each branch that leaves the
		// scene first replaces the error callback with ConnectionErrorResume.
		SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.Connect(new Action<Action<bool>>(AcGameUtility.ConnectionLoginErrorResume), new Action<CriticalCode>(AcGameUtility.ConnectionErrorForceLogin), new Action(AcGameUtility.ConnectionErrorResumeBegin), new Action(AcGameUtility.ConnectionErrorResumeEnd));
		if (AcHspManager.IsUseHsp())
		{
			while (!AcHspManager.IsLogined())
			{
				yield return null;
			}
		}
		// The base data URL comes from master text and is set before asset bundle info is
		// requested.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.LoginData.BaseDataURL = AcMasterDataText.GetText("TX_URL_HOST");
		Singleton<AcAssetBundleInfoLoader>.Instance.RequestInfo();
		while (!Singleton<AcAssetBundleInfoLoader>.Instance.IsReady())
		{
			yield return null;
		}
		// From here Update shows the download bar, computed from the bundle loader's initial load
		// counts.
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.ASSET_LOAD_START;
		AcIndicatorBase<AcActivityIndicator>.End();
		this.m_information.WindowOpen();
		while (!LcAssetBundleLoader.Instance.IsReady())
		{
			yield return null;
		}
		// Switches Update to the step-based GAME STARTING formula while common master data
		// finishes loading.
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.INITIAL_PROC_START;
		while (!SingletonDontDestroyGameObject<AcMasterDataIsReadyCommon>.Instance.IsReady())
		{
			yield return null;
		}
		// The account id is stored only after master data is ready, just before the login request
		// sends the same id.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AccId = this.m_AccountId;
		bool isSaveDataOlder10019 = false;
		// Fills isSaveDataOlder10019 by reference; the returned data is sent with the login
		// request, and the flag is checked after the response.
		InterruptStageData interruptStageData = AcDgSaveData.GetDungeonInterruptStageData(ref isSaveDataOlder10019);
		string one_time = AcHspManager.GetTicket();
		// State becomes LOGIN_WAIT before the request, so a response callback, even one raised
		// during the request call, is not overwritten. The loop then polls until the callback
		// writes LOGIN_SUCCESS or LOGIN_FAILED.
		this.m_state = AcLoginManager.STATE.LOGIN_WAIT;
		AcNetworkManager.RequestNetworkLogin(this.m_AccountId, AcGameUtility.GetPlatformType(), one_time, interruptStageData, new AcNetworkManager.DgCallbackRequestError(this.callbackRequestError));
		while (this.m_state == AcLoginManager.STATE.LOGIN_WAIT)
		{
			yield return null;
		}
		// Old-format save data (isSaveDataOlder10019) is left alone here; only newer data is
		// reconciled with the server's interrupt status. It is applied only after a successful
		// login.
		if (!isSaveDataOlder10019 && this.m_state == AcLoginManager.STATE.LOGIN_SUCCESS && this.m_loginResponse != null)
		{
			// Any status other than INTERRUPT_STAGE_EXIST discards local dungeon progress, so
			// local progress is kept only while the server reports an interrupted stage.
			if (this.m_loginResponse.interrupt_stage_status != InterruptStageStatusType.INTERRUPT_STAGE_EXIST)
			{
				AcDgSaveData.DeleteProgress();
			}
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.StartStatus = this.m_loginResponse.dungeon_start_status;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.ResumeFloorId = this.m_loginResponse.dungeon_floor_id;
		}
		if (this.m_state == AcLoginManager.STATE.LOGIN_FAILED)
		{
			ResultCode ret = this.m_loginResHeader.Header.result_code;
			// Timeouts restart this coroutine up to five times, with m_retryCount going from 0 to
			// 5. On the sixth timeout the counter resets and the flow falls back to the CharaMake
			// scene.
			if (ret == ResultCode.RESULT_CODE_ERROR_TIME_OVER)
			{
				if (this.m_retryCount < 5)
				{
					this.m_retryCount++;
					LcLogger.Warning("Login : time out. retry[ " + this.m_retryCount + " ]");
					this.StartCoroutine("StateLogin");
					yield break;
				}
				this.m_retryCount = 0;
				this.m_state = AcLoginManager.STATE.TO_CHARAMAKE;
				AcIndicatorBase<AcActivityIndicator>.End();
				SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.SetErrorCallbackFunc(new Action<Action<bool>>(AcGameUtility.ConnectionErrorResume));
				Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("CharaMake");
			}
			else if (ret == ResultCode.RESULT_CODE_ERROR_PROHIBIT_USER)
			{
				// Prohibited account: the indicator and information window are closed first, so
				// the notice with the server's help id is shown alone.
				AcIndicatorBase<AcActivityIndicator>.End();
				this.m_information.WindowClose();
				string title = AcGameUtility.ConvertText("TX_UI_PROHIBIT_USER_TITLE", new object[0]);
				string text = AcGameUtility.ConvertText("TX_UI_PROHIBIT_USER_TEXT", new object[0]);
				Singleton<AcLoginProhibitUserWindow>.Instance.Open(title, text, this.m_loginResponse.help_id);
				// Yields every frame without end, so the login chain never advances past this
				// notice.
				for (;;)
				{
					yield return null;
				}
			}
			else if (ret == ResultCode.RESULT_CODE_ERROR_UNDER_INVESTIGATION)
			{
				// Account under investigation: the same notice window is used with the suspend
				// texts.
				AcIndicatorBase<AcActivityIndicator>.End();
				this.m_information.WindowClose();
				string title2 = AcGameUtility.ConvertText("TX_UI_SUSPEND_USER_TITLE", new object[0]);
				string text2 = AcGameUtility.ConvertText("TX_UI_SUSPEND_USER_TEXT", new object[0]);
				Singleton<AcLoginProhibitUserWindow>.Instance.Open(title2, text2, this.m_loginResponse.help_id);
				for (;;)
				{
					// Parks the coroutine forever, like the prohibited-user branch.
					yield return null;
				}
			}
			else if (ret == ResultCode.RESULT_CODE_ERROR_NOT_EXIST_USER || ret == ResultCode.RESULT_CODE_ERROR_NOT_EXIST_USER)
			{
				// No character yet. Setting FINISH lets Update advance to END_PROG on the next
				// frame, which OnClickStart needs before it accepts a tap. The auth ticket is
				// stored before waiting for the tap and moving to CharaMake.
				LcLogger.Debug("Login : Character is not exists.");
				this.m_progressStep = AcLoginManager.PROGRESS_STEP.FINISH;
				yield return null;
				SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AuthTicket = this.m_loginResponse.auth_ticket;
				// User id 0 is passed together with the ticket taken from the failed login
				// response.
				LcSingleton<AcNetworkManager>.Instance.SetSessionInfo(0UL, SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AuthTicket);
				this.m_state = AcLoginManager.STATE.TO_CHARAMAKE;
				AcIndicatorBase<AcActivityIndicator>.End();
				this.m_progressBar.SetDisp(false);
				if (this.m_uiSkip != null)
				{
					this.m_uiSkip.SetActive(true);
				}
				while (!this.m_isTapToSkip)
				{
					yield return null;
				}
				this.m_information.WindowClose();
				SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.SetErrorCallbackFunc(new Action<Action<bool>>(AcGameUtility.ConnectionErrorResume));
				Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("CharaMake");
			}
			else
			{
				// Any other result code is logged and falls back to character creation without a
				// retry.
				LcLogger.Error("Login : Unknown Error Response[ " + ret + " ]");
				this.m_state = AcLoginManager.STATE.TO_CHARAMAKE;
				AcIndicatorBase<AcActivityIndicator>.End();
				SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.SetErrorCallbackFunc(new Action<Action<bool>>(AcGameUtility.ConnectionErrorResume));
				Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("CharaMake");
			}
		}
		else
		{
			// Successful login: the account, facilities, server address, time and help ids are
			// copied into shared data, and the connected server URL is taken from the response.
			AcLoginDataProxy.SetAccountId(this.m_loginResponse.user_id, this.m_loginResponse.auth_ticket);
			AcLoginDataProxy.SetTownInfo(this.m_loginResponse.user_facilities);
			AcLoginDataProxy.SetLoginServerIp(this.m_loginResponse.server_ip);
			AcLoginDataProxy.SetServerTime(this.m_loginResponse.server_unix_time);
			AcLoginDataProxy.SetHelpId(this.m_loginResponse.help_id);
			SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.m_connectedServerUrl = this.m_loginResponse.server_ip;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.LoadItemList();
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.Load();
			SingletonDontDestroyGameObject<AcHelpManager>.Instance.InitReadHelpList(this.m_loginResponse.read_help_id.ToArray());
			Singleton<AcRandomMsgManager>.Instance.SetAlreadyReadId(this.m_loginResponse.randam_msg_serial_id);
			// When the server's language differs from the local one, both the text master data and
			// the text manager are reloaded. The coroutine waits until both report done before
			// continuing.
			if (AcLoginDataProxy.LanguageId != this.m_loginResponse.language_type)
			{
				AcLoginDataProxy.LanguageId = this.m_loginResponse.language_type;
				Singleton<AcMasterDataText>.Instance.ReloadAcync();
				bool isEnd2 = false;
				Singleton<AcMasterTextManager>.Instance.ReloadText(delegate
				{
					isEnd2 = true;
				}, false);
				while (!Singleton<AcMasterDataText>.Instance.IsReady() || !isEnd2)
				{
					yield return null;
				}
			}
			// The counter is cleared so the next step starts with a full five retries.
			this.m_retryCount = 0;
			if (AcHspManager.IsUseHsp())
			{
				this.StartCoroutine("StateHspResumePurchase");
			}
			else
			{
				this.StartCoroutine("StateGetUserInfo", this.m_loginResponse.user_id);
			}
		}
		yield break;
	}

	/// <summary>
	/// Delivers pending purchases before user data is loaded. SUCCESS and EMPTY both count as done
	/// and lead to StateGetUserInfo. Any other result waits ten seconds and starts this coroutine
	/// again, with no retry limit.
	/// </summary>
	private IEnumerator StateHspResumePurchase()
	{
		// WAIT is set before the delivery call, so a result delivered during that call is not
		// lost.
		this.m_state = AcLoginManager.STATE.HSPRESUME_WAIT;
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.HSPRESUME;
		AcHspPurchaseManager.InitializeItemDelivery(delegate(AcHspPurchaseManagerImpl.EItemDeliveryResult aResult, S2C_BuyGem aBuyGem)
		{
			if (aResult == AcHspPurchaseManagerImpl.EItemDeliveryResult.SUCCESS || aResult == AcHspPurchaseManagerImpl.EItemDeliveryResult.EMPTY)
			{
				this.m_state = AcLoginManager.STATE.HSPRESUME_SUCCESS;
			}
			else
			{
				this.m_state = AcLoginManager.STATE.HSPRESUME_FAILED;
			}
		});
		while (this.m_state == AcLoginManager.STATE.HSPRESUME_WAIT)
		{
			yield return null;
		}
		if (this.m_state == AcLoginManager.STATE.HSPRESUME_FAILED)
		{
			yield return new WaitForSeconds(10f);
			this.StartCoroutine("StateHspResumePurchase");
		}
		else
		{
			this.StartCoroutine("StateGetUserInfo", this.m_loginResponse.user_id);
		}
		yield break;
	}

	/// <summary>
	/// Fetches the user's info; on success it stores it, starts the map asset pre-download and
	/// moves to the login reward check. Timeouts retry this step, and after five retries the
	/// counter resets and the step runs again, so timeouts alone never leave it. An auth ticket
	/// error restarts StateLogin at once; any other error waits ten seconds first.
	/// </summary>
	private IEnumerator StateGetUserInfo(long aUserId)
	{
		this.m_state = AcLoginManager.STATE.USERINFO;
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.USERINFO;
		this.m_state = AcLoginManager.STATE.USERINFO_WAIT;
		// As with login, state is set to WAIT before the request so the callback's result
		// survives.
		AcNetworkManager.RequestNetworkGetUserInfo(aUserId, new AcNetworkManager.DgCallbackRequestError(this.callbackRequestError));
		while (this.m_state == AcLoginManager.STATE.USERINFO_WAIT)
		{
			yield return null;
		}
		if (this.m_state == AcLoginManager.STATE.USERINFO_FAILED)
		{
			ResultCode ret = this.m_userInfoResHeader.Header.result_code;
			if (ret == ResultCode.RESULT_CODE_ERROR_TIME_OVER)
			{
				if (this.m_retryCount < 5)
				{
					this.m_retryCount++;
					LcLogger.Warning("GetUserInfo : time out. retry[ " + this.m_retryCount + " ]");
					this.StartCoroutine("StateGetUserInfo", aUserId);
					yield break;
				}
				this.m_retryCount = 0;
				this.StartCoroutine("StateGetUserInfo", aUserId);
				yield break;
			}
			else
			{
				if (ret == ResultCode.RESULT_CODE_ERROR_AUTH_TICKET)
				{
					LcLogger.Warning("GetUserInfo : AUTH ERROR. relogin.");
					this.StartCoroutine("StateLogin");
					yield break;
				}
				LcLogger.Error("GetUserInfo : Unknown Error Response[ " + ret + " ]");
				yield return new WaitForSeconds(10f);
				this.StartCoroutine("StateLogin");
				yield break;
			}
		}
		else
		{
			// The data is stored, pre-download is started and the retry counter is cleared before
			// the next step begins.
			AcLoginDataProxy.SetUserInfo(this.m_userInfoResponse.user_info);
			AcGameUtility.PreDownloadMapAsset();
			this.m_retryCount = 0;
			this.StartCoroutine("StateCheckUserLoginReward", aUserId);
			yield break;
		}
	}

	/// <summary>
	/// Sends the login reward check and waits for any response. The result code and data are not
	/// inspected here, and once a header arrives the flow updates the reward time and continues to
	/// simple data.
	/// </summary>
	private IEnumerator StateCheckUserLoginReward(long aUserId)
	{
		// The header is cleared first because the wait loop treats a non-null header as
		// completion; a header left from an earlier pass would skip the wait.
		this.m_checkUserLoginRewardHeader = null;
		AcNetworkManager.RequestNetworkCheckUserLoginReward(null);
		while (this.m_checkUserLoginRewardHeader == null)
		{
			yield return null;
		}
		AcLoginDataProxy.UpdateLoginRewardTime();
		this.StartCoroutine("StateGetUserSimpleData", aUserId);
		yield break;
	}

	/// <summary>
	/// Simple user data step, with the same timeout, auth-ticket and unknown-error handling as
	/// StateGetUserInfo. Success stores the data, clears the retry counter and moves to the job
	/// list.
	/// </summary>
	private IEnumerator StateGetUserSimpleData(long aUserId)
	{
		this.m_state = AcLoginManager.STATE.SIMPLEINFO;
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.SIMPLEINFO;
		this.m_state = AcLoginManager.STATE.SIMPLEINFO_WAIT;
		AcNetworkManager.RequestNetworkGetUserSimpleData(aUserId, new AcNetworkManager.DgCallbackRequestError(this.callbackRequestError));
		while (this.m_state == AcLoginManager.STATE.SIMPLEINFO_WAIT)
		{
			yield return null;
		}
		if (this.m_state == AcLoginManager.STATE.SIMPLEINFO_FAILED)
		{
			ResultCode ret = this.m_userSimpleDataHeader.Header.result_code;
			if (ret == ResultCode.RESULT_CODE_ERROR_TIME_OVER)
			{
				if (this.m_retryCount < 5)
				{
					this.m_retryCount++;
					LcLogger.Warning("GetUserInfo : time out. retry[ " + this.m_retryCount + " ]");
					this.StartCoroutine("StateGetUserSimpleData", aUserId);
					yield break;
				}
				this.m_retryCount = 0;
				this.StartCoroutine("StateGetUserSimpleData", aUserId);
				yield break;
			}
			else
			{
				if (ret == ResultCode.RESULT_CODE_ERROR_AUTH_TICKET)
				{
					LcLogger.Warning("GetUserInfo : AUTH ERROR. relogin.");
					this.StartCoroutine("StateLogin");
					yield break;
				}
				LcLogger.Error("GetUserInfo : Unknown Error Response[ " + ret + " ]");
				yield return new WaitForSeconds(10f);
				this.StartCoroutine("StateLogin");
				yield break;
			}
		}
		else
		{
			AcLoginDataProxy.SetSimpleInfo(this.m_userSimpleData.user_simple_info);
			this.m_retryCount = 0;
			this.StartCoroutine("StateGetUserJobList");
			yield break;
		}
	}

	/// <summary>
	/// Job list step with the same timeout, relogin and ten-second-delay handling as the earlier
	/// steps; success stores the list and moves to abilities.
	/// </summary>
	private IEnumerator StateGetUserJobList()
	{
		this.m_state = AcLoginManager.STATE.JOBLIST;
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.JOBLIST;
		this.m_state = AcLoginManager.STATE.JOBLIST_WAIT;
		AcNetworkManager.RequestNetworkGetUserJobList(new AcNetworkManager.DgCallbackRequestError(this.callbackRequestError));
		while (this.m_state == AcLoginManager.STATE.JOBLIST_WAIT)
		{
			yield return null;
		}
		if (this.m_state == AcLoginManager.STATE.JOBLIST_FAILED)
		{
			ResultCode ret = this.m_userJobListHeader.Header.result_code;
			if (ret == ResultCode.RESULT_CODE_ERROR_TIME_OVER)
			{
				if (this.m_retryCount < 5)
				{
					this.m_retryCount++;
					LcLogger.Warning("GetUserJobList : time out. retry[ " + this.m_retryCount + " ]");
					this.StartCoroutine("StateGetUserJobList");
					yield break;
				}
				this.m_retryCount = 0;
				this.StartCoroutine("StateGetUserJobList");
				yield break;
			}
			else
			{
				if (ret == ResultCode.RESULT_CODE_ERROR_AUTH_TICKET)
				{
					LcLogger.Warning("GetUserJobList : AUTH ERROR. relogin.");
					this.StartCoroutine("StateLogin");
					yield break;
				}
				LcLogger.Error("GetUserJobList : Unknown Error Response[ " + ret + " ]");
				yield return new WaitForSeconds(10f);
				this.StartCoroutine("StateLogin");
				yield break;
			}
		}
		else
		{
			AcLoginDataProxy.SetJobList(this.m_userJobList);
			this.StartCoroutine("StateGetUserAbility");
			yield break;
		}
	}

	/// <summary>
	/// Ability step with the same retry and relogin handling; success stores the abilities and
	/// moves to daily missions.
	/// </summary>
	private IEnumerator StateGetUserAbility()
	{
		this.m_state = AcLoginManager.STATE.ABILITY;
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.ABILITY;
		this.m_state = AcLoginManager.STATE.ABILITY_WAIT;
		AcNetworkManager.RequestNetworkGetUserAbility(new AcNetworkManager.DgCallbackRequestError(this.callbackRequestError));
		while (this.m_state == AcLoginManager.STATE.ABILITY_WAIT)
		{
			yield return null;
		}
		if (this.m_state == AcLoginManager.STATE.ABILITY_FAILED)
		{
			ResultCode ret = this.m_userAbilityHeader.Header.result_code;
			if (ret == ResultCode.RESULT_CODE_ERROR_TIME_OVER)
			{
				if (this.m_retryCount < 5)
				{
					this.m_retryCount++;
					LcLogger.Warning("GetUserAbility : time out. retry[ " + this.m_retryCount + " ]");
					this.StartCoroutine("StateGetUserAbility");
					yield break;
				}
				this.m_retryCount = 0;
				this.StartCoroutine("StateGetUserAbility");
				yield break;
			}
			else
			{
				if (ret == ResultCode.RESULT_CODE_ERROR_AUTH_TICKET)
				{
					LcLogger.Warning("GetUserAbility : AUTH ERROR. relogin.");
					this.StartCoroutine("StateLogin");
					yield break;
				}
				LcLogger.Error("GetUserAbility : Unknown Error Response[ " + ret + " ]");
				yield return new WaitForSeconds(10f);
				this.StartCoroutine("StateLogin");
				yield break;
			}
		}
		else
		{
			AcLoginDataProxy.SetAbility(this.m_userAbility);
			this.StartCoroutine("StateGetDailyMission");
			yield break;
		}
	}

	/// <summary>
	/// Daily mission step. Like the reward check, its callback leaves m_state alone, so completion
	/// is detected by the header becoming non-null. The result code then selects success, the usual
	/// timeout retries, relogin, or a ten-second wait before relogin.
	/// </summary>
	private IEnumerator StateGetDailyMission()
	{
		this.m_state = AcLoginManager.STATE.DAILYMISSION;
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.DAILYMISSION;
		this.m_getDailyMissionListHeader = null;
		AcNetworkManager.RequestNetworkGetDailyMissionList(new AcNetworkManager.DgCallbackRequestError(this.callbackRequestError));
		while (this.m_getDailyMissionListHeader == null)
		{
			yield return null;
		}
		// ret stays SUCCESS unless the header reports another code; for example, a TIME_OVER
		// header makes ret TIME_OVER and takes the retry branch.
		ResultCode ret = ResultCode.SUCCESS;
		if (this.m_getDailyMissionListHeader.Header.result_code != ResultCode.SUCCESS)
		{
			ret = this.m_getDailyMissionListHeader.Header.result_code;
		}
		if (ret != ResultCode.SUCCESS)
		{
			if (ret == ResultCode.RESULT_CODE_ERROR_TIME_OVER)
			{
				if (this.m_retryCount < 5)
				{
					this.m_retryCount++;
					LcLogger.Warning("StateGetDailyMission : time out. retry[ " + this.m_retryCount + " ]");
					this.StartCoroutine("StateGetDailyMission");
					yield break;
				}
				this.m_retryCount = 0;
				this.StartCoroutine("StateGetDailyMission");
				yield break;
			}
			else
			{
				if (ret == ResultCode.RESULT_CODE_ERROR_AUTH_TICKET)
				{
					LcLogger.Warning("StateGetDailyMission : AUTH ERROR. relogin.");
					this.StartCoroutine("StateLogin");
					yield break;
				}
				LcLogger.Error("StateGetDailyMission : Unknown Error Response[ " + ret + " ]");
				yield return new WaitForSeconds(10f);
				this.StartCoroutine("StateLogin");
				yield break;
			}
		}
		else
		{
			// Missions are stored together with the current server date from AcServerTimer.
			AcLoginDataProxy.SetDailyMission(this.m_getDailyMissionListData, Singleton<AcServerTimer>.Instance.GetDate());
			this.StartCoroutine("StateFacebook");
			yield break;
		}
	}

	/// <summary>
	/// Starts the Facebook manager and waits at most about ten seconds of frame time for its
	/// request, then continues either way. The sequence manager is then initialised with the user
	/// id from the user info response. Its result arrives in callbackSequenceInitialize while
	/// StateInitSequence polls m_state.
	/// </summary>
	private IEnumerator StateFacebook()
	{
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.FACEBOOK;
		float timer = 0f;
		SingletonDontDestroyGameObject<AcFacebookManager>.Instance.Initialize();
		while (!SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsRequestFinished())
		{
			yield return null;
			// Time is added after each yielded frame; at 60 frames per second the loop ends after
			// roughly 600 frames, once the total passes 10.
			timer += Time.deltaTime;
			if (timer > 10f)
			{
				break;
			}
		}
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.InitializeConnection(this.m_userInfoResponse.user_info.user_id, new Action<ResultCode>(this.callbackSequenceInitialize));
		this.StartCoroutine("StateInitSequence");
		yield break;
	}

	/// <summary>
	/// Waits for the sequence init result and retries from StateLogin on failure. It then sets up
	/// map data for either the tutorial or a normal start, runs the progress bar to completion and
	/// waits for the player's tap. Finally it leaves for the dungeon resume prompt or the next
	/// start scene.
	/// </summary>
	private IEnumerator StateInitSequence()
	{
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.SEQUENCE;
		// In the shown code only callbackSequenceInitialize writes TO_TITLE or SEQUENCE_FAILED, so
		// this loop ends once that callback has fired.
		while (this.m_state != AcLoginManager.STATE.TO_TITLE && this.m_state != AcLoginManager.STATE.SEQUENCE_FAILED)
		{
			yield return null;
		}
		if (this.m_state != AcLoginManager.STATE.TO_TITLE)
		{
			LcLogger.Error("SequenceInitialize : Unknown Error");
			this.StartCoroutine("StateLogin");
			yield break;
		}
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.InitMessageFlag(this.m_loginResponse.message_flg_id);
		// Waits for the scene's opening transition, started in Start, to finish before the
		// indicator is stopped.
		while (!Singleton<SceneManager>.Instance.IsOpened())
		{
			yield return null;
		}
		AcIndicatorBase<AcActivityIndicator>.End();
		// A running tutorial sequence forces a fresh dungeon start. Floor is 0 and hero level 1,
		// boost, auto play and helper are cleared, and map data comes from stage record 1 at the
		// OPENING level.
		if (this.IsTutorialRunning())
		{
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.StartFloorId = 0u;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.StartHeroLevel = 1u;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.IsSatietyBoost = false;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.IsAutoPlay = false;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.Helpmate = null;
			AcMasterDataStageRecord tutorial_record = Singleton<AcMasterDataStage>.Instance.GetRecord(1);
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.MapId = (int)tutorial_record.MapId;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId = (int)tutorial_record.Id;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.DungeonId = (int)tutorial_record.Id;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StepId = 1;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.Level = AcMapData.ELevel.OPENING;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.BestFloor = 0;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneId = EStartSceneID.SSID_DUNGEON;
		}
		else
		{
			AcMapData map_data = SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData;
			// Map data takes the first stage record whose Type is 10, scanning in index order; if
			// no record matches, the record from the last iteration remains.
			AcMasterDataStageRecord stage_record = Singleton<AcMasterDataStage>.Instance.GetRecord(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.CurrentStageId);
			int record_num = Singleton<AcMasterDataStage>.Instance.Count;
			for (int i = 0; i < record_num; i++)
			{
				stage_record = Singleton<AcMasterDataStage>.Instance[i];
				if (stage_record.Type == 10U)
				{
					break;
				}
			}
			map_data.MapId = (int)stage_record.MapId;
			map_data.StageId = (int)stage_record.Id;
			map_data.Level = AcMapData.ELevel.STAGE;
			map_data.BestFloor = 0;
		}
		// Update turns FINISH into END_PROG on its next frame, which ends the loop below and lets
		// OnClickStart accept a tap.
		this.m_progressStep = AcLoginManager.PROGRESS_STEP.FINISH;
		while (this.m_progressStep != AcLoginManager.PROGRESS_STEP.END_PROG)
		{
			yield return null;
		}
		yield return null;
		this.m_progressBar.SetDisp(false);
		if (this.m_uiSkip != null)
		{
			this.m_uiSkip.SetActive(true);
		}
		while (!this.m_isTapToSkip)
		{
			yield return null;
		}
		this.m_information.WindowClose();
		if (Singleton<AcDispFps>.IsValid)
		{
			Singleton<AcDispFps>.Instance.gameObject.SetActive(false);
		}
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.IsResumeDungeonExit = false;
		// Saved dungeon progress leads to the resume prompt instead of a scene change, and the
		// skip UI is hidden before the prompt opens.
		if (AcSaveData.IsExists(ESaveData.DG_PROGRESS))
		{
			if (this.m_uiSkip != null)
			{
				this.m_uiSkip.SetActive(false);
			}
			this.StartCoroutine("StateDungeonResumeConfirm");
		}
		else
		{
			// A default or map start scene is entered at the TITLE level; other start scenes keep
			// the level set above.
			if (SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneId == EStartSceneID.SSID_DEFAULT || SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneId == EStartSceneID.SSID_MAP)
			{
				SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.Level = AcMapData.ELevel.TITLE;
			}
			// Error handling switches to ConnectionErrorResume before the scene change, replacing
			// the login-phase handler given to Connect.
			SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.SetErrorCallbackFunc(new Action<Action<bool>>(AcGameUtility.ConnectionErrorResume));
			string next_scene = SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneName;
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition(next_scene);
		}
		yield break;
	}

	/// <summary>
	/// Resolves saved dungeon progress through dialogs. Too-old data shows a notice and is deleted
	/// through AcLoginDungeonSaveDataDeleter with true. Data not matching the current user shows a
	/// notice, then progress is deleted and the normal start scene loads. Otherwise a yes to resume
	/// loads Dungeon; a no asks to delete, where yes deletes with false and no loops back to the
	/// resume question.
	/// </summary>
	private IEnumerator StateDungeonResumeConfirm()
	{
		while (true)
		{
			if (AcDgSaveData.IsSaveDataTooOld())
			{
				this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.DATA_TOO_OLD_DELETE_CONFIRM;
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(AcGameUtility.ConvertText("TX_UI_RESUME_ERROR00_TITLE", new object[0]), AcGameUtility.ConvertText("TX_UI_RESUME_ERROR00_TEXT", new object[0]), new Action<bool>(this.callbackDungeonResumeSaveDataInvalid), null, true);
				while (this.m_dgResumeConfirmState == AcLoginManager.EDungeonResumeConfirmState.DATA_TOO_OLD_DELETE_CONFIRM)
				{
					// yield return 0 waits one frame, the same as yield return null in a Unity
					// coroutine.
					yield return 0;
				}
				AcLoginDungeonSaveDataDeleter.Delete(true);
				yield break;
			}
			if (!AcDgSaveData.IsValidUser(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData))
			{
				this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.DATA_TOO_OLD_DELETE_CONFIRM;
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(AcGameUtility.ConvertText("TX_UI_RESUME_ERROR01_TITLE", new object[0]), AcGameUtility.ConvertText("TX_UI_RESUME_ERROR01_TEXT", new object[0]), new Action<bool>(this.callbackDungeonResumeSaveDataInvalid), null, true);
				while (this.m_dgResumeConfirmState == AcLoginManager.EDungeonResumeConfirmState.DATA_TOO_OLD_DELETE_CONFIRM)
				{
					yield return 0;
				}
				AcDgSaveData.DeleteProgress();
				if (SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneId == EStartSceneID.SSID_DEFAULT || SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneId == EStartSceneID.SSID_MAP)
				{
					SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.Level = AcMapData.ELevel.TITLE;
				}
				SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.SetErrorCallbackFunc(new Action<Action<bool>>(AcGameUtility.ConnectionErrorResume));
				string next_scene = SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.NextSceneName;
				Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition(next_scene);
				yield break;
			}
			Singleton<AcYesNoWindow>.Instance.OpenYesNo(AcGameUtility.ConvertText("TX_UI_RESUME_START_TITLE", new object[0]), AcGameUtility.ConvertText("TX_UI_RESUME_START_TEXT", new object[0]), new Action<bool>(this.callbackDungeonResume), null, true);
			// The wait loop below ends when callbackDungeonResume moves the state away from
			// RESUME_CONRIM.
			this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.RESUME_CONRIM;
			while (this.m_dgResumeConfirmState == AcLoginManager.EDungeonResumeConfirmState.RESUME_CONRIM)
			{
				yield return 0;
			}
			if (this.m_dgResumeConfirmState == AcLoginManager.EDungeonResumeConfirmState.DATA_DELETE_CONFIRM)
			{
				Singleton<AcYesNoWindow>.Instance.OpenYesNo(AcGameUtility.ConvertText("TX_UI_RESUME_DELETE_TITLE", new object[0]), AcGameUtility.ConvertText("TX_UI_RESUME_DELETE_TEXT", new object[0]), new Action<bool>(this.callbackDungeonResumeDataDelete), null, true);
				while (this.m_dgResumeConfirmState == AcLoginManager.EDungeonResumeConfirmState.DATA_DELETE_CONFIRM)
				{
					yield return 0;
				}
				if (this.m_dgResumeConfirmState == AcLoginManager.EDungeonResumeConfirmState.DATA_DELETE)
				{
					AcLoginDungeonSaveDataDeleter.Delete(false);
					yield break;
				}
				// Declining deletion resets to NONE, and the outer loop repeats every check,
				// including the resume question.
				this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.NONE;
			}
			else
			{
				// NONE after the first question means the player chose to resume, so the dungeon
				// scene is entered with IsResumeDungeonExit set.
				SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.SetErrorCallbackFunc(new Action<Action<bool>>(AcGameUtility.ConnectionErrorResume));
				SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.IsResumeDungeonExit = true;
				Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Dungeon");
				yield break;
			}
		}
	}

	/// <summary>
	/// Result of InitializeConnection; the state written here is what StateInitSequence waits on.
	/// </summary>
	private void callbackSequenceInitialize(ResultCode aErrorCode)
	{
		if (aErrorCode != ResultCode.SUCCESS)
		{
			this.m_state = AcLoginManager.STATE.SEQUENCE_FAILED;
		}
		else
		{
			this.m_state = AcLoginManager.STATE.TO_TITLE;
		}
	}

	/// <summary>
	/// Yes resumes by setting NONE; no moves on to the delete confirmation.
	/// </summary>
	private void callbackDungeonResume(bool aIsYes)
	{
		if (aIsYes)
		{
			this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.NONE;
		}
		else
		{
			this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.DATA_DELETE_CONFIRM;
		}
	}

	/// <summary>
	/// Yes confirms deletion; no returns to NONE, so the resume question is asked again.
	/// </summary>
	private void callbackDungeonResumeDataDelete(bool aIsYes)
	{
		if (aIsYes)
		{
			this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.DATA_DELETE;
		}
		else
		{
			this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.NONE;
		}
	}

	/// <summary>
	/// Both invalid-data notices have only a Yes button, so any answer just ends the wait.
	/// </summary>
	private void callbackDungeonResumeSaveDataInvalid(bool aIsYes)
	{
		this.m_dgResumeConfirmState = AcLoginManager.EDungeonResumeConfirmState.NONE;
	}

	/// <summary>
	/// True only when the sequence manager has a task for the tutorial sequence id from master data
	/// and that task is running; a missing task counts as not running.
	/// </summary>
	private bool IsTutorialRunning()
	{
		int tutorial_seq_id = Singleton<AcMasterDataAll>.Instance.GetValue("SEQ_ID_TUTORIAL");
		AcSequenceTask seq_task = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetSequenceTask(tutorial_seq_id);
		return seq_task != null && seq_task.IsRunning;
	}

	/// <summary>
	/// Stores the response and header before changing state, so StateLogin, which resumes once the
	/// state leaves LOGIN_WAIT, reads this response.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackLoginResponse(AcReceiveHeader aHeader, S2C_Login aRes)
	{
		this.m_loginResponse = aRes;
		this.m_loginResHeader = aHeader;
		if (aHeader.Header.result_code == ResultCode.SUCCESS)
		{
			this.m_state = AcLoginManager.STATE.LOGIN_SUCCESS;
		}
		else
		{
			this.m_state = AcLoginManager.STATE.LOGIN_FAILED;
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Same pattern as the login callback; the new state ends StateGetUserInfo's wait.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackGetUserInfoResponse(AcReceiveHeader aHeader, S2C_GetUserInfo aRes)
	{
		this.m_userInfoResponse = aRes;
		this.m_userInfoResHeader = aHeader;
		if (aHeader.Header.result_code == ResultCode.SUCCESS)
		{
			this.m_state = AcLoginManager.STATE.USERINFO_SUCCESS;
		}
		else
		{
			this.m_state = AcLoginManager.STATE.USERINFO_FAILED;
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Same pattern; ends StateGetUserSimpleData's wait.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackGetUserSimpleDataResponse(AcReceiveHeader aHeader, S2C_GetUserSimpleData aData)
	{
		this.m_userSimpleData = aData;
		this.m_userSimpleDataHeader = aHeader;
		if (aHeader.Header.result_code == ResultCode.SUCCESS)
		{
			this.m_state = AcLoginManager.STATE.SIMPLEINFO_SUCCESS;
		}
		else
		{
			this.m_state = AcLoginManager.STATE.SIMPLEINFO_FAILED;
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Same pattern; ends StateGetUserJobList's wait.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackGetUserJobListResponse(AcReceiveHeader aHeader, S2C_GetUserJobList aData)
	{
		this.m_userJobList = aData;
		this.m_userJobListHeader = aHeader;
		if (aHeader.Header.result_code == ResultCode.SUCCESS)
		{
			this.m_state = AcLoginManager.STATE.JOBLIST_SUCCESS;
		}
		else
		{
			this.m_state = AcLoginManager.STATE.JOBLIST_FAILED;
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Same pattern; ends StateGetUserAbility's wait.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackGetUserAbilityResponse(AcReceiveHeader aHeader, S2C_GetUserAbility aData)
	{
		this.m_userAbility = aData;
		this.m_userAbilityHeader = aHeader;
		if (aHeader.Header.result_code == ResultCode.SUCCESS)
		{
			this.m_state = AcLoginManager.STATE.ABILITY_SUCCESS;
		}
		else
		{
			this.m_state = AcLoginManager.STATE.ABILITY_FAILED;
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Only stores the header and data; StateCheckUserLoginReward detects completion from the
	/// header.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackCheckUserLoginRewardResponse(AcReceiveHeader aHeader, S2C_CheckUserLoginReward aData)
	{
		this.m_checkUserLoginRewardHeader = aHeader;
		this.m_checkUserLoginRewardData = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Only stores the header and data; StateGetDailyMission reads the result code from the header
	/// itself.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackGetDailyMissionListResponse(AcReceiveHeader aHeader, S2C_GetDailyMissionList aData)
	{
		this.m_getDailyMissionListHeader = aHeader;
		this.m_getDailyMissionListData = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private void callbackRequestError(PrpgMessageID aMessageId, ProtoBuf.IExtensible aBody)
	{
	}

	/// <summary>
	/// Runs every frame. It pauses the activity indicator while a yes/no or login-failed window is
	/// open, then updates the progress bar from m_progressStep. Download progress is completed
	/// bundles over initial bundles, so 30 of 120 gives 0.25; it stays 0 until both the bundle
	/// count and the master data count are positive.
	/// </summary>
	private void Update()
	{
		if (Singleton<AcYesNoWindow>.Instance.IsOpen() || Singleton<AcLoginFailedWindow>.Instance.IsOpen())
		{
			AcIndicatorBase<AcActivityIndicator>.Pause();
		}
		else
		{
			AcIndicatorBase<AcActivityIndicator>.Resume();
		}
		switch (this.m_progressStep)
		{
		case AcLoginManager.PROGRESS_STEP.INIT:
			this.m_progressBar.SetDisp(false);
			break;
		case AcLoginManager.PROGRESS_STEP.ASSET_LOAD_START:
		{
			this.m_progressBar.SetDisp(true);
			this.m_progressBar.SetTitle("DOWNLOADING");
			float progress = 0f;
			if (LcAssetBundleLoader.Instance.InitialLoadNum > 0 && SingletonDontDestroyGameObject<AcMasterDataIsReadyCommon>.Instance.GetMasterDataCount() > 0)
			{
				progress = (float)LcAssetBundleLoader.Instance.InitialLoadCompleteCount / (float)LcAssetBundleLoader.Instance.InitialLoadNum;
			}
			this.m_progressBar.SetProgress(progress);
			break;
		}
		case AcLoginManager.PROGRESS_STEP.INITIAL_PROC_START:
		case AcLoginManager.PROGRESS_STEP.HSPRESUME:
		case AcLoginManager.PROGRESS_STEP.USERINFO:
		case AcLoginManager.PROGRESS_STEP.SIMPLEINFO:
		case AcLoginManager.PROGRESS_STEP.JOBLIST:
		case AcLoginManager.PROGRESS_STEP.ABILITY:
		case AcLoginManager.PROGRESS_STEP.DAILYMISSION:
		case AcLoginManager.PROGRESS_STEP.FACEBOOK:
		case AcLoginManager.PROGRESS_STEP.SEQUENCE:
			this.m_progressBar.SetTitle("GAME STARTING");
			// Step part plus master data part. With 20 master files, 12 of them ready, at USERINFO
			// (2 steps past INITIAL_PROC_START), progress is (2 + 12) / (9 + 20) ≈ 0.48. Even at
			// SEQUENCE with all ready it is (8 + 20) / 29 ≈ 0.97, so only FINISH shows a full bar.
			this.m_progressBar.SetProgress((float)(this.m_progressStep - AcLoginManager.PROGRESS_STEP.INITIAL_PROC_START + SingletonDontDestroyGameObject<AcMasterDataIsReadyCommon>.Instance.GetReadyMasterDataCount()) / (float)(9 + SingletonDontDestroyGameObject<AcMasterDataIsReadyCommon>.Instance.GetMasterDataCount()));
			break;
		// Advancing to END_PROG here lets OnClickStart accept a tap and ends StateInitSequence's
		// wait.
		case AcLoginManager.PROGRESS_STEP.FINISH:
			this.m_progressStep = AcLoginManager.PROGRESS_STEP.END_PROG;
			this.m_progressBar.SetProgress(1f);
			break;
		// END_PROG and any other value leave the bar untouched.
		default:
			return;
		}
	}

	/// <summary>
	/// Taps before END_PROG are ignored, so the player cannot skip ahead before loading finishes.
	/// </summary>
	public void OnClickStart()
	{
		if (this.m_progressStep == AcLoginManager.PROGRESS_STEP.END_PROG)
		{
			this.m_isTapToSkip = true;
		}
	}
}
