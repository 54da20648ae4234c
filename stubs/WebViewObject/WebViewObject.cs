// Stand-in for the in-app web view plug-in (WebViewObject), which can't be had: no page is shown;
// the page it is given is logged.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour {
	private string m_url;
	private bool m_isVisible;

	public void Init(Action<string> callback) { }

	public void LoadURL(string url) {
		m_url = url;
		Debug.Log("WebViewObject.LoadURL: " + url);
	}

	public void EvaluateJS(string js) { }

	public void SetVisibility(bool isVisible) {
		if (isVisible && !m_isVisible) {
			Debug.Log("WebViewObject shows: " + m_url);
		}
		m_isVisible = isVisible;
	}

	public void SetMargins(int left, int top, int right, int bottom) { }
}
