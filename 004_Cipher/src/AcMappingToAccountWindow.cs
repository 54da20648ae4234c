/*
 * Confirmation window for linking the account to a Google account. Yes closes the window and runs
 * the link coroutine; No just closes it, and the close tween then invokes the stored callback. On
 * success the coroutine sets the login type, shows a notice, waits for achievement sign-in and
 * calls the callback. On failure it shows an error unless the user canceled, then reopens the
 * window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcMappingToAccountWindow : AcWindowBase<AcMappingToAccountWindow> {

	//--------------------------------------------------
	// セットアップ.
	[SerializeField]
	private UIButton m_buttonYes = null;
	[SerializeField]
	private UIButton m_buttonNo = null;

	[SerializeField]
	private UILabel m_labelTitle = null;
	[SerializeField]
	private UILabel m_labelMessage = null;

	[SerializeField]
	private UILabel m_labelMappingToAccount = null;
	[SerializeField]
	private UISprite m_spriteMappingToAccount = null;

	//--------------------------------------------------
	// 定数＆構造体＆列挙型.
	
	//--------------------------------------------------
	// クラス＆デリゲート.
	
	//--------------------------------------------------
	// メンバ変数.
	private System.Action m_actionResult = null;
	/// <summary>
	/// Tells OnFinishedTween whether the coroutine, not the close, is responsible for calling
	/// m_actionResult.
	/// </summary>
	private bool m_isMapping = false;

	//--------------------------------------------------
	// publicメソッド.
	public void Open(System.Action aCallback) {
		m_actionResult = aCallback;
			m_spriteMappingToAccount.spriteName = "ui_googleplus00";
			m_labelMappingToAccount.text = AcGameUtility.ConvertText("TX_MP_MN_680900");

		WindowOpen();
	}
	
	//--------------------------------------------------
	// privateメソッド.

	private void Start() {
		m_buttonYes.onClick.Add(new EventDelegate(OnClickYes));
		m_buttonNo.onClick.Add(new EventDelegate(OnClickNo));
	}

	private void OnClickYes() {
		// Ignores taps until the open tween has finished, so taps during a transition do nothing.
		if( !IsOpenComplete() ) {
			return ;
		}

		// Set before WindowClose so the close tween does not fire the callback as well.
		m_isMapping = true;
		
		WindowClose();
		AcUISoundController.PlayOK();

		StartCoroutine(StateMappingToAccount());
	}
	
	private void OnClickNo() {
		if( !IsOpenComplete() ) {
			return ;
		}

		m_isMapping = false;
		
		WindowClose();
		AcUISoundController.PlayOK();
	}

	// トゥイーン完了.
	protected override void OnFinishedTween() {

		if( m_sequence == ESequence.Show ) {
			// オープン終了.
			SendEvent("OnWindowOpen");
			
		}
		else {
			// 閉じた.
			SendEvent("OnWindowClose");
			
			// After Yes the callback waits for the link result instead.
			if( !m_isMapping && m_actionResult != null ) {
				m_actionResult();
			}
		}
	}

	private IEnumerator StateMappingToAccount() {

		// マッピング.
		EHspMappingResult mapping_result = EHspMappingResult.SUCCESS;
		{
			bool isEnd = false;
			// Each step waits on a flag set by its callback, one frame at a time.
			AcHspManager.RequestMappingToGoogleAccount(true, (EHspMappingResult result) => {
				mapping_result = result;
				isEnd = true;
			});

			while( !isEnd ) {
				yield return null;
			}
		}

		if( mapping_result == EHspMappingResult.SUCCESS ) {

			// GAME+
			AcTownDataProxy.SetLoginType(ELOGIN_TYPE.GOOGLE);
		
			string title   = AcGameUtility.ConvertText("TX_HSP_MAPPING_SUCCESS_TITLE");
			string message = AcGameUtility.ConvertText("TX_HSP_MAPPING_SUCCESS_TEXT");
					
			bool isEnd = false;
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(
                title, message,
				(bool aResult) => {
					isEnd = true;
				},
				null,
				true);
			
			while( !isEnd ) {
				yield return null;
			}

			// Achievement sign-in runs only after the notice is dismissed; its result is not
			// checked.
			isEnd = false;
			{
				AcAchievementManager.Authenticate((bool result) => {
					isEnd = true;
				});
			}
			while( !isEnd ) {
				yield return null;
			}

			if( m_actionResult != null ) {
				m_actionResult();
			}
		} else {
			if( mapping_result != EHspMappingResult.CANCELED ) {
				string title   = AcGameUtility.ConvertText("TX_HSP_MAPPING_ERROR_TITLE");
				string message = AcGameUtility.ConvertText("TX_HSP_MAPPING_ERROR_TEXT");
						
				bool isEnd = false;
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(
					title, message,
					(bool aResult) => {
						isEnd = true;
					},
					null,
					true);
				
				while( !isEnd ) {
					yield return null;
				}
			}

			// Reopening leaves m_isMapping set until the user picks again.
			WindowOpen();
		}
	}
}
