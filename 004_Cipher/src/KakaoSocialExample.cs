/*
 * Lets a user convert between identity-provider IDs and member numbers in either direction. Each
 * lookup sends one value typed into a text field. Each callback rewrites the shared static result
 * text with the result and, on success, one block per returned pair. The menu is enabled and
 * disabled by toggling `enabled`, handing control to the sibling HSPExample component in the same
 * way as the other example menus.
 */
using UnityEngine;
using System.Collections.Generic;

public class KakaoSocialExample : MonoBehaviour {

	/// <summary>
	/// Static so the nested callback classes can write the text that OnGUI displays.
	/// </summary>
	private static string textString = string.Empty;
    private Vector2 scrollPosition = Vector2.zero;

	/// <summary>
	/// Back the two text fields; they keep their typed values between frames because they are
	/// instance fields.
	/// </summary>
	private string idpId = string.Empty;
	private string memberNo = string.Empty;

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

		// Passed by ref so the field can write the user's edit straight back into idpId.
		HSPGUI.LabelAndTextField ("IDP ID", ref idpId);

		if (HSPGUI.Button("Query\n member No")) {
			List<string> idpIDs = new List<string> ();

			// An empty field leaves the list empty, and the guard below then skips the request
			// entirely.
			if (!string.IsNullOrEmpty (idpId)) {
				idpIDs.Add(idpId);
			}

			if (idpIDs.Count > 0) {
				HSPSocial.QueryHSPMemberNos (idpIDs, new CallbackQueryHSPMemberNo ());
			}
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");

		HSPGUI.LabelAndTextField ("Member No", ref memberNo);

		if (HSPGUI.Button("Query\n IDP ID")) {
			List<long> memberNos = new List<long> ();

			long parsedMemberNo;
			// Only a numeric entry is sent: "42" becomes a one-item list {42}, while "12a" or an
			// empty field makes no call.
			if (!string.IsNullOrEmpty (memberNo) && long.TryParse (memberNo, out parsedMemberNo)) {
				memberNos.Add(parsedMemberNo);
			}

			if (memberNos.Count > 0) {
				HSPSocial.QueryIdpIds (memberNos, new CallbackQueryIdpId ());
			}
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

	public class CallbackQueryHSPMemberNo : HSPSocial.HSPQueryHSPMemberNosCB
	{
		public void onHSPMemberNosReceive(Dictionary<string, long> memberNoDic, HSPResult result)
		{
			// The status line replaces earlier output before any pairs are appended.
			textString = HSPExampleUtil.GetDisplayHSPResult(result);

			if (result.IsSuccess ()) {
				// Each dictionary entry adds an ID line, a member-number line and a blank
				// separator line; an empty dictionary leaves only the status line.
				foreach (KeyValuePair<string, long> entry in memberNoDic) {
					textString += HSPExampleUtil.GetDisplayCallbackResult ("IDP ID", entry.Key);
					textString += HSPExampleUtil.GetDisplayCallbackResult ("Member No", entry.Value);
					textString += "\n";
				}
			}
		}
	}

	public class CallbackQueryIdpId : HSPSocial.HSPQueryIdpIdsCB
	{
		public void onOauthIDsReceive(Dictionary<long, string> IdpIdDic, HSPResult result)
		{
			textString = HSPExampleUtil.GetDisplayHSPResult(result);

			if (result.IsSuccess ()) {
				foreach (KeyValuePair<long, string> entry in IdpIdDic) {
					textString += HSPExampleUtil.GetDisplayCallbackResult ("Member No", entry.Key);
					textString += HSPExampleUtil.GetDisplayCallbackResult ("IDP ID", entry.Value);
					textString += "\n";
				}
			}
		}
	}
}
