/*
 * Sets up the character-creation scene and runs the optional flow that links a guest login to a
 * Google account. Start is a coroutine that waits for four master-data singletons, shows the link
 * button only for guest logins, plays the open transition and starts the menu one second later. A
 * click on the button starts StateMappingToAccount, which chains a confirmation dialog, the
 * mapping request, an optional logout and a result message. Each step waits by polling a local
 * flag that the step's callback sets. m_isMappingRunning blocks a second run; it is cleared on
 * cancel or failure, while success reloads the Login scene instead.
 */
using UnityEngine;
using System.Collections;
public class AcCharaMakeManager : MonoBehaviour {
	[SerializeField]
	private UILabel					m_labelMappingToAccount;
	[SerializeField]
	private UISprite				m_spriteMappingToAccount;
	[SerializeField]
	private GameObject				m_goMappingToAccountRoot;
 	private bool					m_isMappingRunning;

	public bool IsMappingRunning { get { return m_isMappingRunning; } }

	public void OnClickMappingToAccountButton(){
		// Ignore clicks while a mapping flow is already running; only the coroutine clears the
		// flag.
		if (m_isMappingRunning) {
			return;
		}
		m_isMappingRunning = true;
		StartCoroutine(StateMappingToAccount());
	}

	/// <summary>
	/// Each block below opens an asynchronous dialog or request, then yields one frame at a time
	/// until its callback sets is_end.
	/// </summary>
	IEnumerator StateMappingToAccount(){
		bool is_result = false;
		string title = AcGameUtility.ConvertText("TX_HSP_MAPPING_RESUME_TITLE");
		string text = AcGameUtility.ConvertText("TX_HSP_MAPPING_RESUME_TEXT");
		
		{
			bool is_end = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesNo(title, text, delegate(bool result) {
				is_result = result;
				is_end    = true;
			}, null, true);

			while (!is_end) {
				yield return null;
			}
		}
		// Declining the confirmation releases the guard and ends the flow without a request.
		if (!is_result) {
			m_isMappingRunning = false;
			yield break;
		}

		// The callback overwrites this value before it is read, because the loop below waits for
		// is_end.
		EHspMappingResult mapping_result = EHspMappingResult.SUCCESS;
		{
			bool is_end = false;
			AcHspManager.RequestMappingToGoogleAccount(false, delegate(EHspMappingResult result) {
				mapping_result = result;
				is_end         = true;
			});

			while (!is_end) {
				yield return null;
			}
		}

		if (mapping_result == EHspMappingResult.SUCCESS || mapping_result == EHspMappingResult.ALREADY_MAPPED) {
			// 成功 or 既に紐付け済み
			AcTownDataProxy.SetLoginType(ELOGIN_TYPE.GOOGLE);

			// For an account that was already linked, wait until the login is complete, then log
			// out and wait for the logout to finish before showing the success message.
			if (mapping_result == EHspMappingResult.ALREADY_MAPPED) {
				// 名前入力前にすでに紐付け済みの場合は、ログアウトしてから、ロビーに戻る
				while (!AcHspManager.IsLogined()) {
					yield return null;
				}
				
				AcHspManager.Logout();
				
				while (AcHspManager.IsLogined()) {
					yield return null;
				}
			}

			// メッセージ
			string message_title = AcGameUtility.ConvertText("TX_HSP_MAPPING_SUCCESS_TITLE");
			string message_text  = AcGameUtility.ConvertText("TX_HSP_MAPPING_SUCCESS_TEXT");

			{
				bool is_end = false;
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(message_title, message_text, delegate(bool aResult) {
					is_end = true;
				}, null, true);
				
				while (!is_end) {
					yield return null;
				}
			}

			// 名前入力を表示するため、シーンをリロード
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Login");
		} else {
			// Results other than SUCCESS, ALREADY_MAPPED or ERROR show no message and only release
			// the guard.
			if (mapping_result == EHspMappingResult.ERROR) {
				// エラー
				string message_title = AcGameUtility.ConvertText("TX_HSP_MAPPING_ERROR_TITLE");
				string message_text  = AcGameUtility.ConvertText("TX_HSP_MAPPING_ERROR_TEXT");

				bool is_end = false;
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(message_title, message_text, delegate(bool aResult) {
					is_end = true;
				}, null, true);

				while (!is_end) {
					yield return null;
				}
			}

			m_isMappingRunning = false;
		}
	}

	// Use this for initialization
	private IEnumerator Start () {
		AcIndicatorBase<AcActivityIndicator>.Begin();

		// All four master-data sets must report ready before the menus are touched.
		while (!Singleton<AcMasterDataFileId>.Instance.IsReady() 		||
			   !Singleton<AcMasterDataText>.Instance.IsReady() 			||
		       !Singleton<AcMasterDataAll>.Instance.IsReady()			||
		       !Singleton<AcMasterDataRandomName>.Instance.IsReady()	) {
			yield return null;
		}

		yield return null;

		Singleton<AcCharaMakeController>.Instance.SetAllMenuActive(true);

		// アカウント紐付ボタンの表示切り替え
		if (AcCharaMakeDataProxy.GetLoginType() == ELOGIN_TYPE.GUEST) {
			m_goMappingToAccountRoot.SetActive(true);
			// アイコン変更
			m_spriteMappingToAccount.spriteName = "ui_googleplus00";
			m_labelMappingToAccount.text        = AcGameUtility.ConvertText("TX_MP_MN_680900");
		}
		else {
			// Googleアカウントは表示しない
			m_goMappingToAccountRoot.SetActive(false);
		}

		yield return null;

		Singleton<AcCharaMakeController>.Instance.SetAllMenuActive(false);

		AcIndicatorBase<AcActivityIndicator>.End();

		SceneManager.Instance.PlayOpenTransition();
		// The menu starts one second after the open transition begins.
		yield return new WaitForSeconds(1);
		Singleton<AcCharaMakeController>.Instance.StartMenu();
		AcIndicatorBase<AcDownloadIndicator>.SetEnable(false);
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	private void OnDestroy() 
	{
		// Turns back on the download indicator that Start disabled.
		AcIndicatorBase<AcDownloadIndicator>.SetEnable(true);
	}
}
