// Stand-in for the Facebook SDK for Unity, a social service that can't be had here: it initialises,
// but nobody ever logs in, so a login comes back without a user and every other call with an error.
using System.Collections.Generic;
using Facebook;
using UnityEngine;

namespace Facebook {
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isGameShown);
	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod { GET, POST }
}

public class FBResult {
	private readonly string m_text;
	private readonly string m_error;

	internal FBResult(string text, string error) {
		m_text = text;
		m_error = error;
	}

	public string Text { get { return m_text; } }
	public string Error { get { return m_error; } }
	/// <summary>A picture answer's image; there is none without a login.</summary>
	public Texture2D Texture { get { return null; } }
}

public sealed class FB {
	private const string NOT_LOGGED_IN = "not logged in";

	public static bool IsLoggedIn { get { return false; } }
	public static string UserId { get { return string.Empty; } }
	public static string AccessToken { get { return string.Empty; } }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null) {
		if (onInitComplete != null) {
			onInitComplete();
		}
	}

	/// <summary>The login dialog is closed without a login: no error, no user.</summary>
	public static void Login(string scope, FacebookDelegate callback) {
		Answer(callback, "{}", null);
	}

	public static void Logout() { }

	public static void ActivateApp() { }

	public static void API(string query, HttpMethod method, FacebookDelegate callback) {
		Answer(callback, null, NOT_LOGGED_IN);
	}

	public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null,
		int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null) {
		Answer(callback, null, NOT_LOGGED_IN);
	}

	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "",
		string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "",
		Dictionary<string, string[]> properties = null, FacebookDelegate callback = null) {
		Answer(callback, null, NOT_LOGGED_IN);
	}

	public static void GetDeepLink(FacebookDelegate callback) {
		Answer(callback, string.Empty, null);
	}

	private static void Answer(FacebookDelegate callback, string text, string error) {
		if (callback != null) {
			callback(new FBResult(text, error));
		}
	}
}
