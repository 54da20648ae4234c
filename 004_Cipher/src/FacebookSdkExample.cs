/*
 * A debug screen for Facebook SDK calls, laid out like the other example screens, with buttons on
 * the left and a result text area on the right. Each button runs a delegate through ButtonGUI, and
 * every SDK callback writes its outcome into textString through LogFB, so the text area shows only
 * the latest result. The Graph API box sends a GET for whatever path is typed.
 */
using UnityEngine;
using System;
using Facebook;

public class FacebookSdkExample : MonoBehaviour {
	Vector2 scrollPosition = Vector2.zero;
	string textString = string.Empty;
	/// <summary>
	/// Default path for the FB API button; the user can edit it in the text field.
	/// </summary>
	string graphApiString = "me/friends";

	void OnGUI() {
		HSPGUI.PresetGUI();
		
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		
		// Begin left menu
		GUILayout.BeginVertical();
		// Same manual touch scrolling as the other screens: each Moved touch adds its vertical
		// delta to the offset.
		if(Input.touchCount > 0) {
			if(Input.GetTouch(0).phase == TouchPhase.Moved) {
				scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
			}
		}
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.MinWidth(HSPGUI.MenuWidth));
		
		if (HSPGUI.Button("Back to main") )
		{
			GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}
		
		GUILayout.Space(10);
		ButtonGUI("FB Init", delegate() {
			FB.Init(delegate()  {
				textString = "Facebook Init Success";
			} );
		});
		ButtonGUI("FB Login", delegate() {
			FB.Login("email,user_friends,publish_actions", delegate(FBResult result) {
				LogFB ("Login", result);
			});
		});
		ButtonGUI("FB Logout", delegate() {
			FB.Logout ();
			textString = "Facebook Logout!!";
		});
		ButtonGUI("FB Access Token", delegate() {
			textString = "Access Token : " + FB.AccessToken;
		});
		ButtonGUI("AppRequest", delegate() {
			Facebook.FacebookDelegate callback = delegate(FBResult result) {
				LogFB("AppRequest", result);
			};
			FB.AppRequest("Come on!!", null, null, null, null, string.Empty, string.Empty, callback);
		});
		ButtonGUI("Dialog-based Feed", delegate() {
			FB.Feed(string.Empty, "http://www.sample-game.example", string.Empty, string.Empty, string.Empty,
			        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
			        null, delegate(FBResult result) { LogFB("Feed(Dialog)", result);} );
		});
		
		ButtonGUI("API-based Feed", delegate() {
			FB.API("me/feed?message=I+am+the+king&link=http://www.sample-game.example", 
			       Facebook.HttpMethod.POST, delegate(FBResult result) {
				LogFB("Feed(API)", result);
			});
		});
			
		ButtonGUI("GetDeepLink", delegate() {
			FB.GetDeepLink(delegate(FBResult result) {
				LogFB("GetDeepLink", result);
			});
		});

		
		GUILayout.BeginVertical("Box");
		HSPGUI.LabelAndTextField("URI", ref graphApiString);
		if(HSPGUI.Button ("FB API")) {
			FB.API (graphApiString, Facebook.HttpMethod.GET, LogGraphAPI);
		}
		GUILayout.EndVertical();
		
		GUILayout.EndScrollView();
		GUILayout.EndVertical();
		// End left menu
		
		// Begin right textview
		GUILayout.BeginVertical();
		Rect textAreaRect = GUILayoutUtility.GetRect(Screen.width / 2, Screen.height);
		GUI.TextArea(textAreaRect, textString);
		GUILayout.EndVertical();
		// End right textview
		
		GUILayout.EndHorizontal();
		HSPGUI.RestoreGUI();
	}

	void LogGraphAPI(FBResult result) {
		LogFB("Graph API", result);
	}

	void LogFB(string apiName, FBResult result) {
		// apiName is placeholder {2} yet appears first, so a Login result reads "Facebook Login
		// result : " followed by the result text, a comma and the error.
		textString = string.Format("Facebook {2} result : {0},{1}", result.Text, result.Error, apiName);
	}

	/// <summary>
	/// Draws one boxed button and runs onClick at once, in the same OnGUI pass, when it is clicked;
	/// the SDK calls inside report back later through their own callbacks.
	/// </summary>
	void ButtonGUI(string buttonContent, System.Action onClick)
	{
		GUILayout.BeginVertical("Box");
		if(HSPGUI.Button (buttonContent))
		{
			onClick.Invoke ();
		}
		GUILayout.EndVertical();
	}
}
