/*
 * A Unity test screen that stays disabled until the HSPExample component on the same object
 * enables it, and hands control back when Escape or the back button is pressed. Each frame OnGUI
 * draws a scrollable column of buttons on the left and a text area on the right. The buttons call
 * HSP messaging, reporting and device-utility functions. Results from direct calls, inline
 * delegates and the nested callback classes all go into the static textString. Because OnGUI
 * redraws every frame, text written later by a callback shows up on the next frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UtilExample : MonoBehaviour {

	/// <summary>
	/// Scroll offset of the button column, kept between frames; a touch drag changes it as well as
	/// the scroll view itself.
	/// </summary>
	private Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// Only the exact text "N" turns notifications off; "n", an empty field or any other text
	/// leaves them on.
	/// </summary>
	private string pushNoti = "Y";
	private string neloMessage = "test msg";
	/// <summary>
	/// Static so the nested callback classes, which hold no reference to a UtilExample instance,
	/// can write the displayed result.
	/// </summary>
	private static string textString = string.Empty;

	void Awake() {
		// Starts disabled so its GUI and Escape handling run only after HSPExample switches to
		// this screen.
		this.enabled = false;
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape) == true) {
			this.GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}
	}

	void OnGUI() {
		HSPGUI.PresetGUI();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();

		// Drag scrolling for touch screens: while the first touch moves, its vertical delta is
		// added, so a 15-unit drag raises scrollPosition.y by 15.
		if (Input.touchCount > 0) {
			if(Input.GetTouch(0).phase == TouchPhase.Moved) {
				scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
			} 
		}

		// Must stay paired with the EndScrollView call after the last button, or the GUILayout
		// groups become unbalanced.
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.MinWidth(HSPGUI.MenuWidth));
		
		if (HSPGUI.Button("Back to main")) {
			this.GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}

		GUILayout.Space(10);

		// Set push notification
		GUILayout.BeginVertical("Box");
		HSPGUI.LabelAndTextField("Push notification on/off(Y/N)", ref pushNoti);
		if (HSPGUI.Button("Set push\n notification")) {
			bool notiOn = true;
			if (pushNoti == "N") {
				notiOn = false;
			}
			// The button only sends the request; the outcome arrives later in
			// CallbackSetPushNotification.
			HSPMessage.SetPushNotification(notiOn, new CallbackSetPushNotification());
		}
		GUILayout.EndVertical();

		// Hangame Address Book Info
		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Address Book Info")) {
			HSPUtil.QueryAddressBookInfos(new CallbackAddressBookInfo());
		}
		GUILayout.EndVertical();

		// Report Indicator
		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Report Indicator")) {
			// Sends one fixed indicator, level "3", under the "login" log type.
			Dictionary<string, string> indicators = new Dictionary<string, string>();
			indicators.Add("level", "3");
			HSPBip.ReportGameLogData("login", indicators);
		}
		GUILayout.EndVertical();

		// Report Nelo
		GUILayout.BeginVertical("Box");
		HSPGUI.LabelAndTextField("Message", ref neloMessage);
		if (HSPGUI.Button("Report NELO Log")) {
			HSPBip.ReportNeloLog(HSPBip.HSPNeloLogLevel.DEBUG, neloMessage);
		}
		GUILayout.EndVertical();

		// SystemLanguageCode
		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("System Language Code")) {
			// Replaces any earlier result rather than appending to it.
			textString = HSPExampleUtil.GetDisplayCallbackResult("System Language code", HSPUtil.GetSystemLanguageCode());
		}
		GUILayout.EndVertical();

		// Device country code
		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Country Code")) {
			textString = HSPExampleUtil.GetDisplayCallbackResult("Country code", HSPUtil.GetCountryCode());
		}
		GUILayout.EndVertical();

		// Device carrier info
		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Carrier Info")) {
			textString = HSPExampleUtil.GetDisplayCallbackResult("Carrier name", HSPUtil.GetCarrierName());
			// Carrier name and code are joined into one result, so this appends instead of
			// replacing.
			textString += HSPExampleUtil.GetDisplayCallbackResult("Carrier code", HSPUtil.GetCarrierCode());
		}
		GUILayout.EndVertical();

		// Check user auth valid
		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Hangame User\n Auth Valid")) {
			// The delegate may run after this frame; it replaces the text with the result status,
			// the last auth date and whether auth is needed.
			HSPUtil.CheckHangameUserAuthValid(delegate(HSPResult result, string lastAuthDate, bool isNeedUserAuth) {
				textString = HSPExampleUtil.GetDisplayHSPResult(result);
				textString += HSPExampleUtil.GetDisplayCallbackResult("Last auth date", lastAuthDate);
				textString += HSPExampleUtil.GetDisplayCallbackResult("Is need User Auth?", isNeedUserAuth);
			});
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Launch\n Hangame User Auth View")) {
			string url = HSPUtil.GetHangameUserAuthValidUrl();
			// A null URL is shown as a message instead of opening a web view with no address.
			if (url != null) {
				HSPUiUri uiUri = HSPUiFactory.GetUiUri("webview");
				uiUri.SetParameter("_title", "Hangame user auth view");
				uiUri.SetParameter("_gnbShow", "false");
				uiUri.SetParameter("weburl", url);
				HSPUiLauncher.GetInstance().Launch(uiUri);
			} else {
				textString = "Hangame User Auth Valid Url is NULL!!";
			}
		}
		GUILayout.EndVertical();

		// Check toast user auth valid
		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Toast User\n Auth Valid")) {
			HSPUtil.CheckToastUserAuthValid(delegate(HSPResult result, string lastAuthDate, bool isNeedUserAuth) {
				textString = HSPExampleUtil.GetDisplayHSPResult(result);
				textString += HSPExampleUtil.GetDisplayCallbackResult("Last auth date", lastAuthDate);
				textString += HSPExampleUtil.GetDisplayCallbackResult("Is need User Auth?", isNeedUserAuth);
			});
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button("Launch\n Toast User Auth View")) {
			string url = HSPUtil.GetToastUserAuthValidUrl(HSPUtil.HSPToastAuthType.BOTH);
			if (url != null) {
				HSPUiUri uiUri = HSPUiFactory.GetUiUri("webview");
				uiUri.SetParameter("_title", "Toast user auth view");
				uiUri.SetParameter("_gnbShow", "false");
				uiUri.SetParameter("weburl", url);
				HSPUiLauncher.GetInstance().Launch(uiUri);
			} else {
				textString = "Toast User Auth Valid Url is NULL!!";
			}
		}
		GUILayout.EndVertical();

		GUILayout.EndScrollView();
		GUILayout.EndVertical();

		// Result View Area
		GUILayout.BeginVertical();
		// Takes half the screen width beside the menu for the result text.
		Rect rect = GUILayoutUtility.GetRect(Screen.width / 2, Screen.height);
		GUI.TextArea(rect, textString);
		GUILayout.EndVertical();

		GUILayout.EndHorizontal();
		// Pairs with PresetGUI at the top of OnGUI.
		HSPGUI.RestoreGUI();
	}


	public class CallbackAddressBookInfo : HSPUtil.HSPAddressBookInfoCB {

		/// <summary>
		/// On failure only the result line is shown. On success the total count is appended, then a
		/// name and a phone number for each entry, so two entries add five parts.
		/// </summary>
		public void onReceive(List<HSPAddressBookPersonalInfo> addressBookPersonalInfos, HSPResult result) {
			UtilExample.textString = HSPExampleUtil.GetDisplayHSPResult(result);
			if (result.IsSuccess()) {
				UtilExample.textString += HSPExampleUtil.GetDisplayCallbackResult("Total count", addressBookPersonalInfos.Count);
				foreach (HSPAddressBookPersonalInfo addressBookPersonalInfo in addressBookPersonalInfos) {
					UtilExample.textString += HSPExampleUtil.GetDisplayCallbackResult("Name", addressBookPersonalInfo.GetName());
					UtilExample.textString += HSPExampleUtil.GetDisplayCallbackResult("Phone no", addressBookPersonalInfo.GetPhoneNo());
				}
			}
		}
	}


	public class CallbackSetPushNotification : HSPMessage.HSPSetPushNotificationCB {

		/// <summary>
		/// Replaces the displayed text with just this call's result.
		/// </summary>
		public void OnPushNotificationSet(HSPResult result) {
			UtilExample.textString = HSPExampleUtil.GetDisplayHSPResult(result);
		}
	}
}
