/*
 * Offers a login menu that signs in through the LINE app provider, plus logout. It reports results
 * through a shared static text field that the nested callbacks fill and OnGUI draws. Like the
 * sibling menus, it starts disabled and swaps `enabled` with HSPExample to return to the main
 * screen. On resume it calls Login again if a session is active.
 */
using UnityEngine;

public class LineGameCoreExample : MonoBehaviour {

	/// <summary>
	/// Static so the nested callbacks can write results.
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
		// Calls Login only when the app returns from a pause with a session already active, and
		// passes no callback, so the pane stays as it is.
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
		if (HSPGUI.Button("Login")) {
			// Names the provider explicitly, unlike the boolean overload used on resume.
			HSPCore.GetInstance().Login(HSPCore.HSPOAuthProviderType.LINE_APP, new CallbackLogin (), null);
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Logout")) {
			HSPCore.GetInstance().Logout(new CallbackLogout());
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

	public class CallbackLogin : HSPCore.HSPLoginCB
	{
		public void OnLogin(HSPResult result, bool isPlayable)
		{
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
			if (result.IsSuccess ()) {
				// A successful login whose isPlayable is false shows only the status line and does
				// not refresh the main view.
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
			// Overwrites any earlier login output before the session state is appended.
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
			if (result.IsSuccess ()) {
				textString += HSPExampleUtil.GetDisplayCallbackResult ("Is Logged in", HSPCore.IsLoggedIn);
			}
		}
	}
}
