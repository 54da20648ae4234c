/*
 * Confirmation dialog for a sale. It shows the price, the player's gold before and after, and a
 * notice when the total would pass the cap. SetInfo fills the labels, arms the dialog and fades it
 * in. The first Yes or No click fades it out, and only then reports true or false to the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcTownShopSellAskDialog : MonoBehaviour
{
	[SerializeField]
	private UILabel m_labelInfo;

	[SerializeField]
	private UILabel m_labelSellPrice;

	[SerializeField]
	private UILabel m_labelBefore;

	[SerializeField]
	private UILabel m_labelAfter;

	[SerializeField]
	private UIButton m_buttonYes;

	[SerializeField]
	private UIButton m_buttonNo;

	[SerializeField]
	private UILabel m_labelLimitNotice;

	private Action<bool> m_selectCallback;
	private UIPanel m_panel;
	private bool m_isClicked;

	public void SetPanelDepth(int aDepth)
	{
		UIPanel panel = gameObject.GetComponent<UIPanel>();
		panel.depth = aDepth;
	}

	public void SetInfo(int aCount, int aSellPrice, int aMaxGold, Action<bool> aSelectCallback)
	{
		m_labelSellPrice.text = aSellPrice.ToString();

		int userTotalGold = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGold;
		m_labelBefore.text = userTotalGold.ToString();

		// Example: 900 gold plus a 200 sale against a cap of 1000 gives 1100, so the notice shows
		// and the after label reads 1000.
		int totalGOldWithSell = userTotalGold + aSellPrice;
		if (totalGOldWithSell > aMaxGold)
		{
			m_labelLimitNotice.gameObject.SetActive(true);
		}
		else
		{
			m_labelLimitNotice.gameObject.SetActive(false);
		}

		totalGOldWithSell = Mathf.Min(totalGOldWithSell, aMaxGold);
		m_labelAfter.text = totalGOldWithSell.ToString();

		m_selectCallback = aSelectCallback;
		// Reset so a reused dialog accepts one more answer.
		m_isClicked = false;

		StartCoroutine(FadeIn());
	}

	void Awake()
	{
		// The panel stays transparent until SetInfo fades it in.
		m_panel = gameObject.GetComponent<UIPanel>();
		m_panel.alpha = 0.0f;
	}

	// Use this for initialization
	void Start()
	{
		// Buttons are bound by method name, so renaming OnClickYes or OnClickNo breaks the binding
		// without a compile error.
		EventDelegate yesClickDelegate = new EventDelegate();
		yesClickDelegate.target = this;
		yesClickDelegate.methodName = "OnClickYes";
		m_buttonYes.onClick.Add(yesClickDelegate);

		EventDelegate noClickDelegate = new EventDelegate();
		noClickDelegate.target = this;
		noClickDelegate.methodName = "OnClickNo";
		m_buttonNo.onClick.Add(noClickDelegate);
	}

	// Update is called once per frame
	void Update()
	{
	}

	private void OnClickYes()
	{
		// Ignores every click after the first answer, so the callback fires once per SetInfo.
		if (m_isClicked)
		{
			return;
		}
		m_isClicked = true;

		AcUISoundController.PlayOK();
		StartCoroutine(FadeOut(true));
	}

	private void OnClickNo()
	{
		if (m_isClicked)
		{
			return;
		}
		m_isClicked = true;

		AcUISoundController.PlayCancel();
		StartCoroutine(FadeOut(false));
	}

	private IEnumerator FadeIn()
	{
		float alpha = m_panel.alpha;
		while (alpha < 1.0f)
		{
			yield return 0;
			// Alpha rises at 2 per second, taking about half a second from 0 to 1; each step waits
			// a frame first.
			alpha += Time.deltaTime * 2.0f;
			m_panel.alpha = Mathf.Clamp01(alpha);
		}
	}

	private IEnumerator FadeOut(bool aResult)
	{
		float alpha = m_panel.alpha;
		while (alpha > 0.0f)
		{
			yield return 0;
			// Alpha falls twice as fast as in the fade-in, taking about a quarter second, before
			// the callback runs.
			alpha -= Time.deltaTime * 4.0f;
			m_panel.alpha = Mathf.Clamp01(alpha);
		}

		if (m_selectCallback != null)
		{
			m_selectCallback(aResult);
		}
	}
}
