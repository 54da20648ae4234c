/*
 * Base for windows that show a native web view inside a Unity window frame. WindowOpen initialises
 * the view on first use, fits its margins to the background sprite, loads the URL and injects a
 * script that gives the page a window.Unity.call bridge. The view becomes visible only when the
 * show tween finishes. Update keeps the margins matched and hides the view while a purchase menu
 * or yes/no window is open.
 */
using System;
using UnityEngine;


public class AcWebViewWindowBase<T> : AcWindowBase<T> where T : MonoBehaviour
{
	#region SerializeField

	[SerializeField]
	private UISprite m_spriteBg;

	[SerializeField]
	private WebViewObject m_webview;

	[SerializeField]
	private UILabel m_labelNotSupported;

	[SerializeField]
	private Vector2 m_margine = new Vector2(40.0f, 40.0f);
	#endregion

	//Member
	private bool m_isInit = false;
	private bool m_isVisible;
	private float m_sizeRate = 1.0f;


	public virtual void WindowOpen(string aUrl)
	{
		base.WindowOpen();

		// Init runs once per window, so the callback stays bound across later opens.
		if (!m_isInit)
		{
			m_webview.Init(OnWebCallback);
			m_isInit = true;
		}

		UpdateMargine();

		m_isVisible = true;

		// Appends the current second, 0 to 59, as a time query value, so repeated loads can differ
		// in URL.
		m_webview.LoadURL(aUrl + "?time=" + DateTime.Now.Second);

		switch (Application.platform)
		{
		case RuntimePlatform.OSXEditor:
		case RuntimePlatform.OSXPlayer:
		case RuntimePlatform.IPhonePlayer:
			// On macOS and iOS, the bridge sends each message by navigating a throwaway iframe to
			// a unity: URL that carries it.
			m_webview.EvaluateJS(
				"window.addEventListener('load', function() {" +
				"\twindow.Unity = {" +
				"\t\tcall:function(msg) {" +
				"\t\t\tvar iframe = document.createElement('IFRAME');" +
				"\t\t\tiframe.setAttribute('src', 'unity:' + msg);" +
				"\t\t\tdocument.documentElement.appendChild(iframe);" +
				"\t\t\tiframe.parentNode.removeChild(iframe);" +
				"\t\t\tiframe = null;" +
				"\t\t}" +
				"\t}}, false);");
			break;

		case RuntimePlatform.OSXWebPlayer:
		case RuntimePlatform.WindowsWebPlayer:
			// In the web players, the bridge forwards each message to the hosting page's
			// unityWebView.sendMessage.
			m_webview.EvaluateJS(
				"parent.$(function() {" +
				"\twindow.Unity = {" +
				"\t\tcall:function(msg) {" +
				"\t\t\tparent.unityWebView.sendMessage('WebViewObject', msg)" +
				"\t\t}" +
				"\t};" +
				"});");
			break;
		}
	}


	public virtual void WindowClose()
	{
		m_webview.SetVisibility(false);
		m_isVisible = false;

		base.WindowClose();
	}

	public virtual void SetPanelDepth(int aDepth)
	{
		m_windowTweener.Panel.depth = aDepth;
	}

	virtual protected void OnWebCallback(string aMsg)
	{
		LcLogger.Debug (aMsg);

	}

	protected override void OnFinishedTween()
	{
		if (m_sequence == ESequence.Show)
		{
			// The view is shown only after the opening tween ends, restoring the state that Update
			// or WindowClose last set.
			m_webview.SetVisibility(m_isVisible);
		}
	}

	override protected void Awake()
	{
		base.Awake();
	}

	virtual protected void Update()
	{
		if (m_contentsObject.activeSelf)
		{
			UpdateMargine();
		}

		if (IsOpenComplete())
		{
			bool isHide = false;

			if (AcPurchaseMenu.IsValid)
			{
				isHide |= AcPurchaseMenu.Instance.IsOpen();
			}

			if (AcYesNoWindow.IsValid)
			{
				isHide |= AcYesNoWindow.Instance.IsOpen();
			}

			// m_isVisible records the last state sent, so SetVisibility is only called on a
			// change.
			if (isHide && m_isVisible)
			{
				m_webview.SetVisibility(false);
				m_isVisible = false;
			}
			else if (!isHide && !m_isVisible)
			{
				m_webview.SetVisibility(true);
				m_isVisible = true;
			}
		}
	}


	void OnEnable()
	{
		if(m_isVisible)
		{
			m_webview.SetVisibility(true);
		}
	}

	void OnDisable()
	{
		// Hides the view without clearing m_isVisible, so OnEnable can restore it.
		m_webview.SetVisibility(false);
	}

	private void UpdateMargine()
	{
		m_sizeRate = UIRoot.GetPixelSizeAdjustment(m_spriteBg.gameObject);
		var backupScale = m_contentsObject.transform.localScale;

		// Example: a background 600 wide with 40 margins gives 520. At size rate and width rate 1
		// on a 1000-pixel screen, each side margin is 240, then shifted by the contents offset.
		Vector2 size = -m_margine * 2.0f;
		size.x += m_spriteBg.width;
		size.y += m_spriteBg.height;
		size.x *= m_sizeRate;
		size.y *= m_sizeRate;
		Vector3 localPos = m_contentsObject.transform.localPosition * m_sizeRate;
		int offsetX = (int)(localPos.x / AcGameStatus.Instance.WidthRate);
		int offsetY = (int)(localPos.y / AcGameStatus.Instance.HeightRate);
		int marginLeftRight = (int)((Screen.width - size.x) / AcGameStatus.Instance.WidthRate) / 2;
		int marginTopBottom = (int)((Screen.height - size.y) / AcGameStatus.Instance.HeightRate) / 2;
		// The y offset is subtracted from the top margin and added to the bottom one, because UI y
		// grows upward while margins are measured inward from the screen edges.
		m_webview.SetMargins(marginLeftRight + offsetX, marginTopBottom - offsetY, marginLeftRight - offsetX, marginTopBottom + offsetY);
	}
}
