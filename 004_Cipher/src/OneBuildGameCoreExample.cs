/*
 * Drives login, account mapping, logout, withdrawal, service-property loading and short-term
 * ticket loading from one menu. Selection grids choose an index that switch statements turn into a
 * provider or mapping enum. A text field decides whether mapping overwrites. Each request's
 * callback, or in one case an inline delegate, replaces the shared static result text. OnGUI
 * redraws that text each frame in the right-hand pane. The menu toggles `enabled` with the sibling
 * HSPExample component to move between screens.
 */
using UnityEngine;
using System;

public class OneBuildGameCoreExample : MonoBehaviour {

	/// <summary>
	/// Static so the nested callbacks and the inline delegate can all write the displayed result.
	/// </summary>
	private static string textString = string.Empty;
    private Vector2 scrollPosition = Vector2.zero;

	void Awake()
	{
		this.enabled = false;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			this.GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}
	}

	void OnApplicationPause(bool isPaused)
	{
		// Calls Login only when the app returns from a pause with a session active; no callback is
		// passed, so the pane does not change.
		if (HSPCore.GetInstance() != null && HSPCore.IsLoggedIn && !isPaused) {
			HSPCore.GetInstance().Login(false, null, null);
		}
	}

	void OnGUI()
	{
		HSPGUI.PresetGUI();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		
		GUILayout.BeginVertical();

		if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
               scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
            }
        }

        scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.MinWidth(HSPGUI.MenuWidth));

        if (HSPGUI.Button("Back to main")) {
			this.GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}
		GUILayout.Space(10);

		GUILayout.BeginVertical("Box");
		// The returned index follows the order of oauthProviderTypes, and it is stored back so the
		// choice persists across frames.
		selectedOAuthProviderType = HSPGUI.SelectionGrid(selectedOAuthProviderType, oauthProviderTypes, 1, GUILayout.Width(Screen.width/2)); 
		if (HSPGUI.Button("Login")) {
			// Starts as ONEBUILD so index 4, which has no case below, falls through default and
			// keeps it.
			HSPCore.HSPOAuthProviderType type = HSPCore.HSPOAuthProviderType.ONEBUILD;
			switch(selectedOAuthProviderType)
			{
			case 0 :
				type = HSPCore.HSPOAuthProviderType.KAKAO; break;
			case 1 :
				type = HSPCore.HSPOAuthProviderType.NAVER; break;
			case 2 :
				type = HSPCore.HSPOAuthProviderType.GOOGLE_PLAY; break;
			case 3 :
				type = HSPCore.HSPOAuthProviderType.GAME_CENTER; break;
			default : break;
			}

			HSPCore.GetInstance().Login(type, new CallbackLogin (), null);
		}
		GUILayout.EndVertical();
		
		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Logout")) {
			HSPCore.GetInstance().Logout(new CallbackLogout ());
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		// The grid index follows the order of mappingTypes.
		selectedMappingType = HSPGUI.SelectionGrid(selectedMappingType, mappingTypes, 1, GUILayout.Width(Screen.width/2)); 
		HSPGUI.LabelAndTextField ("Overwrite?(Y/N)", ref overwrite);
		if (HSPGUI.Button("Mapping account")) {
			// GAME_CENTER is the starting value because index 1 has no case: choosing the second
			// grid entry reaches default and keeps it, matching mappingTypes[1].
			HSPCore.HSPMappingType type = HSPCore.HSPMappingType.GAME_CENTER;
			switch(selectedMappingType)
			{
			case 0 :
				type = HSPCore.HSPMappingType.GOOGLE_PLAY; break;
			case 2 :
				type = HSPCore.HSPMappingType.ONE; break;
			case 3 :
				type = HSPCore.HSPMappingType.KAKAO_FRIEND; break;
			default : break;
			}

			// ToUpper accepts "y" or "n" as well; any other text, such as "yes", sends no mapping
			// request.
			if(overwrite.ToUpper() == "Y")
			{ 
				HSPCore.GetInstance().RequestMappingToAccount(type, true, new CallbackReqRemapping());
			}
			else if(overwrite.ToUpper() == "N")
			{
				HSPCore.GetInstance().RequestMappingToAccount(type, false, new CallbackReqRemapping());
			}

		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Withdraw\n account")) {
			HSPCore.GetInstance().WithdrawAccount(new CallbackWithdrawAccount ());
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Load service\n properties")) {
			HSPCore.GetInstance ().GetServiceProperties ().LoadServiceProperties (new CallbackLoadServiceProperties ());
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Load\n short-term ticket")) {
			// An inline delegate writes straight to the static text, and the ticket is appended
			// only on success.
			HSPCore.GetInstance().LoadShortTermTicket (delegate(HSPResult result, string ticket) {
				textString = HSPExampleUtil.GetDisplayHSPResult(result);

				if (result.IsSuccess ()) {
					textString += HSPExampleUtil.GetDisplayCallbackResult ("Short-term ticket", ticket);
				}
			});
		}
		GUILayout.EndVertical();

		GUILayout.EndScrollView();
		GUILayout.EndVertical();
		
		GUILayout.BeginVertical();
		Rect resultArea = GUILayoutUtility.GetRect(Screen.width / 2, Screen.height);
		GUI.TextArea(resultArea, textString);
		GUILayout.EndVertical();
		
		GUILayout.EndHorizontal();
		HSPGUI.RestoreGUI();
	}

	/// <summary>
	/// Defaults to 0, so the first grid entry (KAKAO) is preselected.
	/// </summary>
	private int selectedOAuthProviderType;
	/// <summary>
	/// The order here must match the case numbers in the provider switch in OnGUI.
	/// </summary>
	private string[] oauthProviderTypes = new string[] { 
		HSPCore.HSPOAuthProviderType.KAKAO.ToString(),
		HSPCore.HSPOAuthProviderType.NAVER.ToString(),
		HSPCore.HSPOAuthProviderType.GOOGLE_PLAY.ToString(),
		HSPCore.HSPOAuthProviderType.GAME_CENTER.ToString(),
		HSPCore.HSPOAuthProviderType.ONEBUILD.ToString()
	}; 

	/// <summary>
	/// Defaults to "N", so mapping does not overwrite unless the user types Y.
	/// </summary>
	private string overwrite = "N";
	private int selectedMappingType;
	/// <summary>
	/// The order here must match the case numbers in the mapping switch, including the GAME_CENTER
	/// default at index 1.
	/// </summary>
	private string[] mappingTypes = new string[] { 
		HSPCore.HSPMappingType.GOOGLE_PLAY.ToString(),
		HSPCore.HSPMappingType.GAME_CENTER.ToString(),
		HSPCore.HSPMappingType.ONE.ToString(),
		HSPCore.HSPMappingType.KAKAO_FRIEND.ToString()
	}; 

	public class CallbackLogin : HSPCore.HSPLoginCB
	{
		public void OnLogin(HSPResult result, bool isPlayable)
		{
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
			if (result.IsSuccess ()) {
				// When isPlayable is false, a successful login shows only the status line.
				if (isPlayable) {
					FindObjectOfType<HSPExample> ().SetMainViewString ();
					textString += HSPExampleUtil.GetDisplayCallbackResult ("Member No", HSPCore.GetInstance ().GetMemberNo ());
					textString += HSPExampleUtil.GetDisplayCallbackResult ("Ticket", HSPCore.GetInstance ().GetTicket ());
					textString += HSPExampleUtil.GetDisplayCallbackResult ("Is Logged in", HSPCore.IsLoggedIn);
					textString += HSPExampleUtil.GetDisplayCallbackResult ("Login type", HSPCore.GetInstance ().GetLoginType ());
				}
			}
		}
	}
	
	public class CallbackLogout : HSPCore.HSPLogoutCB
	{
		public void OnLogout(HSPResult result)
		{
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
			if (result.IsSuccess ()) {
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Is Logged in", HSPCore.IsLoggedIn);
			}
		}
	}

	public class CallbackReqRemapping : HSPCore.HSPReMappingAndMemberNoCB
	{
		/// <summary>
		/// On success it shows the now-current member number, ticket and login type.
		/// </summary>
		public void OnIdpIDMap(HSPResult result, long prevMemberNo)
		{
			textString = HSPExampleUtil.GetDisplayHSPResult(result);

			if (result.IsSuccess ()) {
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Member No", HSPCore.GetInstance ().GetMemberNo ());
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Ticket", HSPCore.GetInstance ().GetTicket ());
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Login type", HSPCore.GetInstance ().GetLoginType ());
			} else {
				// Only this one failure code also shows prevMemberNo; other failures show just the
				// status line.
				if(result.GetCode () == 1310829)
				{
					textString += HSPExampleUtil.GetDisplayCallbackResult ("Previous Member No", prevMemberNo);
				}
			}
		}
	}

	public class CallbackWithdrawAccount : HSPCore.HSPWithdrawAccountCB
	{
		public void OnAccountWithdraw(HSPResult result)
		{
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
		}
	}

	public class CallbackLoadServiceProperties : HSPServiceProperties.HSPLoadServicePropertiesCB
	{
		public void OnServicePropertiesLoad(HSPResult result)
		{
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
			// Unlike the Kakao menu, the URLs are appended only after a successful load.
			if (result.IsSuccess ()) {
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Smart Terms URL", HSPCore.GetInstance ().GetServiceProperties ().GetWebURL (HSPServiceProperties.HSPWebName.SMART_TERMS));
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Personal Info Collection URL", HSPCore.GetInstance ().GetServiceProperties ().GetWebURL (HSPServiceProperties.HSPWebName.PERSONAL_INFORMATION));
			}
		}
	}
}
