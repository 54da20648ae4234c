/*
 * Builds an on-screen test menu for one set of login-service calls: login, logout, account
 * withdrawal and loading service properties. Each button hands the call a new instance of one of
 * the nested callback classes. When that callback runs, it overwrites the shared static result
 * text with the outcome. Every OnGUI pass draws that text in the right-hand pane. The menu is
 * switched on and off by toggling `enabled` on this component and on the sibling HSPExample
 * component.
 */
using UnityEngine;

public class KakaoGameCoreExample : MonoBehaviour {

	/// <summary>
	/// Static so the nested callback classes, which hold no reference to this component, can write
	/// results that OnGUI then draws.
	/// </summary>
	private static string textString = string.Empty;
    private Vector2 scrollPosition = Vector2.zero;

	void Awake()
	{
		// Starts disabled, so OnGUI and Update only run once the sibling HSPExample component
		// enables this menu.
		this.enabled = false;
	}

	void Update()
	{
		// Escape hands control back to HSPExample, the same way the "Back to main" button does.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			this.GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}
	}

	void OnApplicationPause(bool isPaused)
	{
		// Runs only on resume (isPaused false) and only while a session is logged in; it calls
		// Login again with no callback, so the result pane does not change.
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

		// Scrolls by hand from the first touch's drag: a move of 15 pixels up adds 15 to
		// scrollPosition.y.
		if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
               scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
            }
        }

        // Every Begin call in this method must be matched by its End call below, or the layout
        // pass fails.
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.MinWidth(HSPGUI.MenuWidth));

		if (HSPGUI.Button("Back to main")) {
			this.GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}
		GUILayout.Space(10);

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Login")) {
			HSPCore.GetInstance().Login(true, new CallbackLogin(), null);
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Logout")) {
			HSPCore.GetInstance().Logout(new CallbackLogout ());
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

		GUILayout.EndScrollView();
		GUILayout.EndVertical();

		GUILayout.BeginVertical();
		// Reserves half the screen width for the result pane.
		Rect resultArea = GUILayoutUtility.GetRect(Screen.width / 2, Screen.height);
		GUI.TextArea(resultArea, textString);
		GUILayout.EndVertical();

		GUILayout.EndHorizontal();
		HSPGUI.RestoreGUI();
	}

	public class CallbackLogin : HSPCore.HSPLoginCB
	{
		public void OnLogin(HSPResult result, bool isPlayable)
		{
			// Each reply replaces the previous text instead of adding to it.
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
			if (result.IsSuccess ()) {
				FindObjectOfType<HSPExample>().SetMainViewString ();
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Member No", HSPCore.GetInstance ().GetMemberNo ());
                textString += HSPExampleUtil.GetDisplayCallbackResult ("Ticket", HSPCore.GetInstance ().GetTicket());
                textString += HSPExampleUtil.GetDisplayCallbackResult ("Is Logged in", HSPCore.IsLoggedIn);
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Login type", HSPCore.GetInstance ().GetLoginType ());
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
			// These URLs are appended even when the load failed, because this callback does not
			// check IsSuccess.
			textString += HSPExampleUtil.GetDisplayCallbackResult ("Smart Terms URL", HSPCore.GetInstance ().GetServiceProperties ().GetWebURL (HSPServiceProperties.HSPWebName.SMART_TERMS));
			textString += HSPExampleUtil.GetDisplayCallbackResult ("Personal Info Collection URL", HSPCore.GetInstance ().GetServiceProperties ().GetWebURL (HSPServiceProperties.HSPWebName.PERSONAL_INFORMATION));
		}
	}
}
