/*
 * Runs the last step of character creation: choosing a gender, confirming, sending the
 * create-character request, playing intro messages and moving to the first dungeon stage. m_state
 * links the StateWaitServer coroutine to the network callback that onStart registers. The
 * coroutine polls while the state is WAIT_SERVER, and callbackCreateCharaResponse stores the reply
 * and moves the state to RECV_SERVER. Control passes from StartMenu's fade to StateWaitFadeIn
 * (gender dialog), then OnSelectGenderResult (confirmation), then ChoiceYes, which starts
 * StateWaitServer; on success that coroutine starts StateWaitMessage. When the server is not used,
 * a blank response with user_id 0 is built locally and the login-reward check is skipped.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using System.Collections.Generic;
public class AcCharaMakePanelEnd : AcCharaMakePanelBase {
	/// <summary>
	/// Progress of the panel; callbackCreateCharaResponse accepts a reply only while this is
	/// WAIT_SERVER.
	/// </summary>
	private enum STATE {
		INIT,
		WAIT_FADE,
		SELECT_GENDER,
		CONFIRM,
		WAIT_CLOSE_YESNO,
		WAIT_SERVER,
		RECV_SERVER,
		WAIT_MESSAGE,
		WAIT_CLICK,
		WAIT_CLOSE_MESSAGE,
	}

	/// <summary>
	/// Message ids played in order after creation, indexed by m_messageIndex: the first plays
	/// before the fade sprite clears, the rest after. If this is null, the flow skips to the Map
	/// scene.
	/// </summary>
	[SerializeField]
	private int[] m_MessageIds;

	[SerializeField]
	private AcNpcController m_NpcMegamiController;

	[SerializeField]
	private UISprite m_spriteFade;

	/// <summary>
	/// Key looked up in AcMasterDataAll to get the job id sent with the character.
	/// </summary>
	[SerializeField]
	private string m_defaultJobId = "HR_JOB_DEFAULT";

	[SerializeField]
	private string m_NpcModelName = "tw_people016";

	private Protocol.GenderType m_selectedGender = Protocol.GenderType.GENDER_TYPE_MALE;
	private STATE m_state = STATE.INIT;
	private int m_messageIndex = 0;

	/// <summary>
	/// Header and body of the create reply; both are set only by callbackCreateCharaResponse.
	/// </summary>
	private AcReceiveHeader m_resHead = null;
	private Protocol.S2C_CreateChara m_response = null;
	/// <summary>
	/// Counts timed-out create attempts; after five logged retries it resets to 0 and the request
	/// is tried again.
	/// </summary>
	private int m_retryCount = 0;

	//	ユーザのログインボーナスの取得状況
	private AcReceiveHeader m_checkUserLoginRewardHeader = null;
	/// <summary>
	/// Set by callbackCheckUserLoginRewardResponse; StateWaitServer treats a non-null header as the
	/// signal that the check finished.
	/// </summary>
	private Protocol.S2C_CheckUserLoginReward m_checkUserLoginRewardData = null;

	public override void StartMenu() {
		SetActive(true);
		m_state = STATE.WAIT_FADE;

		FadeIn(new EventDelegate(StateWaitFadeIn), 0.1f);
	}

	public override void EndMenu() {
		SetActive(true);
		FadeOut(new EventDelegate(StateWaitFadeOut), 0.05f); 
	}


	private void StateWaitFadeIn()
	{
		FinishTween();

		string title = AcGameUtility.ConvertText("TX_QST_0001_01_003");
		string text = AcGameUtility.ConvertText("TX_QST_0001_01_002");
		string yes = AcGameUtility.ConvertText("TX_QST_0001_01_004");
		string no = AcGameUtility.ConvertText("TX_QST_0001_01_005");

		// Yes selects male and No selects female in OnSelectGenderResult; the button labels are
		// replaced right after opening.
		Singleton<AcCharaMakeController>.Instance.YesNoWindow.OpenYesNoSilent(title, text, OnSelectGenderResult, null, true);
		Singleton<AcCharaMakeController>.Instance.YesNoWindow.SetButtonText(yes, no);

		m_state = STATE.SELECT_GENDER;
	}

	private void OnSelectGenderResult(bool aIsMale)
	{
		AcUISoundController.PlayOK();

		if (aIsMale) {
			m_selectedGender = Protocol.GenderType.GENDER_TYPE_MALE;
		} else {
			m_selectedGender = Protocol.GenderType.GENDER_TYPE_FEMALE;
		}

		// The entered hero name fills the "hero" placeholder in the confirmation text.
		string text = AcGameUtility.ConvertText(
				"TX_QST_0001_02_001",
				new object[]
				{"hero", Singleton<AcCharaMakeController>.Instance.GetHeroName()}
			);
		string title = AcGameUtility.ConvertText("TX_QST_0001_02_002");
		Singleton<AcCharaMakeController>.Instance.OpenYesNoMessageWindow(title, text, OnConfirmResult);

		m_state = STATE.CONFIRM;
	}

	private void OnConfirmResult(bool aResult)
	{
		if (aResult)
		{
			ChoiceYes();
		}
		else
		{
			ChoiceNo();
		}
	}

	private void ChoiceYes()
	{
		// Name and gender are stored before the request is sent.
		AcCharaMakeDataProxy.SetHeroName(Singleton<AcCharaMakeController>.Instance.GetHeroName());
		AcCharaMakeDataProxy.SetGender(m_selectedGender);

		m_state = STATE.WAIT_CLOSE_YESNO;

		//	サーバからの返答をここでクリアしないと二回目以降に不正な通信が受け取られる
		//	上位層が進まなくなる
		m_response = null;
		m_retryCount = 0;

		m_NpcMegamiController.LoadModel(m_NpcModelName);
		m_NpcMegamiController.StartAnimation(m_NpcMegamiController.DEFAULT_TAKE);

		StartCoroutine("StateWaitServer");
	}

	private void ChoiceNo()
	{
		Singleton<AcCharaMakeController>.Instance.ChangeNameMenuFromEnd();
	}

	private IEnumerator StateWaitServer() {
		m_state = STATE.WAIT_SERVER;

		//	ジョブの設定
		int jobId = AcMasterDataAll.Instance.GetValue(m_defaultJobId);
		// Only the job id is meaningful here; gender NONE and 0 are passed for the other
		// arguments.
		AcCharaMakeDataProxy.SetJob((uint)jobId, Protocol.GenderType.GENDER_TYPE_NONE, 0);
		
		string name = Singleton<AcCharaMakeController>.Instance.GetHeroName();
		string acc_name = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AccId;
		// The server path needs network use enabled and a non-empty AccId; otherwise a local stub
		// response is built below.
		if (LcSingleton<AcNetworkManager>.Instance.IsEnableUseServer() && AcCharaMakeDataProxy.AccId != string.Empty)
		{
			string country_code = AcHspManager.GetLanguageCode();
			AcNetworkManager.RequestNetworkCreateChara(
				acc_name,
				name,
				AcGameUtility.GetPlatformType(),
				string.Empty,
				m_selectedGender,
				country_code,
				callbackRequestError
			);

			// callbackCreateCharaResponse changes the state to RECV_SERVER, which ends this wait.
			while (m_state == STATE.WAIT_SERVER) {
				yield return null;
			}
			
			//	受け取ったデータがおかしい
			if (null == m_response) {
				LcLogger.Error("Create Chara. Response is null");
				// After a one-second pause and an error dialog, the coroutine restarts itself and
				// resends the request; m_retryCount is left as it is.
				yield return new WaitForSeconds(1.0f);
				bool isEnd = false;
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(
					AcMasterDataText.GetText("TX_ERROR_CONNECTION_TITLE"),
					AcMasterDataText.GetText("TX_ERROR_CONNECTION_TEXT"), 
					delegate(bool result)
					{
						isEnd = true;
					},
					null,
					true
				);
				while (!isEnd) {
					yield return null;
				}
				StartCoroutine("StateWaitServer");
				yield break;
			} else {

				// TIME_OVER retries, EXIST_USER returns to Login, and -1 returns to name entry;
				// any other failure code just ends the coroutine.
				if (m_resHead.Header.result_code != Protocol.ResultCode.SUCCESS) {
					
					Protocol.ResultCode ret = (Protocol.ResultCode)m_resHead.Header.result_code;

					if (ret == Protocol.ResultCode.RESULT_CODE_ERROR_TIME_OVER) {
						//	キャラ作成はやり直す
						if (m_retryCount < 5) {
							m_retryCount++;
							LcLogger.Warning("Character Create is Timed out. retry[ " + m_retryCount + " ]");
							StartCoroutine("StateWaitServer");
						} else {
							m_retryCount = 0;
							StartCoroutine("StateWaitServer");
						}
					} else if (ret == Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_USER) {
						LcLogger.Error("CharaMakeEndPanel : Account is already exists");
						SceneManager.Instance.ChangeSeceneWithCloseTransition("Login");
					} else if ((int)ret == -1) {
						Singleton<AcCharaMakeController>.Instance.ChangeNameMenuFromEnd();
					}
					yield break;
				}
			}
		}
		else {
			// The local stub has user_id 0, so the login-reward check below is skipped.
			m_response                   = new Protocol.S2C_CreateChara();
			m_response.user_id           = 0;
			m_response.user_info         = new Protocol.UserInfo();
			m_response.user_facilities   = new Protocol.UserFacilities();
		}

		//	ログインIDを設定するため
		AcCharaMakeDataProxy.SetUserInfo(m_response);

		//	初回ログインリワードの状況
		if (m_response.user_id != 0) {
			// The header is cleared first so that an earlier reply cannot end the wait at once.
			m_checkUserLoginRewardHeader = null;
			AcNetworkManager.RequestNetworkCheckUserLoginReward(null);
			while (null == m_checkUserLoginRewardHeader) {
				yield return null;
			}
		}

		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.StartFirstPlay();

		if (null != m_MessageIds)
		{
			m_state = STATE.WAIT_MESSAGE;
			StartCoroutine(StateWaitMessage());
		}
		else
		{
			LcLogger.Error("CharaMakeEndPanel : Please set Text ID!");
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.Level = AcMapData.ELevel.MAP;
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Map");
		}
	}

	private IEnumerator StateWaitMessage()
	{
		// If the first message's data is missing, an error is logged and the index still advances,
		// so that id is not played again.
		if (m_messageIndex < m_MessageIds.Length)
		{
			int message_id  = m_MessageIds[m_messageIndex];
			var data        = SingletonDontDestroyGameObject<AcMessageManager>.Instance.GetMessageData(message_id);
			if (data == null)
			{
				LcLogger.Error("CharaMakeEndPanel : Please set Text ID! [ " + message_id + " ]");
			}
			else
			{
				Singleton<AcMessagePlayer>.Instance.Play(data);

				while (Singleton<AcMessagePlayer>.Instance.IsPlaying)
				{
					yield return null;
				}
			}

			m_messageIndex += 1;
		}

		// The fade waits until the message window has closed.
		while (Singleton<AcMessageWindow>.Instance.IsOpen())
		{
			yield return null;
		}

		yield return StartCoroutine (StateFadeIn ());

		// Unlike the first message, a missing message here stops all the remaining ones.
		while (m_messageIndex < m_MessageIds.Length)
		{
			int message_id  = m_MessageIds[m_messageIndex];
			var data        = SingletonDontDestroyGameObject<AcMessageManager>.Instance.GetMessageData(message_id);

			if (data == null)
			{
				LcLogger.Error("CharaMakeEndPanel : Please set Text ID! [ " + message_id + " ]");
				break;
			}

			Singleton<AcMessagePlayer>.Instance.Play(data);
			while (Singleton<AcMessagePlayer>.Instance.IsPlaying)
			{
				yield return null;
			}

			m_messageIndex += 1;
		}


		//	DungeonOption を Clear and 初期値
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.StartFloorId = (uint)0;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.StartHeroLevel = (uint)1;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.IsSatietyBoost = false;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.IsAutoPlay = false;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.Helpmate = null;

		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.Level = AcMapData.ELevel.OPENING;

		// Stage record 1 supplies the map id; its record id is used as both the stage id and the
		// dungeon id.
		AcMasterDataStageRecord record = AcMasterDataStage.Instance.GetRecord(1);
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.MapId = (int)record.MapId;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId = (int)record.Id;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.DungeonId = (int) record.Id;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StepId = 1;

		Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Dungeon");
	}

	/// <summary>
	/// Lowers alpha by delta_time / fade_time each frame, so a full fade takes about one second: at
	/// 60 fps, 1.0 drops by about 0.0167 a frame over roughly 60 frames. A partly faded sprite
	/// finishes sooner, and an alpha already at 0 skips the loop.
	/// </summary>
	private IEnumerator StateFadeIn ()
	{
		float alpha = m_spriteFade.alpha;
		float fade_time = 1.0f;

		while (alpha > 0.0f)
		{
			yield return null;
			
			float delta_time = Time.deltaTime;
			alpha -= 1.0f/fade_time * delta_time;
			if (alpha < 0.0f) alpha = 0.0f;
			m_spriteFade.alpha = alpha;
		}
		m_spriteFade.alpha = 0.0f;
	}

	private void StateWaitFadeOut() {
		FinishTween();
		SetActive(false);
	}

	/// <summary>
	/// Replies that arrive in any state other than WAIT_SERVER are logged and ignored.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackCreateCharaResponse(AcReceiveHeader aHeader, Protocol.S2C_CreateChara aRes)
	{
		if (m_state != STATE.WAIT_SERVER)
		{
			LcLogger.Error("AcCharaMakePanelEnd : Cant Recv CreateCharaResponse. now state[ " + m_state + " ]");
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}

		m_resHead = aHeader;
		m_response = aRes;
		m_state = STATE.RECV_SERVER;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Accepted in any state; StateWaitServer reads only the header.
	/// </summary>
	private ENetworkReceiveCallbackResult callbackCheckUserLoginRewardResponse(AcReceiveHeader aHeader, Protocol.S2C_CheckUserLoginReward aData)
	{
		m_checkUserLoginRewardHeader = aHeader;
		m_checkUserLoginRewardData = aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}


	private void callbackRequestError(Protocol.PrpgMessageID aMessageId, IExtensible aBody)
	{
	}

	/// <summary>
	/// Only in WAIT_CLOSE_YESNO does this clear the reply and retry count and start StateWaitServer
	/// again.
	/// </summary>
	private void MessageWindowClose()
	{
		if (m_state == STATE.WAIT_CLOSE_YESNO)
		{
			m_response = null;
			m_retryCount = 0;
			StartCoroutine("StateWaitServer");
			
		}
	}

	/// <summary>
	/// Registers both reply handlers when the panel starts; OnDestroy removes the same delegates.
	/// </summary>
	protected override void onStart()
	{
		AcNetworkManager.RegistNetworkCallbackCreateChara(callbackCreateCharaResponse);
		AcNetworkManager.RegistNetworkCallbackCheckUserLoginReward(callbackCheckUserLoginRewardResponse);
	}

	private void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackCreateChara(callbackCreateCharaResponse);
		AcNetworkManager.UnregistNetworkCallbackCheckUserLoginReward(callbackCheckUserLoginRewardResponse);
	}
}
