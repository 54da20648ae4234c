/*
 * Lets the user step through a list of numbers with left and right buttons and returns the chosen
 * one. Open stores the list, the callback and the index of the current number. OK passes the
 * number at that index to the callback and destroys the dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AcSequenceDebugSelectPhaseDialog : MonoBehaviour
{
	[SerializeField]
	private UILabel m_labelPhaseNo;

	[SerializeField]
	private UIButton m_buttonLeft;

	[SerializeField]
	private UIButton m_buttonRight;

	[SerializeField]
	private UIButton m_buttonOk;

	/// <summary>
	/// Fetched in Awake so the opener can set the depth right after instantiating the dialog.
	/// </summary>
	private UIPanel m_panel;

	private int m_nowIndex;

	private Action<int> m_callback;

	private List<int> m_listNumber = new List<int>();

	public UIPanel Panel => m_panel;

	private void Awake()
	{
		m_panel = base.gameObject.GetComponent<UIPanel>();
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void Open(List<int> listNumber, int nowNumber, Action<int> callback)
	{
		m_listNumber = listNumber;
		// The current number has to be in listNumber, because its index is what SetNumber reads.
		m_nowIndex = listNumber.IndexOf(nowNumber);
		m_callback = callback;
		SetNumber(m_nowIndex);
	}

	private void SetNumber(int index)
	{
		m_labelPhaseNo.text = $"{m_listNumber[index]}";
		// Left is disabled at the first entry and right at the last. For the list [0, 3, 5] at
		// index 2, only left stays enabled.
		m_buttonLeft.isEnabled = (index > 0);
		m_buttonRight.isEnabled = (index < m_listNumber.Count - 1);
	}

	public void OnClickLeftButton()
	{
		if (m_nowIndex > 0)
		{
			m_nowIndex--;
			SetNumber(m_nowIndex);
		}
	}

	public void OnClickRightButton()
	{
		if (m_nowIndex < m_listNumber.Count - 1)
		{
			m_nowIndex++;
			SetNumber(m_nowIndex);
		}
	}

	public void OnClickOkButton()
	{
		m_callback(m_listNumber[m_nowIndex]);
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
